// Stands in for the native engine: the fonts and images that the engine lists for a document
// package. The package pages only hold, list, sort and compare these; the stand-in lists none,
// and an entry keeps the name, package, status and install choice it is given.
namespace Velmelia.Interop.Persona.Data
{
    public class PackageInfoFont
    {
        /// <summary>
        /// The font's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The package the font comes from.
        /// </summary>
        public string Package { get; set; }

        /// <summary>
        /// The font's state in the document (found, missing, restricted, modified), as shown.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Whether the font is to be installed.
        /// </summary>
        public bool Install { get; set; }
    }

    public class PackageInfoImage
    {
        /// <summary>
        /// The image's file name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The package the image comes from.
        /// </summary>
        public string Package { get; set; }

        /// <summary>
        /// The image's state in the document (embedded, linked, missing, modified), as shown.
        /// </summary>
        public string Status { get; set; }
    }
}
