/*
 * Runs the built aflaunch program as a separate dotnet process and checks its exit codes and
 * output for help and for bad command lines. Run finds aflaunch.dll in the sibling project's
 * output folder for the same build configuration, passes each argument on its own, and returns the
 * exit code together with all standard output.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Velmelia.Tests
{
    public class AflaunchTests
    {
        private static (int code, string output) Run(params string[] args)
        {
            string dir = Path.GetDirectoryName(typeof(AflaunchTests).Assembly.Location);
            // The test assembly sits in bin/<configuration>/<framework>, so the parent folder's
            // name (for example Debug) picks the aflaunch build of the same configuration.
            string config = new DirectoryInfo(dir).Parent.Name;
            string dll = Path.GetFullPath(Path.Combine(dir, "..", "..", "..", "..", "..", "008_aflaunch", "bin", config, "net10.0", "aflaunch.dll"));
            var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
            info.ArgumentList.Add(dll);
            foreach (string arg in args)
                info.ArgumentList.Add(arg);
            using Process process = Process.Start(info);
            // Reading all output before waiting drains the pipe, so the child cannot block on a
            // full output buffer while the test waits for it to exit.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            // Linux keeps only the low byte of an exit code: -3 arrives as 253.
            return ((sbyte)process.ExitCode, output);
        }

        [Fact]
        public void HelpPrintsUsageAndUsageErrorsExitMinusThree()
        {
            // -h succeeds with exit code 0 even though -b is left without a build name after it.
            var help = Run("-h", "-b");
            Assert.Equal(0, help.code);
            Assert.StartsWith("Usage: aflaunch [-b build] [args]", help.output);

            var unknown = Run("-b", "Nightly");
            Assert.Equal(-3, unknown.code);
            Assert.Contains("build 'Nightly' not recognised", unknown.output);

            var trailing = Run("x", "-b");
            Assert.Equal(-3, trailing.code);
            Assert.Contains("no build specified", trailing.output);
        }
    }
}
