using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace aflaunch
{
    class Program
    {
        private enum Build
        {
            Retail = 0,
            Beta
        }

        /// <summary>
        /// Launches the Retail or Beta edition by its app user model ID and returns true only on a
        /// successful activation.
        /// </summary>
        private static bool Launch(Build build, List<string> args)
        {
            string appId = build == Build.Beta ? "Welvilor.AffinityBeta_8a0j1tnjnt4a4!Welvilor.AffinityBeta" : "Welvilor.Affinity_8a0j1tnjnt4a4!Welvilor.Affinity";

            try
            {
                // Create a string containing all the quoted arguments
                StringBuilder stringBuilder = new StringBuilder();
                foreach (string arg in args)
                {
                    if (stringBuilder.Length > 0)
                        stringBuilder.Append(" ");
                    // Each argument is wrapped in double quotes so that an argument containing
                    // spaces reaches the application as a single argument. Arguments are joined
                    // with one space between them.
                    stringBuilder.Append("\"" + arg + "\"");
                }

                uint processId = 0;
                IntPtr result = new ApplicationActivationManager().ActivateApplication(appId, stringBuilder.ToString(), ActivateOptions.None, out processId);
                // ActivateApplication returns an HRESULT, so any non-negative value counts as
                // success, and this includes S_FALSE as well as S_OK.
                return result.ToInt64() >= 0;
            }
            catch (Exception)
            {
                // Any exception, such as a COM error when the edition is not installed, is
                // reported as a failed launch, which Main turns into exit code -4.
                return false;
            }
        }

        static int Main(string[] args)
        {
            const string UsageString = "Usage: aflaunch [-b build] [args]\r\n" +
                                        "-b BUILD    Which build to launch. BUILD can be Retail or Beta (default is Retail)\r\n" +
                                        "args        Arguments to be passed onto the target application (must be last)";
            const string SeeHelpString = "Try 'aflaunch -h' for more information.";

            bool bNextBuild = false;
            Build build = Build.Retail;
            List<string> passThruArgs = new List<string>();
            foreach (var arg in args)
            {
                // Options are matched case-insensitively, but pass-through arguments keep their
                // original case.
                string lower = arg.ToLowerInvariant();
                // The argument after -b is always consumed as the build name, even when it is -h
                // or another -b.
                if (bNextBuild)
                {
                    if (lower == Build.Retail.ToString().ToLowerInvariant())
                        build = Build.Retail;
                    else if (lower == Build.Beta.ToString().ToLowerInvariant())
                        build = Build.Beta;
                    else
                    {
                        Console.WriteLine($"Error: build '{arg}' not recognised.");
                        Console.WriteLine(SeeHelpString);
                        // Exit code -3 means a usage error and -4 means a launch failure. Help and
                        // a successful launch both return 0.
                        return -3;
                    }

                    bNextBuild = false;
                }
                else
                {
                    // Help wins as soon as it is seen, and any arguments after it are ignored.
                    // Options are recognised at any position, even after pass-through arguments.
                    if (lower == "-h" || lower == "--help" || lower == "/?")
                    {
                        Console.WriteLine(UsageString);
                        return 0;
                    }
                    else if (lower == "-b")
                        bNextBuild = true;
                    else
                        passThruArgs.Add(arg);
                }
            }

            // A trailing -b with no value is a usage error, not a request for the default build.
            if (bNextBuild)
            {
                Console.WriteLine("Error: no build specified for -b parameter.");
                Console.WriteLine(SeeHelpString);
                return -3;
            }

            if (!Launch(build, passThruArgs))
            {
                Console.WriteLine($"Error: failed to launch build '{build.ToString()}'. Check that the requested app is installed!");
                Console.WriteLine(SeeHelpString);
                return -4;
            }

            return 0;
        }
    }
}

// Equivalent to APPLICATION_ACTIVATION_OPTIONS on MSDN:
// https://msdn.microsoft.com/en-us/library/dn280511(v=vs.85).aspx
public enum ActivateOptions
{
    None = 0x00000000,  // No flags set
    DesignMode = 0x00000001,  // The application is being activated for design mode, and thus will not be able to
                              // to create an immersive window. Window creation must be done by design tools which
                              // load the necessary components by communicating with a designer-specified service on
                              // the site chain established on the activation manager.  The splash screen normally
                              // shown when an application is activated will also not appear.  Most activations
                              // will not use this flag.
    NoErrorUI = 0x00000002,  // Do not show an error dialog if the app fails to activate.                                
    NoSplashScreen = 0x00000004,  // Do not show the splash screen when activating the app.
}

/// <summary>
/// COM coclass for the activation manager. The runtime forwards these extern methods through the
/// interface it implements.
/// </summary>
[ComImport, Guid("45BA127D-10A8-46EA-8AB7-56EA9078943C")]
class ApplicationActivationManager : IApplicationActivationManager
{
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public extern IntPtr ActivateApplication([In] String appUserModelId, [In] String arguments, [In] ActivateOptions options, out UInt32 processId);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public extern IntPtr ActivateForFile([In] String appUserModelId, [In] IntPtr itemArray, [In] String verb, out UInt32 processId);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public extern IntPtr ActivateForProtocol([In] String appUserModelId, [In] IntPtr itemArray, out UInt32 processId);
}

/// <summary>
/// The Windows activation manager's COM interface (IApplicationActivationManager), which the
/// coclass above implements.
/// </summary>
[ComImport, Guid("2e941141-7f97-4756-ba1d-9decde894a3d"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
interface IApplicationActivationManager
{
    [PreserveSig] IntPtr ActivateApplication([In] String appUserModelId, [In] String arguments, [In] ActivateOptions options, out UInt32 processId);
    [PreserveSig] IntPtr ActivateForFile([In] String appUserModelId, [In] IntPtr itemArray, [In] String verb, out UInt32 processId);
    [PreserveSig] IntPtr ActivateForProtocol([In] String appUserModelId, [In] IntPtr itemArray, out UInt32 processId);
}
