/*
 * Tests the setup program's argument round trip. An operation turns itself into command-line
 * arguments, and Args parses them back. Each operation's CreateFromArgs should rebuild only its
 * own kind, and return null when an argument is missing or malformed.
 */
using System;
using SetupUI;
using Xunit;

namespace Velmelia.Tests
{
    public class SetupUITests
    {
        [Fact]
        public void InstallArgsComeBackWithoutTrailingBackslashes()
        {
            // The path ends in two backslashes, and the expected InstallPath has none, so every
            // trailing backslash should be dropped.
            var first = new InstallOperation(@"C:\Program Files\App\\", true);
            var args = new Args(first.GetArgs());
            Assert.Equal(@"C:\Program Files\App", args.GetStringArg("InstallPath"));
            Assert.True(args.GetBoolArg("WantShortcut"));

            Operation second = InstallOperation.CreateFromArgs(args);
            Assert.IsType<InstallOperation>(second);
            // Comparing GetArgs of the original and rebuilt operations checks the whole round
            // trip, not just the two values read above.
            Assert.Equal(first.GetArgs(), second.GetArgs());
            // The same arguments name no .NET operation.
            Assert.Null(DotNetOperation.CreateFromArgs(args));
        }

        [Fact]
        public void DotNetArgsComeBackAsDotNetOperation()
        {
            var args = new Args(new DotNetOperation().GetArgs());
            Assert.IsType<DotNetOperation>(DotNetOperation.CreateFromArgs(args));
            Assert.Null(InstallOperation.CreateFromArgs(args));
        }

        // App answers a command line that makes no operation with UnknownOperationMessage and exit code 87.
        [Fact]
        public void MissingOrMalformedArgumentsMakeNoOperation()
        {
            // Each entry is malformed in its own way: no leading slash, an empty name, no
            // "=value", and a value that is not a boolean. All of them are expected to read as
            // null, like an argument that was never given.
            var args = new Args(new[] { "Operation=Install", "/=x", "/InstallPath", "/WantShortcut=maybe" });
            Assert.Null(args.GetStringArg("Operation"));
            Assert.Null(args.GetStringArg("InstallPath"));
            Assert.Null(args.GetBoolArg("WantShortcut"));
            Assert.Null(args.GetBoolArg("Missing"));

            // Each command line leaves out one argument that InstallOperation needs, so neither
            // operation is made.
            foreach (string[] commandLine in new[]
            {
                new[] { "/Operation=Install", @"/InstallPath=C:\App" },
                new[] { "/Operation=Install", "/WantShortcut=True" },
            })
            {
                var partial = new Args(commandLine);
                Assert.Null(InstallOperation.CreateFromArgs(partial));
                Assert.Null(DotNetOperation.CreateFromArgs(partial));
            }
        }
    }
}
