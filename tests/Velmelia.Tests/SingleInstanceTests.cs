using System;
using System.IO;
using System.Threading;
using Velmelia.Affinity;
using Xunit;

namespace Velmelia.Tests
{
    public class SingleInstanceTests
    {
        private static string NewIdentifier()
        {
            return "SingleInstanceTests." + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void SecondStartHandsItsArgumentsToTheFirst()
        {
            string identifier = NewIdentifier();
            using (SingleInstance first = new SingleInstance(identifier))
            using (SingleInstance second = new SingleInstance(identifier))
            {
                string[] received = null;
                ManualResetEventSlim arrived = new ManualResetEventSlim();
                first.ArgumentsReceived += args =>
                {
                    received = args;
                    arrived.Set();
                };

                Assert.True(first.TryClaim());
                first.StartListening();

                // A mutex is its owner thread's again and again, so the second start runs on
                // another thread, as it would in another process.
                bool claimed = true;
                bool sent = false;
                Thread start = new Thread(() =>
                {
                    claimed = second.TryClaim();
                    sent = !claimed && second.SendArguments(new[] { "a.afpub", "", "b c.afpub" });
                });
                start.Start();
                start.Join();
                Assert.False(claimed);
                Assert.True(sent);

                Assert.True(arrived.Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal(new[] { "a.afpub", "", "b c.afpub" }, received);
            }
        }

        [Fact]
        public void StartAfterTheFirstEndedRunsItself()
        {
            string identifier = NewIdentifier();
            using (SingleInstance first = new SingleInstance(identifier))
            {
                Assert.True(first.TryClaim());
            }
            using (SingleInstance next = new SingleInstance(identifier))
            {
                Assert.True(next.TryClaim());
                // Nobody listens on the pipe of another identifier.
                Assert.False(new SingleInstance(NewIdentifier()).SendArguments(new string[0]));
            }
        }

        [Fact]
        public void ArgumentsWithANegativeCountAreRefused()
        {
            MemoryStream stream = new MemoryStream();
            new BinaryWriter(stream).Write(-1);
            stream.Position = 0;
            Assert.Throws<InvalidDataException>(() => SingleInstance.ReadArguments(stream));
        }
    }
}
