/*
 * An abstract HomeItem whose subclasses must implement CreateDocument. Its constructors only
 * forward arguments to the matching HomeItem constructors, which supply the defaults.
 */
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Data.Home
{
    /// <summary>
    /// This HomeItem is used to create a new empty document (of the current type)
    /// </summary>
    public abstract class DocumentHomeItem : HomeItem
    {
        public DocumentHomeItem(int id, HomeCategory parent, string title, string image, string tooltip)
            : base(id, parent, title, image, tooltip)
        {
        }

        /// <summary>
        /// No tooltip is passed, so HomeItem copies the title into it.
        /// </summary>
        public DocumentHomeItem(int id, HomeCategory parent, string title, string image)
            : base(id, parent, title, image)
        {
        }

        /// <summary>
        /// HomeItem sets the image to an empty string and the tooltip to the title.
        /// </summary>
        public DocumentHomeItem(int id, HomeCategory parent, string title)
            : base(id, parent, title)
        {
        }

        /// <summary>
        /// The title becomes empty, and the image and tooltip stay null.
        /// </summary>
        public DocumentHomeItem(int id, HomeCategory parent)
            : base(id, parent)
        {
        }

        public DocumentHomeItem()
            : base()
        {
        }

        public abstract bool CreateDocument();
    }
}
