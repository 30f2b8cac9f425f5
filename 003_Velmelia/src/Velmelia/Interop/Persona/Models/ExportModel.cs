using System.Windows.Media;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Export;

namespace Velmelia.Interop.Persona.Models
{
    /// <summary>
    /// The model behind the export dialog: what the user chose for the document's export.
    /// </summary>
    public partial class ExportModel : DialogModelBase
    {
        private Document m_document;
        private BookEntry m_book;
        private ExportScope m_exportScope;
        private ExportFormat m_format;
        private FileExportOptionsWrapper m_options;
        /// <summary>
        /// -1 means that no raster export plugin is chosen.
        /// </summary>
        private int m_rasterExportPluginIndex = -1;
        private bool m_canEmbedMetadata;
        private bool m_canZoomExportPreview;
        private ImageSource m_exportPreviewImageSource;
        private double m_progress;

        /// <summary>
        /// The document being exported, or null when the model was set up for a book.
        /// </summary>
        public Document Document
        {
            get { return m_document; }
        }

        /// <summary>
        /// The book being exported, or null when the model was set up for a document.
        /// </summary>
        public BookEntry Book
        {
            get { return m_book; }
        }

        /// <summary>
        /// The area being exported; null until the model is set up.
        /// </summary>
        public ExportScope ExportScope
        {
            get { return m_exportScope; }
            set
            {
                if (m_exportScope != value)
                {
                    m_exportScope = value;
                    OnPropertyChanged(nameof(ExportScope));
                }
            }
        }

        public ExportFormat Format
        {
            get { return m_format; }
            set
            {
                if (m_format != value)
                {
                    m_format = value;
                    OnPropertyChanged(nameof(Format));
                }
            }
        }

        /// <summary>
        /// The index, in the list of raster export plugins, of the plugin exported to, or -1.
        /// </summary>
        public int RasterExportPluginIndex
        {
            get { return m_rasterExportPluginIndex; }
            set
            {
                if (m_rasterExportPluginIndex != value)
                {
                    m_rasterExportPluginIndex = value;
                    OnPropertyChanged(nameof(RasterExportPluginIndex));
                }
            }
        }

        /// <summary>
        /// The options of the export, as last set.
        /// </summary>
        public FileExportOptionsWrapper Options
        {
            get { return m_options; }
        }

        /// <summary>
        /// True when the current format can carry the document's metadata.
        /// </summary>
        public bool CanEmbedMetadata
        {
            get { return m_canEmbedMetadata; }
            set
            {
                if (m_canEmbedMetadata != value)
                {
                    m_canEmbedMetadata = value;
                    OnPropertyChanged(nameof(CanEmbedMetadata));
                }
            }
        }

        /// <summary>
        /// True when the preview of the current format can be zoomed and panned.
        /// </summary>
        public bool CanZoomExportPreview
        {
            get { return m_canZoomExportPreview; }
            set
            {
                if (m_canZoomExportPreview != value)
                {
                    m_canZoomExportPreview = value;
                    OnPropertyChanged(nameof(CanZoomExportPreview));
                }
            }
        }

        /// <summary>
        /// The preview of the export, or null while there is none.
        /// </summary>
        public ImageSource ExportPreviewImageSource
        {
            get { return m_exportPreviewImageSource; }
            set
            {
                if (m_exportPreviewImageSource != value)
                {
                    m_exportPreviewImageSource = value;
                    OnPropertyChanged(nameof(ExportPreviewImageSource));
                }
            }
        }

        /// <summary>
        /// How far the running export has got, from 0 to 1.
        /// </summary>
        public double Progress
        {
            get { return m_progress; }
            set
            {
                if (m_progress != value)
                {
                    m_progress = value;
                    OnPropertyChanged(nameof(Progress));
                }
            }
        }

        /// <summary>
        /// Sets the model up for the document: the whole document is the scope, and no book is
        /// exported.
        /// </summary>
        public override void Initialise(Document document)
        {
            m_document = document;
            m_book = null;
            OnPropertyChanged(nameof(Document));
            OnPropertyChanged(nameof(Book));
            ExportScope = new ExportScope();
        }

        /// <summary>
        /// Sets the model up for the book: the whole book is the scope, and no single document is
        /// exported.
        /// </summary>
        public override void Initialise(BookEntry book)
        {
            m_book = book;
            m_document = null;
            OnPropertyChanged(nameof(Book));
            OnPropertyChanged(nameof(Document));
            ExportScope = new ExportScope();
        }

        /// <summary>
        /// Takes the options and has the preview made again from them.
        /// </summary>
        public void SetOptions(FileExportOptionsWrapper options)
        {
            m_options = options;
            OnPropertyChanged(nameof(Options));
            RegeneratePreview();
        }

        /// <summary>
        /// Takes the options, for a change that does not alter the preview: the preview stays.
        /// </summary>
        public void SetOptionsNoRegen(FileExportOptionsWrapper options)
        {
            m_options = options;
        }

        /// <summary>
        /// The export format that writes files of the given type. WEBP and JPEG XL are written by
        /// raster export plugins. A separator of the file type list (FileType_Unsupported) is no
        /// file type: it gives PNG, the format the export dialog starts on when none is chosen.
        /// </summary>
        public static ExportFormat FileTypeToFormat(FileType fileType)
        {
            switch (fileType)
            {
                case FileType.FileType_JPEG:
                    return ExportFormat.JPEG;
                case FileType.FileType_TIFF:
                    return ExportFormat.TIFF;
                case FileType.FileType_GIF:
                    return ExportFormat.GIF;
                case FileType.FileType_EXR:
                    return ExportFormat.EXR;
                case FileType.FileType_HDR:
                    return ExportFormat.HDR;
                case FileType.FileType_TGA:
                    return ExportFormat.TGA;
                case FileType.FileType_SVG:
                    return ExportFormat.SVG;
                case FileType.FileType_EPS:
                    return ExportFormat.EPS;
                case FileType.FileType_PDF:
                    return ExportFormat.PDF;
                case FileType.FileType_PSD:
                    return ExportFormat.PSD;
                case FileType.FileType_EMF:
                    return ExportFormat.WMF;
                case FileType.FileType_WEBP:
                case FileType.FileType_JPEGXL:
                    return ExportFormat.Plugin;
                case FileType.FileType_EPUB:
                    return ExportFormat.EPUB;
                case FileType.FileType_DWG:
                    return ExportFormat.DWG;
                case FileType.FileType_DXF:
                    return ExportFormat.DXF;
                case FileType.FileType_FlowingEPub:
                    return ExportFormat.FlowingEPub;
                default:
                    return ExportFormat.PNG;
            }
        }
    }
}
