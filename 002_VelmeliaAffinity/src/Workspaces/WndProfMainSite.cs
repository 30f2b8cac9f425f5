/*
 * Mirrors a StudioMainSite as an XML-serializable profile node holding one WndProfDockRoot per
 * dock root, forming the top of a site, dock root and shelf tree. Capture walks the site's
 * children in order. Get creates a new StudioMainSite on each call and adds each root as rebuilt
 * for the given workspace. IsEqual checks type and base state first, then compares roots pairwise.
 */
using Velmelia.Windows.UI.Studio;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velmelia.Affinity.Workspaces
{
    [System.Xml.Serialization.XmlType(TypeName = "MainSite")]
    public class WndProfMainSite : WndProfObject
    {
        public List<WndProfDockRoot> Roots;

        protected void GetFromStudioMainSite(StudioMainSite Main)
        {
            GetFromStudioObject(Main);

            // Every child must be a StudioDockRoot, because the foreach cast throws
            // InvalidCastException otherwise.
            foreach (StudioDockRoot root in Main.Children)
            {
                Roots.Add(new WndProfDockRoot(root));
            }
        }

        protected void PutToStudioMainSite(StudioMainSite Main, Workspace workspace)
        {
            PutToStudioObject(Main);

            foreach (WndProfDockRoot root in Roots)
            {
                Main.Add(root.Get(workspace));
            }
        }

        #region WndProfObject implementation

        public override bool IsEqual(WndProfObject ob)
        {
            WndProfMainSite imob = ob as WndProfMainSite;

            if (imob == null)
            {
                return false;
            }

            if (!base.IsEqual(ob))
            {
                return false;
            }

            if (Roots.Count != imob.Roots.Count)
            {
                return false;
            }

            int i = 0;
            // Roots are matched by position after the count check, so reordering the dock roots
            // makes two profiles unequal.
            foreach (WndProfDockRoot root in Roots)
            {
                if (!root.IsEqual(imob.Roots[i]))
                {
                    return false;
                }
                i++;
            }

            return true;
        }

        #endregion

        #region Constructor/Destructors

        /// <summary>
        /// Leaves Roots empty so that XmlSerializer, which needs a public parameterless
        /// constructor, can create the object and fill the list from XML, while the other
        /// constructor fills it from a live site.
        /// </summary>
        public WndProfMainSite() : base()
        {
            this.Roots = new List<WndProfDockRoot>();
        }

        public WndProfMainSite(StudioMainSite Main) : base()
        {
            this.Roots = new List<WndProfDockRoot>();
            GetFromStudioMainSite(Main);
        }

        #endregion

        #region Implementation

        public override StudioObject Get(Workspace workspace)
        {
            StudioMainSite Main = new StudioMainSite();
            PutToStudioMainSite(Main, workspace);
            return Main;
        }

        #endregion
    }
}
