/*
 * Presents export formats as a list of pages and drives an ExportModel, which is also the
 * DataContext. The constructor builds one page per built-in format, adds pages only for WebP and
 * JPEG XL raster export plugins, and selects a starting page from the format stored in export
 * settings. Setting CurrentPageIndex sets CurrentPage, which records the plugin index and format
 * on the model, refreshes the advanced options, stores the format in settings, and after layout
 * passes the preview viewport to the model. Advanced option changes are pushed into the model and
 * saved, model changes refresh the advanced options, and closing stops any export and unhooks the
 * model handler.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Velmelia.Affinity.Resources;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Affinity.UI.Controls.ZoomPan;
using Velmelia.Affinity.UI.Converters;
using Velmelia.Affinity.UI.Dialogs.Export;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Export;
using Velmelia.Interop.Persona.Models;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Dialogs;

/// <summary>
/// Interaction logic for ExportDocumentDialog.xaml
/// </summary>
public partial class ExportDocumentDialog : AffinityDialog, INotifyPropertyChanged
{
    private ExportPage m_currentPage;
    private List<ExportPage> m_pages;
    private CollectionViewSource m_cvs;
    private ExportOptionsDataSource m_advancedOptions;
    private Document document;
    /// <summary>
    /// -1 means no page is selected yet, so the first assignment, even of index 0, passes the
    /// equality check in CurrentPageIndex and sets CurrentPage.
    /// </summary>
    private int m_currentPageIndex = -1;

    #region Constructor

    public ExportDocumentDialog(ExportModel model)
    {
        // Assigned first because UpdateTools and SetTitle below read Model, which is the
        // DataContext.
        Model = model;

        InitializeComponent();
        // Tool keys are off here; OnKeyDown forwards key presses to the current tool instead.
        zoomPanControl.EnableToolKeys = false;
        zoomPanControl.ContentScaleChanged += (sender, e) =>
        {
            SetTitle();
        };
        zoomPanControl.ToolChanged += (sender, e) =>
        {
            UpdateTools();
        };
        UpdateTools();
        SetTitle();

        Model.PropertyChanged += Model_PropertyChanged;

        // Created before any page is selected, because the CurrentPage setter calls
        // SetupFromExportOptions on it.
        AdvancedOptions = new ExportOptionsDataSource();
        AdvancedOptions.PropertyChanged += AdvancedOptions_PropertyChanged;

        Pages = new List<ExportPage>();
        Pages.Add(new PngExportPage());
        Pages.Add(new JpegExportPage());
        Pages.Add(new GifExportPage());
        Pages.Add(new TiffExportPage());
        Pages.Add(new PsdExportPage());
        Pages.Add(new PdfExportPage());
        Pages.Add(new EPubExportPage());
        Pages.Add(new FlowingEPubExportPage());
        Pages.Add(new SvgExportPage());
        Pages.Add(new WmfExportPage());
        Pages.Add(new EpsExportPage());
        Pages.Add(new ExrExportPage());
        Pages.Add(new HdrExportPage());
        Pages.Add(new TgaExportPage());
        var interopService = Application.Current.GetService<InteropService>();
        Pages.Add(new DwgExportPage());
        Pages.Add(new DxfExportPage());

        List<Velmelia.Interop.Persona.Plugin> plugins = PluginManager.GetRasterExportPlugins();
        int numPluginExportOptions = plugins.Count;
        foreach (Velmelia.Interop.Persona.Plugin plugin in plugins)
        {
            PluginExportPage page;
            // Only plugins with the extension "webp" or "jxl" get a page, appended after the
            // built-in pages in plugin-list order; any other plugin is skipped.
            if (plugin.Extension == "webp")
            {
                page = new WebPPluginExportPage();                
            }
            else if (plugin.Extension == "jxl")
            {
                page = new JpegXLPluginExportPage();
            }
            else continue;
            page.Plugin = plugin;
            Pages.Add(page);
        }

        // The format list shows the pages through the page collection.
        CollectionView.Source = Pages;

        // Determine the starting index for the workflow (scan through the list, looking for the index where the format is 
        // the required format).
        ISettingsService settingsService = Application.Current.GetService<ISettingsService>();
        ExportSettings previousExportSettings = settingsService.GetSettings<ExportSettings>();
        int startIndex = 0;
        // With no saved format, startIndex stays 0, which is the PNG page because it was added
        // first.
        if (previousExportSettings.Format.HasValue)
        {            
            for (int i = 0; i < Pages.Count; i++)
            {
                ExportPage page = Pages[i];
                if (page.Format == previousExportSettings.Format.Value)
                {
                    startIndex = i;
                    // Special casing for plugins - if the format is a plugin format, the format will always be Plugin.
                    // In this case, we need to check if we are exporting
                    // to a specific plugin, in which case we actually want that one.
                    if (previousExportSettings.Format.Value == ExportFormat.Plugin
                        && Model.RasterExportPluginIndex > 0)
                    {
                        startIndex += Model.RasterExportPluginIndex;
                    }                    
                    break;                    
                }
            }
        }

        // If startIndex is out of range, the setter ignores it, leaving the index at -1 and
        // CurrentPage null.
        CurrentPageIndex = startIndex;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the current page.
    /// </summary>
    /// <value>
    /// The current page.
    /// </value>    
    public ExportPage CurrentPage
    {
        get => m_currentPage;
        set
        {
            // A null value is ignored, so the previous page and the model stay as they were.
            if (value == null) return;
            m_currentPage = value;
            OnPropertyChanged(nameof(CurrentPage));

            if (value is PluginExportPage exportPage)
            {
                Velmelia.Interop.Persona.Plugin plugin = exportPage.Plugin;
                // The plugin index is found by matching names against a fresh plugin list; if no
                // name matches, -1 is stored.
                List<Velmelia.Interop.Persona.Plugin> plugins = PluginManager.GetRasterExportPlugins();
                int index = -1;
                for (int i = 0; i < plugins.Count; i++)
                {
                    Velmelia.Interop.Persona.Plugin interopPlugin = plugins[i];
                    if (interopPlugin.Name == plugin.Name)
                    {
                        index = i;
                        break;
                    }
                }

                Model.RasterExportPluginIndex = index;
            }
            else
            {
                // Non-plugin pages always clear the plugin index to -1.
                Model.RasterExportPluginIndex = -1;
            }

            Model.Format = value.Format;

            // Advanced options are refreshed only when the model has an export scope.
            if (Model.ExportScope != null)
            {
                AdvancedOptions.SetupFromExportOptions(Model.Options, Model.CanEmbedMetadata, Model.Document, Model.Book, Model.ExportScope);
            }

            // Update the format on the export settings so we can start on the same page next time
            ISettingsService settingsService = Application.Current.GetService<ISettingsService>();
            ExportSettings exportSettings = settingsService.GetSettings<ExportSettings>();
            exportSettings.Format = CurrentPage.Format;

            // Queued at Loaded priority so it runs after layout, when ActualWidth and ActualHeight
            // reflect the newly shown page; focus is also set then.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() =>
            {
                Model.SetViewport(new Size(zoomPanControl.ActualWidth, zoomPanControl.ActualHeight), zoomPanControl.ContentScale);
                this.InitialiseFocus();
            }));
        }
    }

    /// <summary>
    /// Gets the advanced options.
    /// </summary>
    /// <value>
    /// The advanced options.
    /// </value>
    public ExportOptionsDataSource AdvancedOptions
    {
        get => m_advancedOptions;
        set
        {
            m_advancedOptions = value;
            OnPropertyChanged(nameof(AdvancedOptions));
        }
    }

    /// <summary>
    /// Gets or sets the index of the current page.
    /// </summary>
    /// <value>
    /// The index of the current page.
    /// </value>
    public int CurrentPageIndex
    {
        get => m_currentPageIndex;
        set
        {
            // The equality check stops a repeated assignment from re-running the CurrentPage
            // setter and its settings write; out-of-range values are dropped without error.
            if (value == m_currentPageIndex)
                return;
            if (value < 0 || value >= m_pages.Count)
                return;
            m_currentPageIndex = value;
            OnPropertyChanged(nameof(CurrentPageIndex));

            CurrentPage = Pages[m_currentPageIndex];
        }
    }

    /// <summary>
    /// Gets the pages.
    /// </summary>
    /// <value>
    /// The pages.
    /// </value>
    public List<ExportPage> Pages
    {
        get => m_pages;
        private set
        {
            m_pages = value;
            OnPropertyChanged(nameof(Pages));
        }
    }

    /// <summary>
    /// Gets the collection view.
    /// </summary>
    /// <value>
    /// The collection view.
    /// </value>
    private CollectionViewSource CollectionView => m_cvs ?? (m_cvs = (CollectionViewSource)Resources["PageCollection"]);

    /// <summary>
    /// Gets or sets the document.
    /// </summary>
    /// <value>
    /// The document.
    /// </value>
    public Document Document
    {
        get => document;
        set
        {
            // Assigning the same reference does nothing; a new document reinitialises the model
            // through OnDocumentChanged.
            if (document == value) return;
            document = value;
            OnDocumentChanged();
        }
    }

    public ExportModel Model
    {
        get => (ExportModel)DataContext;
        set => DataContext = value;
    }
    
    #endregion

    #region Methods

    /// <summary>
    /// Initialises the model with the new document.
    /// </summary>
    protected void OnDocumentChanged()
    {
        // A null document leaves the model untouched.
        if (document == null) return;
        var exportModel = Model;
        exportModel.Initialise(document);
        DataContext = exportModel;
    }

    #endregion

    /// <summary>
    /// Called when [window closing].
    /// </summary>
    /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
    protected override void OnClosing(CancelEventArgs e)
    {
        ExportModel exportModel = Model;
        // The export is stopped before the handler is detached, so the model no longer drives
        // advanced option refreshes once the dialog closes.
        exportModel.StopExport();
        exportModel.PropertyChanged -= Model_PropertyChanged;
        m_advancedOptions = null;
        base.OnClosing(e);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <inheritdoc />
    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);

        // The pattern check skips forwarding when the control is null or disabled; the base
        // handler always runs first.
        if (zoomPanControl is { IsEnabled: true }) zoomPanControl.Tool.KeyDown(e.Key);
    }

    private void UpdateTools()
    {
        // When the preview can't zoom, the cursor is left unchanged, as it is for any tool other
        // than ZoomTool and PanTool.
        if (!Model.CanZoomExportPreview)
            return;
        if (zoomPanControl.Tool is ZoomTool)
            zoomPanControl.Cursor = Application.Current.GetService<IImageService>().GetCursor(Velmelia.Interop.Persona.CursorType.Cursor_ZoomIn).CreateCursor();
        else if (zoomPanControl.Tool is PanTool)
            zoomPanControl.Cursor = Application.Current.GetService<IImageService>().GetCursor(Velmelia.Interop.Persona.CursorType.Cursor_ViewTool).CreateCursor();
    }

    private void SetTitle()
    {
        // The scale shows as a whole percentage; for example, a ContentScale of 1.5 gives a title
        // ending in "(150%)".
        if (Model.CanZoomExportPreview && Model.ExportPreviewImageSource != null)
            Title = $"{StringTable.ExportDocumentDialog_Title} ({zoomPanControl.ContentScale * 100.0:0}%)";
        else
            Title = StringTable.ExportDocumentDialog_Title;
    }

    private void AdvancedOptions_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Options goes to SetOptions and OptionsNoRegen goes to SetOptionsNoRegen, and both then
        // save the file options; any other property name is ignored.
        if (e.PropertyName == nameof(AdvancedOptions.Options))
        {
            Model.SetOptions((sender as ExportOptionsDataSource).GetFileExportOptionsWrapper());
            Model.SaveFileOptions();
        }
        else if (e.PropertyName == nameof(AdvancedOptions.OptionsNoRegen))
        {
            Model.SetOptionsNoRegen((sender as ExportOptionsDataSource).GetFileExportOptionsWrapper());
            Model.SaveFileOptions();
        }
    }

    private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        ExportModel exportModel = sender as ExportModel;
        // Progress changes are skipped, so advanced options are set up again only for other model
        // changes and only when an export scope exists.
        if (e.PropertyName != nameof(ExportModel.Progress) && exportModel.ExportScope != null)
        {
            AdvancedOptions.SetupFromExportOptions(exportModel.Options, exportModel.CanEmbedMetadata, exportModel.Document, exportModel.Book, exportModel.ExportScope);
        }
    }
        
    private void ExpanderScrollViewer_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
    {
        // this is done so the bring into view won't affect scroll position of
        // source image list when expanded views scrollviewer are clicked
        e.Handled = true;
    }

    /// <inheritdoc />
    protected override bool Validate()
    {
        // Dialog validation is decided entirely by the advanced options.
        return AdvancedOptions.Validate();
    }
}
