using System.Collections.Generic;

namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// Moves studio objects between places of a window profile: docks them into a group, floats
    /// them in a window of their own. A book, shelf or float site left empty by a move leaves the
    /// layout (see StudioGroup.Remove).
    /// </summary>
    public static class DockHelper
    {
        /// <summary>
        /// Docks the object into the group at the index (at the end for -1). Documents go into a
        /// document group one by one: what a document group container or another document group
        /// holds is moved over, page by page.
        /// </summary>
        public static void DockAt(StudioGroup group, StudioObject ob, int index = -1)
        {
            if (group == null || ob == null)
            {
                return;
            }
            if (group is StudioDocumentGroup && (ob is StudioDocumentGroupContainer || ob is StudioDocumentGroup))
            {
                foreach (StudioObject child in new List<StudioObject>(((StudioGroup)ob).Children))
                {
                    int count = group.Children.Count;
                    if (child is StudioDocumentGroupContainer || child is StudioDocumentGroup)
                    {
                        DockAt(group, child, index);
                    }
                    else
                    {
                        Move(group, child, index);
                    }
                    if (index >= 0)
                    {
                        // The next one goes after what this one brought in.
                        index += group.Children.Count - count;
                    }
                }
                ob.Detach();
                return;
            }
            Move(group, ob, index);
        }

        /// <summary>
        /// Floats the object in a new float site of the profile, at its floating size. A document
        /// floats in a document group of a document group container of its own.
        /// </summary>
        public static StudioFloatSite Float(StudioObject ob, WindowProfile profile)
        {
            if (ob == null || profile == null)
            {
                return null;
            }
            ob.Detach();
            StudioFloatSite site = profile.AddAsFloat(ob);
            if (ob is StudioDocumentPage)
            {
                StudioDocumentGroup documents = new StudioDocumentGroup();
                StudioDocumentGroupContainer container = new StudioDocumentGroupContainer();
                container.Add(documents);
                site.Add(container);
                documents.Add(ob);
            }
            ob.IsVisible = true;
            return site;
        }

        /// <summary>
        /// Floats every object of the group, each in a float site of its own.
        /// </summary>
        public static void FloatAll(StudioGroup group, WindowProfile profile)
        {
            if (group == null || profile == null)
            {
                return;
            }
            foreach (StudioObject child in new List<StudioObject>(group.Children))
            {
                Float(child, profile);
            }
        }

        private static void Move(StudioGroup group, StudioObject ob, int index)
        {
            group.Insert(index, ob);
            ob.IsVisible = true;
            if (group is StudioBook || group is StudioDocumentGroup)
            {
                group.Select(ob);
            }
        }
    }
}
