using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI
{
    /// <summary>
    /// Outcome of upgrading an account for Welvilor sign-in. Callers should check for
    /// FallbackTriggered, since the standard sign-in has then already started.
    /// </summary>
    public enum WelvilorUpgradeResult
    {
        /// <summary>The account was upgraded successfully, and now allows Welvilor</summary>
        AccountUpgraded,
        /// <summary>The account was not upgraded, and sign in had to be cancelled</summary>
        AccountNotUpgraded,
        /// <summary>There was no external browser available when the user clicked sign in Welvilor, so we triggered the standard sign in</summary>
        FallbackTriggered,
    }
}
