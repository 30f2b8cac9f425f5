/*
 * Converts window profiles into XmlSerializer-friendly mirror objects and rebuilds them against a
 * workspace. WndProfWindowProfile captures a profile's main sites and some of its float sites, and
 * its Get turns the stored objects back into studio controls. WndProfWindowProfiles wraps a named
 * list of profiles. Each class exposes a Types array of the derived classes that must be handed to
 * XmlSerializer.
 */
using Velmelia.Windows.UI.Studio.Controls;
using Velmelia.Windows.UI.Studio;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Velmelia.Affinity.Workspaces
{
	/// <summary>
	/// Mimics the hierarchy of Window Profile objects in such a way that can be serialised.
	/// </summary>
	[XmlType("WindowProfile")] public class WndProfWindowProfile
	{
		/// <summary>
		/// The order matters: IsEqual compares this list against the other profile's list position
		/// by position.
		/// </summary>
		public List<WndProfObject> Objects;

		#region Properties

		[XmlAttribute("UID")]
		public string UID { get; set; }

		#endregion

		public bool IsEqual(WndProfWindowProfile ob)
		{
			// Lists of different lengths are unequal. Otherwise each pair at the same index must
			// match, so the same objects in another order compare as unequal.
			if (Objects.Count != ob.Objects.Count)
				return false;
			int n = 0;
			foreach (WndProfObject obj in Objects)
			{
				if (!obj.IsEqual(ob.Objects[n]))
					return false;
				n++;
			}
			return true;
		}

		/// <summary>
		/// These are passed to XmlSerializer as extra types, so that derived WndProf objects held
		/// in Objects can be written and read back.
		/// </summary>
		public static Type[] Types = {
			typeof(WndProfBook), typeof(WndProfDocContainer), typeof(WndProfDockRoot), typeof(WndProfFloatSite),
			typeof(WndProfMainSite), typeof(WndProfObject), typeof(WndProfPage), typeof(WndProfShelf), typeof(WndProfWindowProfile),
			typeof(SplitterLength)
		};

		public WndProfWindowProfile() { Objects = new List<WndProfObject>(); }
		public WndProfWindowProfile(WindowProfile prof)
		{
			UID = prof.Name;
			Objects = new List<WndProfObject>();
			foreach (var child in prof.Children)
			{
				var mainsite = child as StudioMainSite;
				if (mainsite != null)
				{
					Objects.Add(new WndProfMainSite(mainsite));
				}
				else
				{
					var floatsite = child as StudioFloatSite;
					// A float site that holds a document group container is skipped, so it is not
					// saved. Children of any other kind are ignored.
					if (floatsite != null && !floatsite.HasDocumentGroupContainer)
						Objects.Add(new WndProfFloatSite(floatsite));
				}
			}
		}

		public WindowProfile Get(Workspace workspace)
		{
			WindowProfile newProfile = new WindowProfile();
			foreach (var ob in Objects)
			{
				var child = ob.Get(workspace);
                if (child != null)
				{
					// A child the workspace cannot rebuild comes back null and is dropped. A book
					// with no children is dropped as well.
					if (!(child is StudioBook) || (child as StudioBook).HasChildren)
						newProfile.Children.Add(child);
				}
			}
			newProfile.Name = UID;
			return newProfile;
		}
	}
	[XmlType("WindowProfiles")] public class WndProfWindowProfiles
	{
		public List<WndProfWindowProfile> Objects;

		#region Properties

		[XmlAttribute("UID")]
		public string UID { get; set; }

		#endregion

		public static Type[] Types = {
			typeof(WndProfBook), typeof(WndProfDocContainer), typeof(WndProfDockRoot), typeof(WndProfFloatSite),
			typeof(WndProfMainSite), typeof(WndProfObject), typeof(WndProfPage), typeof(WndProfShelf), typeof(WndProfWindowProfile),
			typeof(WndProfWindowProfiles),
			typeof(SplitterLength)
		};

		public WndProfWindowProfiles() { Objects = new List<WndProfWindowProfile>(); }
		public WndProfWindowProfiles(string uid, List<WindowProfile> profs)
		{
			UID = uid;
			Objects = new List<WndProfWindowProfile>();
			foreach (WindowProfile prof in profs)
			{
				Objects.Add(new WndProfWindowProfile(prof));
			}
		}

		/// <summary>
		/// The profiles come back in stored order, and any that come back null are left out.
		/// </summary>
		public List<WindowProfile> Get(Workspace workspace)
		{
			List <WindowProfile> profs = new List<WindowProfile>();
			foreach (WndProfWindowProfile wndProf in Objects)
			{
				WindowProfile newProfile = wndProf.Get(workspace);
				if (newProfile != null)
				{
					profs.Add(newProfile);
				}				
			}
			return profs;
		}
	}
}
