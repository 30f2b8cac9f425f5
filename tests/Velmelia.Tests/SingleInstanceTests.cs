/*
 * Tests how SingleInstance hands a start over to the running instance. The first instance to claim
 * an identifier listens. A later one that fails to claim sends its arguments to it, and the names
 * of existing files arrive as full paths. Disposing the first instance frees the claim so the next
 * start can run on its own.
 */
using System;
using System.IO;
using System.Threading;
using Velmelia.Affinity;
using Xunit;

namespace Velmelia.Tests
{
    public class SingleInstanceTests
    {
        /// <summary>
        /// A fresh identifier for each test keeps the tests' mutex and pipe names apart.
        /// </summary>
        private static string NewIdentifier()
        {
            return "SingleInstanceTests." + Guid.NewGuid().ToString("N");
        }

        [Fact]
        public void SecondStartHandsItsArgumentsToTheFirstWithTheFilesItNamesByTheirFullPaths()
        {
            string identifier = NewIdentifier();
            // Creates a real file in the current folder so the relative name can be compared with
            // its full path. The finally block deletes it.
            string name = Guid.NewGuid().ToString("N") + ".afpub";
            File.WriteAllText(name, string.Empty);
            try
            {
                using (SingleInstance first = new SingleInstance(identifier))
                using (SingleInstance second = new SingleInstance(identifier))
                {
                    // Written on the listener's thread and read only after arrived is set, which
                    // orders the write before the read.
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
                        // Arguments are sent only if claiming failed. The empty string and "b
                        // c.afpub" name no file, so they should arrive unchanged, with the space
                        // kept inside one argument.
                        sent = !claimed && second.SendArguments(new[] { name, "", "b c.afpub" });
                    });
                    start.Start();
                    start.Join();
                    Assert.False(claimed);
                    Assert.True(sent);

                    // The ten-second limit makes a lost message fail the test instead of blocking
                    // it.
                    Assert.True(arrived.Wait(TimeSpan.FromSeconds(10)));
                    // The first start does not share the second's folder.
                    Assert.Equal(new[] { Path.GetFullPath(name), "", "b c.afpub" }, received);
                }
            }
            finally
            {
                File.Delete(name);
            }
        }

        [Fact]
        public void StartAfterTheFirstEndedRunsItself()
        {
            string identifier = NewIdentifier();
            using (SingleInstance first = new SingleInstance(identifier))
            {
                // The using block disposes first before next is made, which releases the claim.
                Assert.True(first.TryClaim());
            }
            using (SingleInstance next = new SingleInstance(identifier))
            {
                Assert.True(next.TryClaim());
                // Nobody listens on the pipe of another identifier.
                Assert.False(new SingleInstance(NewIdentifier()).SendArguments(new string[0]));
            }
        }
    }
}
