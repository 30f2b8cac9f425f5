/*
 * Mirrors a StudioFloatSite as an XML-serializable profile node whose children may be pages, books
 * or shelves, all held in one list of the shared WndProfObject type. Capturing keeps the children
 * in order and wraps each one by its runtime type. Get builds a new StudioFloatSite and appends
 * each rebuilt child, leaving out books that have no children. IsEqual compares by type, then base
 * state, then child by child at the same index.
 */
using Velmelia.Windows.UI.Studio;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velmelia.Affinity.Workspaces
{
    [System.Xml.Serialization.XmlType(TypeName = "FloatSite")]
    public class WndProfFloatSite : WndProfObject
    {
        public List<WndProfObject> Objects;

        protected void GetFromStudioFloatSite(StudioFloatSite Float)
        {
            GetFromStudioObject(Float);

            foreach (StudioObject Object in Float.Children)
            {
                // Children that are none of page, book or shelf are skipped without error, so the
                // captured list can be shorter than Float.Children.
                StudioPage page = Object as StudioPage;
                StudioBook book = Object as StudioBook;
                StudioShelf shelf = Object as StudioShelf;
                if (page != null)
                    Objects.Add(new WndProfPage(page));
                else if (book != null)
                    Objects.Add(new WndProfBook(book));
                else if (shelf != null)
                    Objects.Add(new WndProfShelf(shelf));
            }
        }

        protected void PutToStudioFloatSite(StudioFloatSite Float, Workspace workspace)
        {
            PutToStudioObject(Float);

            foreach (WndProfObject ob in Objects)
            {
                StudioObject obj = ob.Get(workspace);
                // A book with no children is dropped. For example, Objects holding a page, an
                // empty book and a book with pages yields a site with only two children, so
                // capturing that site again gives a two-object profile that IsEqual rejects
                // against the original three.
                if (!(obj is StudioBook) || (obj as StudioBook).HasChildren)
                {
                    Float.Add(obj);
                    // RefreshSizes runs only after the book has been added to the float site.
                    if (obj is StudioBook)
                    {
                        (obj as StudioBook).RefreshSizes();
                    }
                }
            }
        }

        #region WndProfObject implementation

        public override bool IsEqual(WndProfObject ob)
        {
            WndProfFloatSite imob = ob as WndProfFloatSite;

            if (imob == null)
            {
                return false;
            }

            if (!base.IsEqual(ob))
            {
                return false;
            }

            if (Objects.Count != imob.Objects.Count)
            {
                return false;
            }

            int i = 0;
            foreach (WndProfObject o in Objects)
            {
                if (!o.IsEqual(imob.Objects[i]))
                {
                    return false;
                }
                i++;
            }

            return true;
        }

        #endregion

        #region Constructor/Destructors

        public WndProfFloatSite() : base()
        {
            this.Objects = new List<WndProfObject>();
        }

        public WndProfFloatSite(StudioFloatSite Float) : base()
        {
            this.Objects = new List<WndProfObject>();
            GetFromStudioFloatSite(Float);
        }

        #endregion

        #region Implementation

        public override StudioObject Get(Workspace workspace)
        {
            StudioFloatSite Float = new StudioFloatSite();
            PutToStudioFloatSite(Float, workspace);
            return Float;
        }

        #endregion
    }
}
