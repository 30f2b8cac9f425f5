/*
 * Supplies the Publisher application's product-specific settings: DWG import is enabled only when
 * the license check passes, and the purchase, download and version-URL values are fixed for this
 * product.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;
using System.Reflection;
using Velmelia.Affinity;
using Velmelia.Affinity.Workspaces;

using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Workspaces;

namespace Publisher
{
	internal partial class Application : Velmelia.Affinity.Application
	{

		/// <summary>
		/// Creates the application, registering DWG import when it is licensed
		/// </summary>
		private Application()
		{
			// The license is checked once here, so the DWG load procedure is registered only at
			// construction.
			if( AllowDwgImport )
			{
				RegisterDwgImportLoadProc();
			}
		}

		public override bool AllowDwgImport
		{
			// Calls the license check on every read rather than caching its result.
			get { return HasDWGLicense(); }
		}

		protected override string PurchaseUrlDefault
		{
			get { return "http://go.vendor.example/affinity-win-publisher-trial"; }
		}

		protected override string BetaPurchaseUrlDefault
		{
			get { return "https://store.vendor.example/buy-publisher"; }
		}

		protected override string VersionUrlProductName
		{
			get { return "publisher"; }
		}

		protected override string DownloadUrlDefault
		{
			get
			{
				// Public beta is tested first, so a build flagged as both betas gets the
				// public-beta update link; release builds fall through to the last one.
				if( IsPublicBeta )
				{
					return "http://go.vendor.example/affinity-win-publisher-public-beta-update";
				}
				else if( IsCustomerBeta )
				{
					return "http://go.vendor.example/affinity-win-publisher-beta-update";
				}
				return "http://go.vendor.example/affinity-win-publisher-update-1";
			}
		}
	}
}
