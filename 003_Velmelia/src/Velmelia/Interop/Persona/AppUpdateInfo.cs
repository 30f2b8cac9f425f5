namespace Velmelia.Interop.Persona
{
	/// <summary>
	/// An update of the program that an update check found: the version it brings, the address
	/// of the package or of the download page, and whether it needs a full download (the package
	/// cannot be installed over this version, so the download page is opened instead).
	/// </summary>
	public class AppUpdateInfo
	{
		public AppUpdateInfo(string version, string uri, bool fullDownloadRequired)
		{
			Version = version;
			Uri = uri;
			FullDownloadRequired = fullDownloadRequired;
		}

		public string Version { get; }

		public string Uri { get; }

		public bool FullDownloadRequired { get; }
	}
}
