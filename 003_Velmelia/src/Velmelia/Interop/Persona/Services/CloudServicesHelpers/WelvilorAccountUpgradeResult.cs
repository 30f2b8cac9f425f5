using System.Runtime.InteropServices;
namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
    public enum WelvilorAccountUpgradeResult
    {
        AccountUpgraded,
        AccountNotUpgraded,
        FallbackTriggered,
        // The upgrade could not be made: the services answered with an error, or the account's
        // registration failed. Complete is another name of AccountUpgraded.
        Error,
        RegistrationError,
        Complete = AccountUpgraded
    };

    /// <summary>
    /// The bool argument is marshalled as one byte when the delegate crosses to native code.
    /// </summary>
    public delegate void WelvilorAccountUpgradeResultDelegate(WelvilorAccountUpgradeResult result, [MarshalAs(UnmanagedType.U1)] bool differentAccountWasUpgraded);
}
