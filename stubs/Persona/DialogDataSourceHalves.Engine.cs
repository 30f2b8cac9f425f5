// Stands in for the native engine: the halves of dialog, popup and panel data sources that hand
// the user's choices to the engine or ask it about the document: a tool panel shown, applied or
// cancelled, a live effect merged, deleted or reset, DWG import
// options read from the file, a document merge's page ranges checked, a pixel art resize, a
// table sort, the font variation and preset popups filled, a picture frame's properties read,
// the place tool's selected sources, the script dialog's layout and the stacked astro result
// applied. The engine is not here: there is no document, file or script, so nothing is read or
// applied, and a question about the document is answered with no.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public abstract partial class ToolPanelDataSource
    {
        /// <summary>
        /// The engine starts the tool's work on the view when its panel shows.
        /// </summary>
        public void OnShow()
        {
        }

        /// <summary>
        /// The engine applies the tool's work to the view's document when its panel applies.
        /// </summary>
        public void OnApply()
        {
        }

        /// <summary>
        /// The engine drops the tool's work when its panel cancels.
        /// </summary>
        public void OnCancel()
        {
        }
    }

    public abstract partial class EffectToolPanelDataSource
    {
        /// <summary>
        /// The engine merges the live effect into its layer.
        /// </summary>
        public void OnMerge()
        {
        }

        /// <summary>
        /// The engine deletes the live effect.
        /// </summary>
        public void OnDelete()
        {
        }

        /// <summary>
        /// The engine resets the effect's settings.
        /// </summary>
        public void OnReset()
        {
        }
    }

    public partial class DwgImportOptionsDataSource
    {
        /// <summary>
        /// The engine tells whether it read the options of the file to import; it read none.
        /// </summary>
        public bool IsLoaded
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return false; }
        }
    }

    public partial class MergeDocumentDataSource
    {
        /// <summary>
        /// The engine checks the page ranges against the source document and this one; there
        /// is no source document here to take pages from, so the source pages fail.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Validate()
        {
            m_error = ErrorType.SourcePages;
            return false;
        }
    }

    public partial class ResizePixelArtDocumentDataSource
    {
        /// <summary>
        /// The engine resizes the document as the dialog says; there is no document here.
        /// </summary>
        public void Apply()
        {
        }
    }

    public partial class TableSortOptionsDataSource
    {
        /// <summary>
        /// The engine sorts the selected table as the dialog says; there is no table here.
        /// </summary>
        public void OnOK()
        {
        }
    }

    public partial class FontVariationsPopupDataSource
    {
        /// <summary>
        /// The engine fills the popup with the variations of the selected font; there is none.
        /// </summary>
        public void Init()
        {
        }
    }

    public partial class PresetsPopupDataSource
    {
        /// <summary>
        /// The engine fills the popup with the presets of its kind; it holds none here.
        /// </summary>
        public void Init()
        {
        }
    }

    public partial class PictureFramePropertiesDataSource
    {
        /// <summary>
        /// The engine reads the selected picture frame's properties once the editor is loaded;
        /// there is no picture frame here.
        /// </summary>
        public void OnLoaded()
        {
        }
    }

    public partial class PlaceToolSourcesPageDataSource
    {
        /// <summary>
        /// The engine takes the selected sources as those that the place tool places next.
        /// </summary>
        public void UpdatePlaceToolSelection(List<PlaceToolPreviewViewModel> selectedItems)
        {
        }
    }

    public partial class ScriptedDialogDataSource
    {
        // The layout that the script gives its dialog; with no script, a fixed dialog with no
        // width and no columns of its own.
        public bool IsResizable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return false; }
        }

        public int InitialWidth => 0;

        public int ColumnCount => 0;
    }
}

namespace Velmelia.Interop.Persona.UserInterface
{
    public abstract partial class AstroStackToolContextBarItems
    {
        /// <summary>
        /// The engine applies the stacked result; there is none here.
        /// </summary>
        public static void Apply()
        {
        }
    }
}
