/*
 * Records the size, position and state of a studio layout tree in XML-serialisable objects and
 * rebuilds that tree later; two menu providers also list detected classes and regions as menu
 * entries. A saved layout is made by constructing WndProfBook, WndProfShelf or WndProfDocContainer
 * from a live studio object: the shared fields are copied by GetFromStudioObject, and each child
 * is wrapped in its own saved object, recursively. Get(workspace) runs the other way: it creates a
 * fresh studio object, applies the stored values through PutToStudioObject, and adds the children
 * built by their own Get. IsEqual compares two saved trees field by field, then child by child in
 * list order.
 */
namespace Velmelia.Affinity.Workspaces
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Xml.Serialization;

    using Commands;

    using Velmelia;
    using Velmelia.Interop.Persona.Commands;
    using Velmelia.Windows.UI.Studio;
    using Velmelia.Windows.UI.Studio.Controls;
    
    using Resources;

    // Mode

    public class WorkspaceDetectedObjectsMenuItems : WorkspaceDynamicMenuItems
    {
        public override bool IsMenu { get { return true; } }

        public override bool IsAllDynamic { get { return true; } }

        /// <summary>
        /// Builds a new list on every call. Each tuple's string becomes the entry's label, and its
        /// int goes to the entry together with SelectDetectedClassCommand.
        /// </summary>
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            // Called as required to determine what to display in the dynamic menu item area
            // Basically, here we go out and enumerate whatever we need to do so
            List<WorkspaceMenuItem> toReturn = new List<WorkspaceMenuItem>();

            foreach (Tuple<string, int> tuple in SelectDetectedClassCommand.GetDetectedClasses())
            {
                toReturn.Add(new WorkspaceMenuItem(tuple.Item1, typeof(SelectDetectedClassCommand), tuple.Item2));
            }

            // If we haven't got any detected classes to show, give the user a hint as to what's going on
            if (toReturn.Count == 0)
            {
                // With no detected classes, the menu gets exactly one entry, bound to
                // DummyCommand, instead of expanding to nothing.
                toReturn.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Detected_None, typeof(DummyCommand)));
            }

            return toReturn;
        }
    }

    public class WorkspaceDetectedRegionsMenuItems : WorkspaceDynamicMenuItems
    {
        public override bool IsMenu { get { return true; } }

        public override bool IsAllDynamic { get { return true; } }

        /// <summary>
        /// Same pattern as the class menu, but it reads
        /// SelectDetectedRegionCommand.GetDetectedRegions and binds each entry to that command.
        /// </summary>
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            // Called as required to determine what to display in the dynamic menu item area
            // Basically, here we go out and enumerate whatever we need to do so
            List<WorkspaceMenuItem> toReturn = new List<WorkspaceMenuItem>();

            foreach (Tuple<string, int> tuple in SelectDetectedRegionCommand.GetDetectedRegions())
            {
                toReturn.Add(new WorkspaceMenuItem(tuple.Item1, typeof(SelectDetectedRegionCommand), tuple.Item2));
            }

            // If we haven't got any detected regions to show, give the user a hint as to what's going on
            if (toReturn.Count == 0)
            {
                toReturn.Add(new WorkspaceMenuItem(StringTable.Workspace_MenuItem_Detected_None, typeof(DummyCommand)));
            }

            return toReturn;
        }
    }

    // UI

    public abstract class WndProfObject
    {
        /// <summary>
        /// Each subclass creates its own kind of studio object here. The workspace is passed down
        /// so that children can be built inside it.
        /// </summary>
        public abstract StudioObject Get(Workspace workspace);

        /// <summary>
        /// Each Value/Type pair holds one SplitterLength, split into its number and its unit so
        /// that XmlSerializer can write both as attributes.
        /// </summary>
        [XmlAttribute]
        public double FloatingWidthValue { get; set; }

        [XmlAttribute]
        public SplitterUnitType FloatingWidthType { get; set; }

        [XmlAttribute]
        public double FloatingHeightValue { get; set; }

        [XmlAttribute]
        public SplitterUnitType FloatingHeightType { get; set; }

        [XmlAttribute]
        public double FloatingLeft { get; set; }

        [XmlAttribute]
        public double FloatingTop { get; set; }

        [XmlAttribute]
        public double DockedWidthValue { get; set; }

        [XmlAttribute]
        public SplitterUnitType DockedWidthType { get; set; }

        [XmlAttribute]
        public double DockedHeightValue { get; set; }

        [XmlAttribute]
        public SplitterUnitType DockedHeightType { get; set; }

        [XmlAttribute]
        public bool IsSelected { get; set; }

        [XmlAttribute]
        public bool IsVisible { get; set; }

        [XmlAttribute]
        public bool IsCollapsed { get; set; }

        [XmlAttribute]
        public int Display { get; set; }

        /// <summary>
        /// C# does not allow a protected member to be called through a reference typed as the base
        /// class. This public wrapper therefore lets a book apply one saved page's values to the
        /// matching studio object.
        /// </summary>
        public void PutToStudioObject(WndProfObject profObj, StudioObject ob)
        {
            profObj.PutToStudioObject(ob);
        }

        protected void PutToStudioObject(StudioObject ob)
        {
            // The size starts from the object's current floating size. A dimension is kept
            // unchanged when its saved unit is NotSizable or its value is not above zero. For
            // example, a saved width of 0 with a saved height of 300 changes only the height.
            SplitterLengths size = ob.FloatingSize;
            if (FloatingWidthType != SplitterUnitType.NotSizable && FloatingWidthValue > 0)
            {
                size.Width = new SplitterLength(FloatingWidthValue, FloatingWidthType);
            }
            if (FloatingHeightType != SplitterUnitType.NotSizable && FloatingHeightValue > 0)
            {
                size.Height = new SplitterLength(FloatingHeightValue, FloatingHeightType);
            }
            ob.FloatingSize = size;

            // Docked lengths are not checked for a positive value. Any saved value with a sizable
            // unit, zero included, is applied as it stands.
            if (DockedWidthType != SplitterUnitType.NotSizable)
            {
                ob.DockedWidth = new SplitterLength(DockedWidthValue, DockedWidthType);
            }

            if (DockedHeightType != SplitterUnitType.NotSizable)
            {
                ob.DockedHeight = new SplitterLength(DockedHeightValue, DockedHeightType);
            }
            
            ob.FloatingLeft = this.FloatingLeft;
            ob.FloatingTop = this.FloatingTop;

            ob.IsSelected = this.IsSelected;
            ob.IsVisible = this.IsVisible;
            ob.IsCollapsed = this.IsCollapsed;
            ob.Display = this.Display;
        }

        protected void GetFromStudioObject(StudioObject ob)
        {
            // Every field is read back unconditionally, NotSizable units included. On restore,
            // PutToStudioObject then skips those dimensions.
            FloatingWidthValue = ob.FloatingSize.Width.Value;
            FloatingHeightValue = ob.FloatingSize.Height.Value;
            FloatingWidthType = ob.FloatingSize.Width.SplitterUnitType;
            FloatingHeightType = ob.FloatingSize.Height.SplitterUnitType;
            FloatingLeft = ob.FloatingLeft;
            FloatingTop = ob.FloatingTop;

            DockedWidthType = ob.DockedWidth.SplitterUnitType;
            DockedWidthValue = ob.DockedWidth.Value;
            DockedHeightType = ob.DockedHeight.SplitterUnitType;
            DockedHeightValue = ob.DockedHeight.Value;

            IsSelected = ob.IsSelected;
            IsVisible = ob.IsVisible;
            IsCollapsed = ob.IsCollapsed;
            Display = ob.Display;
        }

        /// <summary>
        /// NaN is never == NaN, so two NaN values are treated as equal here. Without this, two
        /// saved objects with unset NaN lengths would never compare equal.
        /// </summary>
        private bool IsEqual(double x, double y)
        {
            if (Double.IsNaN(x) && Double.IsNaN(y))
            {
                return true;
            }
            return x == y;
        }

        /// <summary>
        /// Checks the shared fields in a fixed order and returns false at the first one that
        /// differs.
        /// </summary>
        public virtual bool IsEqual(WndProfObject ob)
        {
            if (!IsEqual(FloatingWidthValue, ob.FloatingWidthValue))
            {
                return false;
            }
            if (FloatingWidthType != ob.FloatingWidthType)
            {
                return false;
            }
            if (!IsEqual(FloatingHeightValue, ob.FloatingHeightValue))
            {
                return false;
            }
            if (FloatingHeightType != ob.FloatingHeightType)
            {
                return false;
            }
            if (!IsEqual(FloatingLeft, ob.FloatingLeft))
            {
                return false;
            }
            if (!IsEqual(FloatingTop, ob.FloatingTop))
            {
                return false;
            }
            if (DockedWidthType != ob.DockedWidthType)
            {
                return false;
            }
            if (!IsEqual(DockedWidthValue, ob.DockedWidthValue))
            {
                return false;
            }
            if (DockedHeightType != ob.DockedHeightType)
            {
                return false;
            }
            if (!IsEqual(DockedHeightValue, ob.DockedHeightValue))
            {
                return false;
            }
            if (IsSelected != ob.IsSelected)
            {
                return false;
            }
            if (IsVisible != ob.IsVisible)
            {
                return false;
            }
            if (Display != ob.Display)
            {
                return false;
            }
            return true;
        }
    }

    [XmlType("Book")]
    public class WndProfBook : WndProfObject
    {
        [XmlAttribute]
        public bool IsSnapChildren { get; set; }

        /// <summary>
        /// Serialised as child elements. Both constructors create the list, so it is non-null
        /// before anything adds to it.
        /// </summary>
        public List<WndProfPage> Pages;

        protected void GetFromStudioBook(StudioBook book)
        {
            this.GetFromStudioObject(book);
            
            this.IsSnapChildren = book.IsSnapChildren;

            // The foreach casts each child to StudioPage, so the book's children are expected to
            // be pages.
            foreach (StudioPage page in book.Children)
            {
                WndProfPage wndProfPage = new WndProfPage(page);
                this.Pages.Add(wndProfPage);
            }
        }

        protected void PutToStudioBook(StudioBook book, Workspace workspace)
        {
            this.PutToStudioObject(book);
            book.IsSnapChildren = this.IsSnapChildren;

            foreach (WndProfPage pg in this.Pages)
            {
                // A page whose Get returns null is left out of the book and does not stop the
                // loop.
                StudioObject addPage = pg.Get(workspace);
                if (addPage != null)
                {
                    book.Add(addPage);
                }
            }

            // We can only look up the control for a page once it has been placed into the workspace, so process this afterwards
            foreach (var pg in this.Pages)
            {
                // Finds the placed page by Id. A saved page with no match, for example one skipped
                // above, gets none of its stored values.
                StudioObject work = book.Find(x => { StudioPage pg2 = x as StudioPage; return pg2 != null && pg2.Id == pg.Id; });

                if (work != null)
                {
                    this.PutToStudioObject(pg, work);
                }
            }
        }

        public override bool IsEqual(WndProfObject ob)
        {
            // Returns false for a different saved kind before any field is compared.
            WndProfBook book = ob as WndProfBook;
            if (book == null)
            {
                return false;
            }
            if (!base.IsEqual(ob))
            {
                return false;
            }
            if (IsSnapChildren != book.IsSnapChildren)
            {
                return false;
            }
            // Pages are compared pairwise by index, so the same pages in a different order count
            // as unequal.
            if (Pages.Count != book.Pages.Count)
            {
                return false;
            }
            int i = 0;
            foreach (WndProfPage page in Pages)
            {
                if (!page.IsEqual(book.Pages[i]))
                {
                    return false;
                }
                ++i;
            }
            return true;
        }

        public WndProfBook()
        {
            // XmlSerializer needs a public parameterless constructor. The list is created here so
            // the serializer and later code always have one to fill.
            this.Pages = new List<WndProfPage>();
        }

        public WndProfBook(StudioBook book)
        {
            this.Pages = new List<WndProfPage>();

            // The list must exist before GetFromStudioBook adds the wrapped pages.
            this.GetFromStudioBook(book);
        }

        public override StudioObject Get(Workspace workspace)
        {
            StudioBook book = new StudioBook();
            this.PutToStudioBook(book, workspace);
            return book;
        }
    }

    [XmlType("DocumentGroup")]
    public class WndProfDocContainer : WndProfObject
    {
        public override bool IsEqual(WndProfObject ob)
        {
            WndProfDocContainer doc = ob as WndProfDocContainer;
            if (doc == null)
            {
                return false;
            }
            if (!base.IsEqual(ob))
            {
                return false;
            }
            return true;
        }

        public WndProfDocContainer()
        {
        }

        public WndProfDocContainer(StudioDocumentGroupContainer doc)
        {
            this.GetFromStudioObject(doc);
        }

        public override StudioObject Get(Workspace workspace)
        {
            StudioDocumentGroupContainer doc = new StudioDocumentGroupContainer();
            // The new container gets one empty StudioDocumentGroup before the stored sizes are
            // applied. The saved form keeps no group contents of its own.
            doc.Add(new StudioDocumentGroup());
            PutToStudioObject(doc);
            return doc;
        }
    }

    [XmlType("Shelf")]
    public class WndProfShelf : WndProfObject
    {
        [XmlAttribute]
        public Orientation Orientation { get; set; }

        public List<WndProfObject> Objects;

        protected void GetFromShelf(StudioShelf shelf)
        {
            this.GetFromStudioObject(shelf);

            this.Orientation = shelf.Orientation;

            // Children are sorted by kind in the order page, book, document container, shelf. A
            // child matching none of these is dropped from the saved layout.
            foreach (StudioObject ob in shelf.Children)
            {
                StudioPage pg = ob as StudioPage;
                StudioBook book = ob as StudioBook;
                StudioShelf sh = ob as StudioShelf;
                StudioDocumentGroupContainer doc = ob as StudioDocumentGroupContainer;

                if (pg != null)
                {
                    this.Objects.Add(new WndProfPage(pg));
                }
                else if (book != null)
                {
                    this.Objects.Add(new WndProfBook(book));
                }
                else if (doc != null)
                {
                    this.Objects.Add(new WndProfDocContainer(doc));
                }
                else if (sh != null)
                {
                    this.Objects.Add(new WndProfShelf(sh));
                }
            }
        }

        protected void PutToShelf(StudioShelf shelf, Workspace workspace)
        {
            this.PutToStudioObject(shelf);
            shelf.Orientation = this.Orientation;

            // Nested shelves and books are rebuilt recursively through their own Get, in saved
            // order.
            foreach (WndProfObject ob in Objects)
            {
                StudioObject addObject = ob.Get(workspace);

                // Certain deserialisation scenarios can result in the serialised data becoming invalid following a major version change
                // In these scenarios we protect ourselves as best we can
                if (addObject != null &&
                    (!(addObject is StudioBook) || ((addObject as StudioBook).HasChildren)))
                {
                    // A book left with no children, for example because every one of its pages
                    // returned null, is not added to the shelf.
                    shelf.Add(addObject);
                }															 
            }
        }

        public override bool IsEqual(WndProfObject ob)
        {
            WndProfShelf shelf = ob as WndProfShelf;
            if (shelf == null)
            {
                return false;
            }
            if (!base.IsEqual(ob))
            {
                return false;
            }
            if (Orientation != shelf.Orientation)
            {
                return false;
            }
            if (Objects.Count != shelf.Objects.Count)
            {
                return false;
            }
            int i = 0;
            foreach (var item in Objects)
            {
                // The virtual IsEqual makes each child compare by its own kind, so nested shelves
                // and books are checked all the way down.
                if (!item.IsEqual(shelf.Objects[i]))
                {
                    return false;
                }
                ++i;
            }
            return true;
        }

        public WndProfShelf()
        {
            this.Objects = new List<WndProfObject>();
        }

        public WndProfShelf(StudioShelf shelf)
        {
            this.Objects = new List<WndProfObject>();

            // Objects must be created before GetFromShelf fills it, including for nested shelves
            // made by the recursive constructor call.
            this.GetFromShelf(shelf);
        }

        public override StudioObject Get(Workspace workspace)
        {
            StudioShelf shelf = new StudioShelf();
            this.PutToShelf(shelf, workspace);
            return shelf;
        }
    }
}
