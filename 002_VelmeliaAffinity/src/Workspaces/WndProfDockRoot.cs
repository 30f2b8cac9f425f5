/*
 * Mirrors a StudioDockRoot as an XML-serializable profile node that holds one WndProfShelf per
 * shelf child. The StudioDockRoot constructor captures a live root: first the base state through
 * GetFromStudioObject, then each child in order. Get works in the reverse direction, building a
 * fresh StudioDockRoot whose shelves are rebuilt for the given workspace. IsEqual compares two
 * profiles by type, then base state, then shelves position by position.
 */
using Velmelia.Windows.UI.Studio;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velmelia.Affinity.Workspaces
{
    [System.Xml.Serialization.XmlType(TypeName = "DockRoot")]
    public class WndProfDockRoot : WndProfObject
    {
        /// <summary>
        /// Kept in the same order as the root's children, so Get re-adds shelves in their captured
        /// order and IsEqual can match them by index.
        /// </summary>
        public List<WndProfShelf> Shelves;

        protected void GetFromStudioDockRoot(StudioDockRoot root)
        {
            GetFromStudioObject(root);

            // The foreach casts every child to StudioShelf, so a child of any other type throws
            // InvalidCastException.
            foreach (StudioShelf shelf in root.Children)
            {
                Shelves.Add(new WndProfShelf(shelf));
            }
        }

        protected void PutToStudioDockRoot(StudioDockRoot root, Workspace workspace)
        {
            PutToStudioObject(root);

            foreach (WndProfShelf shelf in Shelves)
            {
                root.Add(shelf.Get(workspace));
            }
        }

        #region WndProfObject implementation

        public override bool IsEqual(WndProfObject ob)
        {
            WndProfDockRoot imob = ob as WndProfDockRoot;

            if (imob == null)
            {
                return false;
            }

            if (!base.IsEqual(ob))
            {
                return false;
            }

            // Checking counts first keeps imob.Shelves[i] in range below, and the same shelves in
            // a different order still count as unequal.
            if (Shelves.Count != imob.Shelves.Count)
            {
                return false;
            }

            int i = 0;
            foreach (WndProfShelf shelf in Shelves)
            {
                if (!shelf.IsEqual(imob.Shelves[i]))
                {
                    return false;
                }
                i++;
            }

            return true;
        }

        #endregion

        #region Constructor/Destructors

        public WndProfDockRoot() : base()
        {
            this.Shelves = new List<WndProfShelf>();
        }

        public WndProfDockRoot(StudioDockRoot root) : base()
        {
            this.Shelves = new List<WndProfShelf>();
            GetFromStudioDockRoot(root);
        }

        #endregion

        #region Implementation

        public override StudioObject Get(Workspace workspace)
        {
            StudioDockRoot root = new StudioDockRoot();
            PutToStudioDockRoot(root, workspace);
            return root;
        }

        #endregion
    }
}
