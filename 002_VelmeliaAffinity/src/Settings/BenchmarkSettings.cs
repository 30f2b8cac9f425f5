/*
 * Stores benchmark data under the "Benchmark" settings name: a list of graphics adapter and driver
 * version pairs, plus the application version. ReadNode handles the "Adapters" and
 * "ApplicationVersion" elements and passes any other name to the base. WriteNodes writes those two
 * elements in that order.
 */
using Velmelia.Interop.Persona.Settings;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Velmelia.Affinity.Settings
{
    public class BenchmarkSettings : Velmelia.Interop.Persona.Settings.Settings
    {
        public override string Name { get { return "Benchmark"; } }

        public struct AdapterDriverPair
        {
            public string AdapterName;
            public string DriverVersion;
        }

        public List<AdapterDriverPair> Adapters { get; set; }

        public string ApplicationVersion { get; set; }

        public BenchmarkSettings()
        {
            // Starting with an empty list lets WriteNodes loop over Adapters when nothing has been
            // read.
            this.Adapters = new List<BenchmarkSettings.AdapterDriverPair>();
        }

        /// <summary>
        /// Fills AdapterName and DriverVersion from the children of an "AdapterDriverPair" element
        /// and skips unknown children. For any other element it calls ReadNode and returns a pair
        /// with both fields null, which the Adapters loop still adds.
        /// </summary>
        protected AdapterDriverPair ReadAdapterDriverPair(XmlReader reader)
        {
            if (reader.Name == "AdapterDriverPair")
            {
                AdapterDriverPair adapterDriverPair = new AdapterDriverPair();

                while (ReadChildNode(reader) == true)
                {
                    if (reader.Name == "AdapterName")
                    {
                        adapterDriverPair.AdapterName = ReadStringNode(reader);
                    }
                    else if (reader.Name == "DriverVersion")
                    {
                        adapterDriverPair.DriverVersion = ReadStringNode(reader);
                    }
                    else
                    {
                        ReadNode(reader);
                    }
                }
                return adapterDriverPair;
            }
            else
            {
                ReadNode(reader);
            }

            return new AdapterDriverPair();
        }

        protected void WriteAdapterDriverPair(XmlWriter writer, AdapterDriverPair value)
        {
            writer.WriteStartElement("AdapterDriverPair");
            WriteStringNode(writer, "AdapterName", value.AdapterName);
            WriteStringNode(writer, "DriverVersion", value.DriverVersion);
            writer.WriteEndElement();
        }

        protected override void ReadNode(XmlReader reader)
        {
            if (reader.Name == "Adapters")
            {
                // The new list is assigned only after the loop, so reading replaces the adapters
                // already held instead of adding to them.
                List<AdapterDriverPair> adapters = new List<AdapterDriverPair>();
                while (ReadChildNode(reader) == true)
                {
                    adapters.Add(ReadAdapterDriverPair(reader));
                }
                Adapters = adapters;
            }
            else if (reader.Name == "ApplicationVersion")
            {
                ApplicationVersion = ReadStringNode(reader);
            }
            else
            {
                base.ReadNode(reader);
            }
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            writer.WriteStartElement("Adapters");
            for (int i = 0; i < Adapters.Count; i++)
            {
                WriteAdapterDriverPair(writer, Adapters[i]);
            }
            writer.WriteEndElement();

            WriteStringNode(writer, "ApplicationVersion", ApplicationVersion);
        }

        /// <summary>
        /// Orders pairs by AdapterName, then by DriverVersion, using string comparison. Versions
        /// compare as text, so ("A","10") sorts before ("A","2").
        /// </summary>
        public class AdapterDriverPairComparison : IComparer<AdapterDriverPair>
        {
            public int Compare(AdapterDriverPair x, AdapterDriverPair y)
            {
                int value = x.AdapterName.CompareTo(y.AdapterName);
                if (value == 0)
                {
                    value = x.DriverVersion.CompareTo(y.DriverVersion);
                }
                return value;
            }
        }
    }
}
