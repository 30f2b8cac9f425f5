using System.Collections.Generic;
using System.IO;
using System.Xml;
using Velmelia.Affinity.Settings;
using Xunit;

namespace Velmelia.Tests
{
    public class BenchmarkSettingsTests
    {
        private static BenchmarkSettings RoundTrip(BenchmarkSettings saved)
        {
            var text = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                saved.Save(writer);
            }
            var loaded = new BenchmarkSettings();
            using (XmlReader reader = XmlReader.Create(new StringReader(text.ToString()), new XmlReaderSettings { IgnoreWhitespace = true }))
            {
                Assert.True(loaded.Load(reader));
            }
            return loaded;
        }

        private static BenchmarkSettings.AdapterDriverPair Pair(string adapter, string driver)
        {
            return new BenchmarkSettings.AdapterDriverPair { AdapterName = adapter, DriverVersion = driver };
        }

        [Fact]
        public void AdaptersComeBackInTheirOrderWithTheVersionAfterThem()
        {
            var saved = new BenchmarkSettings { ApplicationVersion = "2.1.0" };
            saved.Adapters.Add(Pair("Second Card", "31.0"));
            saved.Adapters.Add(Pair("First Card", "27.5"));

            BenchmarkSettings loaded = RoundTrip(saved);

            Assert.Equal(new[] { Pair("Second Card", "31.0"), Pair("First Card", "27.5") }, loaded.Adapters);
            Assert.Equal("2.1.0", loaded.ApplicationVersion);
        }

        [Fact]
        public void NoAdaptersLeaveAnEmptyListAndTheVersionStillLoads()
        {
            BenchmarkSettings loaded = RoundTrip(new BenchmarkSettings { ApplicationVersion = "2.1.0" });

            Assert.Empty(loaded.Adapters);
            Assert.Equal("2.1.0", loaded.ApplicationVersion);
        }

        [Fact]
        public void PairsSortByAdapterThenDriverVersion()
        {
            var pairs = new List<BenchmarkSettings.AdapterDriverPair>
            {
                Pair("B", "2"),
                Pair("A", "9"),
                Pair("B", "1"),
            };

            pairs.Sort(new BenchmarkSettings.AdapterDriverPairComparison());

            Assert.Equal(new[] { Pair("A", "9"), Pair("B", "1"), Pair("B", "2") }, pairs);
        }
    }
}
