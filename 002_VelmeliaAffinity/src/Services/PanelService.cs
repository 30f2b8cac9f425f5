/*
 * Opens the application's panels and dialogs and keeps track of the ones that stay open. Each
 * modeless window lives in its own field: a Show method makes a new one and calls Show when the
 * field is null or IsClosed is true, and otherwise reuses the open instance, sometimes pushing new
 * state into it. Modal dialogs are built fresh on every call and shown with ShowDialog, and their
 * result becomes a bool. The data-entry panels and the image and tone panels are handed to static
 * singleton methods on their own classes, so this service keeps no state for them. The layer
 * effects dialog's last screen position is kept here so each new instance reopens where the
 * previous one closed.
 */
using Velmelia.Affinity.UI;
using Velmelia.Affinity.UI.Dialogs;
using Velmelia.Affinity.UI.Studio;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using System;
using System.Windows;

namespace Velmelia.Affinity.Services
{
    internal class PanelService : IPanelService
    {
        /// <summary>
        /// Screen position of the layer effects dialog, saved when it closes and applied to the
        /// next instance. It is only read once LayerEffectsDialogPositionSet is true, and that flag
        /// is never cleared afterwards.
        /// </summary>
        private Point LayerEffecsDialogPosition;
        private bool LayerEffectsDialogPositionSet = false;

        /// <summary>
        /// Each field below holds at most one window. When the held window reports IsClosed it is
        /// replaced rather than shown again, so a field can point to a closed window until the next
        /// Show call.
        /// </summary>
        private DevelopAssistantManagerDialog developAssistantManagerDialog;
        private GuidesManagerDialog guidesManagerDialog;
        private SnappingManagerDialog snappingManagerDialog;
        private GridAndAxisManagerDialog gridAndAxisManagerDialog;
        private BaselineGridManagerDialog baselineGridManagerDialog;
        private SpellingOptionsDialog spellingOptionsDialog;
        private LayerEffectsDialog layerEffectsDialog;
        private BlendOptionsDialog blendOptionsDialog;
        private ColourChooser colourChooser;
        private FontManager fontManager;
        /// <summary>
        /// Created once and kept for the life of this service, so every FontManager window opened
        /// here shares the same data source, and its state outlives a closed window.
        /// </summary>
        private FontManagerDataSource fontManagerDataSource;
        private ResourceManagerDialog resourceManager;
        private TextWrappingDialog textWrapDialog;
        private MasterPlacementDialog masterPlacementDialog;
        private SectionManagerDialog sectionManagerDialog;
        private PreflightProfileManagerDialog preflightProfileDialog;
        private DataMergeDataViewer dataMergeDataViewer;
        private DataMergeScriptEditor dataMergeScriptEditor;

        public void ShowDevelopAssistantManager()
        {
            if (developAssistantManagerDialog == null || developAssistantManagerDialog.IsClosed)
            {
                developAssistantManagerDialog = new DevelopAssistantManagerDialog();
                developAssistantManagerDialog.Show();
            }
            // Activate runs whether the window was just created or already open, so a repeated
            // request brings the existing window to the front.
            developAssistantManagerDialog.Activate();
        }

        public void ShowGuidesManager(bool horz, int index)
        {
            
            if (guidesManagerDialog == null || guidesManagerDialog.IsClosed)
            {
                guidesManagerDialog = new GuidesManagerDialog();
                guidesManagerDialog.Show();
            }

            // A negative index opens or reuses the dialog without selecting a guide; otherwise
            // horz and index are passed on unchanged.
            if (index >= 0)
                guidesManagerDialog.SelectGuide(horz, index);
        }

        public void ShowSnappingManager()
        {
            if (snappingManagerDialog == null || snappingManagerDialog.IsClosed)
            {
                snappingManagerDialog = new SnappingManagerDialog();
                snappingManagerDialog.Show();
            }
        }

        public void ShowGridAndAxisManager()
        {
            if (gridAndAxisManagerDialog == null || gridAndAxisManagerDialog.IsClosed)
            {
                gridAndAxisManagerDialog = new GridAndAxisManagerDialog();
                gridAndAxisManagerDialog.Show();
            }
        }

        public void ShowBaselineGridManager()
        {
            if (baselineGridManagerDialog == null || baselineGridManagerDialog.IsClosed)
            {
                baselineGridManagerDialog = new BaselineGridManagerDialog();
                baselineGridManagerDialog.Show();
            }
        }

        /// <summary>
        /// The data source is only created along with a new window, so a reused window keeps the
        /// data source it already had. The window is returned so callers can reach it.
        /// </summary>
        public SectionManagerDialog ShowSectionManager()
        {
            if (sectionManagerDialog == null || sectionManagerDialog.IsClosed)
            {
                sectionManagerDialog = new SectionManagerDialog(new SectionManagerDataSource(Application.Current));
                sectionManagerDialog.Show();
            }

            return sectionManagerDialog;
        }

        public SectionManagerDataSource ShowSectionManagerDialog()
        {
            // The as cast yields null rather than throwing if the dialog's DataSource is not a
            // SectionManagerDataSource.
            return ShowSectionManager().DataSource as SectionManagerDataSource;
        }

        public void ShowTextWrapDialog()
        {
            if (textWrapDialog == null || textWrapDialog.IsClosed)
            {
                textWrapDialog = new TextWrappingDialog();
                textWrapDialog.Show();
            }
        }

        public void ShowOpenTypeDialog()
        {
            // No window of its own is opened here; the request goes to the page service, which
            // shows the typography studio page.
            Application.Current.GetService<PageService>().ShowStudioPage<TypographyPage>();
        }

        public void ShowSpellingOptionsDialog()
        {
            if (spellingOptionsDialog == null || spellingOptionsDialog.IsClosed)
            {
                spellingOptionsDialog = new SpellingOptionsDialog();
                spellingOptionsDialog.Show();
            }
            // The find-next command is executed with a null parameter on every call, both on a new
            // window and on one that was already open.
            spellingOptionsDialog.FindNextCommand.Execute(null);
        }

        public void ShowLayerEffectsDialog(DocumentSelection sel, Type t)
        {
            // Use member variables so we can track its position, whether or not its set and preserve between calls.
            if (layerEffectsDialog == null || layerEffectsDialog.IsClosed)
            {
                // The Closing handler copies Left and Top into the fields, so the position
                // survives after this instance is dropped and is handed to the next one.
                layerEffectsDialog = new LayerEffectsDialog(sel);
                layerEffectsDialog.Closing += (sender, e) => {
                    LayerEffecsDialogPosition = new Point(layerEffectsDialog.Left, layerEffectsDialog.Top);
                    LayerEffectsDialogPositionSet = true;
                };
                layerEffectsDialog.Show();

                // The saved position is applied after Show, which moves the window from wherever
                // it first appeared. The first time, when nothing is saved, the window keeps its
                // own placement.
                if (LayerEffectsDialogPositionSet)
                {
                    layerEffectsDialog.Left = LayerEffecsDialogPosition.X;
                    layerEffectsDialog.Top = LayerEffecsDialogPosition.Y;
                }
                // On a new window, the effect type is selected only when there is no selection or
                // the selection is empty. With a non-empty selection, the dialog starts from the
                // state it builds from sel.
                if (t != null && (sel == null || sel.IsEmpty()))
                    layerEffectsDialog.SelectEffect(t);
            }
            else
            {
                // A reused window keeps the selection it was built with; sel is ignored here and
                // only t is applied.
                if (t != null)
                    layerEffectsDialog.SelectEffect(t);

            }
        }

        public void ShowColourChooser(FillContextDataSource source)
        {
            // source is only used when a new chooser is built. A call while a chooser is open
            // ignores the passed source.
            if (colourChooser == null || colourChooser.IsClosed)
            {
                colourChooser = new ColourChooser(source);
                colourChooser.Show();
            }
        }

        public void ShowBlendOptions()
        {
            if (blendOptionsDialog == null || blendOptionsDialog.IsClosed)
            {
                blendOptionsDialog = new BlendOptionsDialog();
                blendOptionsDialog.Show();
            }
        }

        public bool ShowEditTextStyle(EditTextStyleDataSource ds)
        {
            EditTextStyleDialog dialog = new EditTextStyleDialog(ds);

            // ShowDialog blocks until the window closes and returns a bool?. Only an explicit true
            // counts, so closing without a result gives false.
            if (dialog.ShowDialog() == true)
                return true;

            return false;
        }

        public bool ShowImportTextStyles(ImportTextStyleDataSource ds)
        {
            ImportTextStylesDialog dialog = new ImportTextStylesDialog(ds);

            // The import runs only after the user confirms. On cancel this method leaves ds
            // untouched and returns false.
            if (dialog.ShowDialog() == true)
            {
                ds.DoImportTextStyles();
                return true;
            }

            return false;
        }

        public bool ShowImportTableFormats(ImportTableFormatsDataSource ds)
        {
            ImportTableFormatsDialog dialog = new ImportTableFormatsDialog(ds);

            if (dialog.ShowDialog() == true)
                return true;

            return false;
        }

        public void ShowFontManager(FontWrapper wrapper)
        {
            if(fontManagerDataSource == null)
            {
                fontManagerDataSource = new FontManagerDataSource(Application.Current);
            }


            if (fontManager == null || fontManager.IsClosed)
            {
                fontManager = new FontManager(fontManagerDataSource);
                fontManager.Show();
            }

            // The font is selected on both new and reused windows; a null wrapper leaves the
            // current selection as it is.
            if (wrapper != null)
                fontManager.SetSelectedFont(wrapper);
        }

        public void ShowResourceManager(object parameter)
        {
            ResourceManagerDataSource.Category category = ResourceManagerDataSource.Category.AllResources;
            // parameter must be a boxed ToastType, since any other non-null type makes the cast
            // throw. For example, ResourceMapped gives PremiumContent, while null or any other
            // toast type gives AllResources.
            if (parameter != null)
            {
                ToastType toastType = (ToastType)parameter;
                
                if (toastType == ToastType.ResourceMapped)
                {
                    category = ResourceManagerDataSource.Category.PremiumContent;
                }
            }

            // A new window receives the category through a new data source; an open window has the
            // category set on its existing data source, so every call applies the chosen category.
            if (resourceManager == null || resourceManager.IsClosed)
            {
                resourceManager = new ResourceManagerDialog(new ResourceManagerDataSource(Application.Current, category));
                resourceManager.Show();
            }
            else
            {
                ((ResourceManagerDataSource)resourceManager.DataSource).SetCategory(category);
            }
        }

        public bool ShowPresetsManager(PresetsHolder holder)
        {
            // The using block disposes the data source after the dialog has closed. DataSource is
            // set to null just before that, detaching it from the dialog before disposal.
            using (PresetsManagerDataSource ds = new PresetsManagerDataSource(Application.Current))
            {
                PresetsManagerDialog dialog = new PresetsManagerDialog();

                dialog.DataSource = ds;
                // Init runs after the data source is attached to the dialog and before ShowDialog,
                // so the dialog opens with the holder's presets already loaded.
                dialog.DataSource.Init(holder);

                bool result = dialog.ShowDialog() == true;

                dialog.DataSource = null;

                return result;
            }
        }

        public void ShowMasterPlacementDialog()
        {
            if (masterPlacementDialog == null || masterPlacementDialog.IsClosed)
            {
                // When a closed dialog is replaced, its old data source is disposed first. The
                // null-conditional operators skip this on the first call, when there is no dialog,
                // and when DataSource is null.
                masterPlacementDialog?.DataSource?.Dispose();
                masterPlacementDialog = new MasterPlacementDialog(new MasterPlacementDialogDataSource(Application.Current));
                masterPlacementDialog.Show();
            }
            // As with the develop assistant manager, a repeated request brings the open window to
            // the front.
            masterPlacementDialog.Activate();
        }

        public void ShowPreflightProfileManager()
        {
            if (preflightProfileDialog == null || preflightProfileDialog.IsClosed)
            {
                preflightProfileDialog = new PreflightProfileManagerDialog();
                preflightProfileDialog.Show();
            }
        }

        public bool ShowPackageDocumentDialog(PackageDocumentDataSource ds)
        {
            PackageDocumentDialog packageDocumentDialog = new PackageDocumentDialog(ds);

            // Gives true only when ShowDialog returns true; a cancel or a null result gives false.
            return packageDocumentDialog.ShowDialog() == true;
        }

        public void ShowConvertNotesDialog()
        {
            // The data source lives only for this modal call and is disposed once
            // ConvertNotesDialog closes, whatever the outcome.
            using (ConvertNotesDataSource ds = new ConvertNotesDataSource(Application.Current))
            {
                ConvertNotesDialog convertNotesDialog = new ConvertNotesDialog(ds);

                convertNotesDialog.ShowDialog();
            }
        }

        public bool HideShapeDataEntry()
        {
            // The commit step runs before the close. The value returned is CloseSingleton's result
            // alone.
            ShapeDataEntryDialog.CommitSingleton();

            return ShapeDataEntryDialog.CloseSingleton();
        }

        public bool ShowShapeDataEntry(ShapeDataEntryDataSource source)
        {
            // The Show and Hide pairs keep no state in this service; the dialog class's static
            // methods handle the single instance.
            return ShapeDataEntryDialog.ShowSingleton(source);
        }

        public bool HideStrokeWidthToolDataEntry()
        {
            StrokeWidthToolDataEntryDialog.CommitSingleton();

            return StrokeWidthToolDataEntryDialog.CloseSingleton();
        }

        public bool ShowStrokeWidthToolDataEntry(StrokeWidthToolDataEntryDataSource source)
        {
            return StrokeWidthToolDataEntryDialog.ShowSingleton(source);
        }

        public bool HideMoveDataEntry()
        {
            MoveDataEntryDialog.CommitSingleton();

            return MoveDataEntryDialog.CloseSingleton();
        }

        public bool ShowMoveDataEntry(MoveDataEntryDataSource source)
        {
            return MoveDataEntryDialog.ShowSingleton(source);
        }


        public DataMergeDataViewerDataSource ShowDataMergeDataViewer()
        {
            if (dataMergeDataViewer == null || dataMergeDataViewer.IsClosed)
            {
                // A closed viewer is disposed before a new one replaces it. The returned data
                // source comes through an as cast, so it is null if the types do not match.
                dataMergeDataViewer?.Dispose();
                dataMergeDataViewer = new DataMergeDataViewer(new DataMergeDataViewerDataSource(Application.Current));
                dataMergeDataViewer.Show();
            }

            return dataMergeDataViewer.DataSource as DataMergeDataViewerDataSource;
        }

        public DataMergeScriptEditorDataSource ShowDataMergeScriptEditor()
        {
            if (dataMergeScriptEditor == null || dataMergeScriptEditor.IsClosed)
            {
                // Same pattern as the data viewer: a closed editor is disposed and rebuilt, and an
                // open one is returned with its existing data source.
                dataMergeScriptEditor?.Dispose();
                dataMergeScriptEditor = new DataMergeScriptEditor(new DataMergeScriptEditorDataSource(Application.Current));
                dataMergeScriptEditor.Show();
            }

            return dataMergeScriptEditor.DataSource as DataMergeScriptEditorDataSource;
        }

        public bool ShowGeneratedImagePanel()
        {
            // These panels manage their own single instance, and the bool from ShowSingleton is
            // passed straight through.
            return GeneratedImagePanel.ShowSingleton();
        }

        public bool ShowToneBlendPanel()
        {
            return ToneBlendPanel.ShowSingleton();
        }

        public bool ShowProUpgradePanel(Velmelia.Interop.Persona.Services.CloudServicesHelpers.WelvilorAccountUpgradeContext context)
        {
            WelvilorProUpgradeDialog dialog = new WelvilorProUpgradeDialog(context);

            // The modal dialog's result is not read, so this returns true however the dialog was
            // closed.
            dialog.ShowDialog();
            return true;
        }
    }
}
