namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
	/// <summary>
	/// The overrides of the web services configuration that a tester may set: another gateway or
	/// base address, the external browser or fallback registration flow forced, the embedded
	/// browser blacklist off, sync events ignored, no RFC 2047 header encoding, and an overlay
	/// naming what is overridden. The default value overrides nothing.
	/// </summary>
	public struct ConfigOverrideWrapper
	{
		public string gatewayUrl;
		public string baseUrl;
		public bool useExternalBrowser;
		public bool forceFallback;
		public bool disableBlacklist;
		public bool ignoreSyncEvents;
		public bool noRfc2047;
		public bool showOverlay;
	}
}
