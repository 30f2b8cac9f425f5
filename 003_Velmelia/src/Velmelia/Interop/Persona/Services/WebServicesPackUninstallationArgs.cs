using System;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Services
{
	/// <summary>
	/// Holds no logic; the two guids are set once in the constructor.
	/// </summary>
	public class WebServicesPackUninstallationArgs
	{
		#region Member Variables
		/// <summary>
		/// Readonly in practice: no member writes it after construction.
		/// </summary>
		private Guid m_bundleUid;
		private Guid m_packUid;

		#endregion

		/// <summary>
		/// Initializes a new instance of the WebServicesPackUninstallationArgs class.
		/// </summary>
		/// <param name="bundleUid">The content guid of the bundle that contains the pack.</param>
		/// <param name="packUid">The content guid of the pack being uninstalled.</param>
		public WebServicesPackUninstallationArgs(Guid bundleUid, Guid packUid)
		{
			// Guid.Empty is stored as given; no check is made on either value.
			m_bundleUid = bundleUid;
			m_packUid = packUid;
		}

		#region Properties

		/// <summary>
		/// Gets the content guid for the bundle that contains the pack.
		/// </summary>
		public Guid BundleUid { get { return m_bundleUid; } }

		/// <summary>
		/// Gets the content guid for the pack being uninstalled.
		/// </summary>
		public Guid PackUid { get { return m_packUid; } }

		#endregion


	}
}
