namespace Velmelia.Affinity.Resources {
    using System;
    
    
    public partial class StringTable {

        /// <summary>
        ///   Looks up a localized string similar to Bright.
        /// </summary>
        public static string BloomTool_Method_Bright {
            get {
                return ResourceManager.GetString("BloomTool_Method_Bright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contrast.
        /// </summary>
        public static string BloomTool_Method_Contrast {
            get {
                return ResourceManager.GetString("BloomTool_Method_Contrast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Midtone Blend.
        /// </summary>
        public static string BloomTool_MidtoneBlend {
            get {
                return ResourceManager.GetString("BloomTool_MidtoneBlend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shadow Blend.
        /// </summary>
        public static string BloomTool_ShadowBlend {
            get {
                return ResourceManager.GetString("BloomTool_ShadowBlend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strong.
        /// </summary>
        public static string BloomTool_Strong {
            get {
                return ResourceManager.GetString("BloomTool_Strong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blue.
        /// </summary>
        public static string BlueChannelName {
            get {
                return ResourceManager.GetString("BlueChannelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blues.
        /// </summary>
        public static string BluesChannelName {
            get {
                return ResourceManager.GetString("BluesChannelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repeat.
        /// </summary>
        public static string BodyStrategy_RepeatLabel {
            get {
                return ResourceManager.GetString("BodyStrategy_RepeatLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The work page will be split into a fixed number of 3x1 cell portrait pages. Adding items to the page will expand the body area, and will repeat as many times as required.
        /// </summary>
        public static string BodyStrategy_RepeatToolTip {
            get {
                return ResourceManager.GetString("BodyStrategy_RepeatToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stretch.
        /// </summary>
        public static string BodyStrategy_StretchLabel {
            get {
                return ResourceManager.GetString("BodyStrategy_StretchLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The work page will have a fixed size of 3x1 cells. Adding items to the page will shrink the body area, but may overlap the header and footer areas if the page becomes full.
        /// </summary>
        public static string BodyStrategy_StretchToolTip {
            get {
                return ResourceManager.GetString("BodyStrategy_StretchToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add current document to book as a new chapter.
        /// </summary>
        public static string BookAddChapterTooltip {
            get {
                return ResourceManager.GetString("BookAddChapterTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update this chapter by including any artboards added to the chapter file, and removing any artboards deleted from it.
        /// </summary>
        public static string BookChapterSyncTooltip {
            get {
                return ResourceManager.GetString("BookChapterSyncTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set this chapter as the key chapter, used as the default when creating new books with the Book tool..
        /// </summary>
        public static string BookKeyChapterTooltip {
            get {
                return ResourceManager.GetString("BookKeyChapterTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add chapter or stray page content to the book by opening the relevant file, then press the Add Chapter button.
        /// </summary>
        public static string BookNoChaptersPrompt {
            get {
                return ResourceManager.GetString("BookNoChaptersPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Open or New Book from the context menu.
        /// </summary>
        public static string BookNoneOpenPrompt {
            get {
                return ResourceManager.GetString("BookNoneOpenPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove this chapter from the book. This does not delete the chapter store file.
        /// </summary>
        public static string BookRemoveChapterTooltip {
            get {
                return ResourceManager.GetString("BookRemoveChapterTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Open Chapter....
        /// </summary>
        public static string BooksPageContextMenu_AddChapter {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_AddChapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All numbers.
        /// </summary>
        public static string BooksPageContextMenu_AllNumbers {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_AllNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Close Book.
        /// </summary>
        public static string BooksPageContextMenu_CloseBook {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_CloseBook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close Open Chapters....
        /// </summary>
        public static string BooksPageContextMenu_CloseOpenChapters {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_CloseOpenChapters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cross references.
        /// </summary>
        public static string BooksPageContextMenu_CrossReferences {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_CrossReferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End_notes.
        /// </summary>
        public static string BooksPageContextMenu_Endnotes {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_Endnotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Export.
        /// </summary>
        public static string BooksPageContextMenu_Export {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialise Master Page Sync....
        /// </summary>
        public static string BooksPageContextMenu_InitialiseMasterMigration {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_InitialiseMasterMigration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prepare book for v2 master page synchronisation without overwriting locked master pages..
        /// </summary>
        public static string BooksPageContextMenu_InitialiseMasterMigrationTooltip {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_InitialiseMasterMigrationTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert end_notes.
        /// </summary>
        public static string BooksPageContextMenu_InsertEndnotes {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_InsertEndnotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List numbers.
        /// </summary>
        public static string BooksPageContextMenu_ListNumbers {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_ListNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to M_erge Stray Pages.
        /// </summary>
        public static string BooksPageContextMenu_MergeStrays {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_MergeStrays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N_ew Book.
        /// </summary>
        public static string BooksPageContextMenu_NewBook {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_NewBook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note numbers.
        /// </summary>
        public static string BooksPageContextMenu_NoteNumbers {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_NoteNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Open.
        /// </summary>
        public static string BooksPageContextMenu_Open {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Open Book....
        /// </summary>
        public static string BooksPageContextMenu_OpenBook {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_OpenBook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Open Chapter.
        /// </summary>
        public static string BooksPageContextMenu_OpenChapter {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_OpenChapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pac_kage.
        /// </summary>
        public static string BooksPageContextMenu_Package {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_Package", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pad Stray Pages....
        /// </summary>
        public static string BooksPageContextMenu_PadStrays {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_PadStrays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page number options.
        /// </summary>
        public static string BooksPageContextMenu_PageNumberOptions {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_PageNumberOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page numbers.
        /// </summary>
        public static string BooksPageContextMenu_PageNumbers {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_PageNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Preflight Book.
        /// </summary>
        public static string BooksPageContextMenu_Preflight {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_Preflight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Print.
        /// </summary>
        public static string BooksPageContextMenu_Print {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_Print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Remove.
        /// </summary>
        public static string BooksPageContextMenu_Remove {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Chapter.
        /// </summary>
        public static string BooksPageContextMenu_RemoveChapter {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_RemoveChapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rep_lace Chapter....
        /// </summary>
        public static string BooksPageContextMenu_ReplaceChapter {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_ReplaceChapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Book.
        /// </summary>
        public static string BooksPageContextMenu_SaveBook {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_SaveBook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Book As....
        /// </summary>
        public static string BooksPageContextMenu_SaveBookAs {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_SaveBookAs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Open Chapters....
        /// </summary>
        public static string BooksPageContextMenu_SaveOpenChapters {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_SaveOpenChapters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Key Chapter.
        /// </summary>
        public static string BooksPageContextMenu_SetKeyChapter {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_SetKeyChapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show in Explorer....
        /// </summary>
        public static string BooksPageContextMenu_ShowInExplorer {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_ShowInExplorer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Stray Pages.
        /// </summary>
        public static string BooksPageContextMenu_StrayPages {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_StrayPages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S_ynchronise.
        /// </summary>
        public static string BooksPageContextMenu_Synchronise {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_Synchronise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S_ynchronize.
        /// </summary>
        public static string BooksPageContextMenu_Synchronize {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_Synchronize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronise Settings....
        /// </summary>
        public static string BooksPageContextMenu_SynchronizeSettings {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_SynchronizeSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update cross references.
        /// </summary>
        public static string BooksPageContextMenu_UpdateCrossReferences {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_UpdateCrossReferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update cross references before output.
        /// </summary>
        public static string BooksPageContextMenu_UpdateCrossReferencesBeforeOutput {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_UpdateCrossReferencesBeforeOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update end_notes.
        /// </summary>
        public static string BooksPageContextMenu_UpdateEndnotes {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_UpdateEndnotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update end_notes before output.
        /// </summary>
        public static string BooksPageContextMenu_UpdateEndnotesBeforeOutput {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_UpdateEndnotesBeforeOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update indices before output.
        /// </summary>
        public static string BooksPageContextMenu_UpdateIndexBeforeOutput {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_UpdateIndexBeforeOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update numbers.
        /// </summary>
        public static string BooksPageContextMenu_UpdateNumbers {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_UpdateNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update numbers before output.
        /// </summary>
        public static string BooksPageContextMenu_UpdateNumbersBeforeOutput {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_UpdateNumbersBeforeOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update page numbers automatically.
        /// </summary>
        public static string BooksPageContextMenu_UpdatePageNumbersAutomatically {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_UpdatePageNumbersAutomatically", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update indices before output.
        /// </summary>
        public static string BooksPageContextMenu_UpdateTocsBeforeOutput {
            get {
                return ResourceManager.GetString("BooksPageContextMenu_UpdateTocsBeforeOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Books.
        /// </summary>
        public static string BooksPageShortTitle {
            get {
                return ResourceManager.GetString("BooksPageShortTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Books.
        /// </summary>
        public static string BooksPageTitle {
            get {
                return ResourceManager.GetString("BooksPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update numbers.
        /// </summary>
        public static string BooksPageUpdateNumbersButton {
            get {
                return ResourceManager.GetString("BooksPageUpdateNumbersButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update all X-refs, end_notes, TOCs, indexes and page numbers in all chapters. Necessary to make them visible in the preview panes of the stores.
        /// </summary>
        public static string BookUpdateAllNumbersTooltip {
            get {
                return ResourceManager.GetString("BookUpdateAllNumbersTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (All).
        /// </summary>
        public static string BrandKit_All_Label {
            get {
                return ResourceManager.GetString("BrandKit_All_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (None).
        /// </summary>
        public static string BrandKit_None_Label {
            get {
                return ResourceManager.GetString("BrandKit_None_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do.
        /// </summary>
        public static string BrandKitPage_Do_Label {
            get {
                return ResourceManager.GetString("BrandKitPage_Do_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t.
        /// </summary>
        public static string BrandKitPage_Dont_Label {
            get {
                return ResourceManager.GetString("BrandKitPage_Dont_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drag and drop vector content directly from your artwork into the categories below to add examples to your brand kit.
        /// </summary>
        public static string BrandKitPage_DragInstructions_Label {
            get {
                return ResourceManager.GetString("BrandKitPage_DragInstructions_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically &quot;open up&quot; simple vector shapes into their whole points..
        /// </summary>
        public static string BrandKitPage_ExpandVectorLayers {
            get {
                return ResourceManager.GetString("BrandKitPage_ExpandVectorLayers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fonts.
        /// </summary>
        public static string BrandKitPage_Fonts_Label {
            get {
                return ResourceManager.GetString("BrandKitPage_Fonts_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guidelines.
        /// </summary>
        public static string BrandKitPage_Guidelines_Label {
            get {
                return ResourceManager.GetString("BrandKitPage_Guidelines_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage your brand kit.
        /// </summary>
        public static string BrandKitPage_ManageButtonToolTip {
            get {
                return ResourceManager.GetString("BrandKitPage_ManageButtonToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Angle:.
        /// </summary>
        public static string BrushController_AngleLabel {
            get {
                return ResourceManager.GetString("BrushController_AngleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Angle to the angle of the stroke (or alternatively, to your pen&apos;s twist/rotation, if supported)..
        /// </summary>
        public static string BrushController_AngleToolTip {
            get {
                return ResourceManager.GetString("BrushController_AngleToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cyclic Pressure:.
        /// </summary>
        public static string BrushController_CyclicLabel {
            get {
                return ResourceManager.GetString("BrushController_CyclicLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Cyclic Pressure to one cycle of an abstract pressure signal, from zero to one and back to zero, while drawing (or the pen tip is down)..
        /// </summary>
        public static string BrushController_CyclicToolTip {
            get {
                return ResourceManager.GetString("BrushController_CyclicToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direction:.
        /// </summary>
        public static string BrushController_DirectionLabel {
            get {
                return ResourceManager.GetString("BrushController_DirectionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Direction to the direction of the stroke (alternatively, to the rotation of your input device, if supported)..
        /// </summary>
        public static string BrushController_DirectionToolTip {
            get {
                return ResourceManager.GetString("BrushController_DirectionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance:.
        /// </summary>
        public static string BrushController_DistanceLabel {
            get {
                return ResourceManager.GetString("BrushController_DistanceLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map distance to the distance traveled over distinct strokes, so that consecutive strokes end up with different random values..
        /// </summary>
        public static string BrushController_DistanceToolTip {
            get {
                return ResourceManager.GetString("BrushController_DistanceToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None:.
        /// </summary>
        public static string BrushController_NoneLabel {
            get {
                return ResourceManager.GetString("BrushController_NoneLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prevent the associated control from changing while drawing..
        /// </summary>
        public static string BrushController_NoneToolTip {
            get {
                return ResourceManager.GetString("BrushController_NoneToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pressure:.
        /// </summary>
        public static string BrushController_PressureLabel {
            get {
                return ResourceManager.GetString("BrushController_PressureLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Pressure to how hard the pen is being pressed into the tablet (or alternatively to the left and right click buttons of a mouse)..
        /// </summary>
        public static string BrushController_PressureToolTip {
            get {
                return ResourceManager.GetString("BrushController_PressureToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Random Pressure:.
        /// </summary>
        public static string BrushController_RandomLabel {
            get {
                return ResourceManager.GetString("BrushController_RandomLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Random Pressure to a current random number, to introduce random variations..
        /// </summary>
        public static string BrushController_RandomToolTip {
            get {
                return ResourceManager.GetString("BrushController_RandomToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation:.
        /// </summary>
        public static string BrushController_RotationLabel {
            get {
                return ResourceManager.GetString("BrushController_RotationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Rotation to the angle if your pen&apos;s barrel rotation. Used for rotating non-symmetric brushes (e.g. calligraphic pens). Mouse and tablet support depends on your hardware..
        /// </summary>
        public static string BrushController_RotationToolTip {
            get {
                return ResourceManager.GetString("BrushController_RotationToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tilt:.
        /// </summary>
        public static string BrushController_TiltLabel {
            get {
                return ResourceManager.GetString("BrushController_TiltLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Tilt to how much the pen is tilted from perpendicular to the drawing surface..
        /// </summary>
        public static string BrushController_TiltToolTip {
            get {
                return ResourceManager.GetString("BrushController_TiltToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Velocity (Inverse):.
        /// </summary>
        public static string BrushController_VelocityInverseLabel {
            get {
                return ResourceManager.GetString("BrushController_VelocityInverseLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Velocity (Inverse) to the drawing speed, with 0 being the fastest and 1 the slowest..
        /// </summary>
        public static string BrushController_VelocityInverseToolTip {
            get {
                return ResourceManager.GetString("BrushController_VelocityInverseToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Velocity:.
        /// </summary>
        public static string BrushController_VelocityLabel {
            get {
                return ResourceManager.GetString("BrushController_VelocityLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Velocity to the drawing speed, with 0 being the slowest and 1 the fastest..
        /// </summary>
        public static string BrushController_VelocityToolTip {
            get {
                return ResourceManager.GetString("BrushController_VelocityToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wheel:.
        /// </summary>
        public static string BrushController_WheelLabel {
            get {
                return ResourceManager.GetString("BrushController_WheelLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map Wheel to the value of the pen tablet&apos;s Wheel control, if there is one..
        /// </summary>
        public static string BrushController_WheelToolTip {
            get {
                return ResourceManager.GetString("BrushController_WheelToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accumulation:.
        /// </summary>
        public static string BrushEditor_AccumulationJitterLabel {
            get {
                return ResourceManager.GetString("BrushEditor_AccumulationJitterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accumulation:.
        /// </summary>
        public static string BrushEditor_AccumulationLabel {
            get {
                return ResourceManager.GetString("BrushEditor_AccumulationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        public static string BrushEditor_AddButtonLabel {
            get {
                return ResourceManager.GetString("BrushEditor_AddButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Intensity.
        /// </summary>
        public static string BrushEditor_AddIntensityLabel {
            get {
                return ResourceManager.GetString("BrushEditor_AddIntensityLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Round.
        /// </summary>
        public static string BrushEditor_AddRoundLabel {
            get {
                return ResourceManager.GetString("BrushEditor_AddRoundLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associated Tool:.
        /// </summary>
        public static string BrushEditor_AssociatedToolLabel {
            get {
                return ResourceManager.GetString("BrushEditor_AssociatedToolLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Texture:.
        /// </summary>
        public static string BrushEditor_BaseTextureLabel {
            get {
                return ResourceManager.GetString("BrushEditor_BaseTextureLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blending.
        /// </summary>
        public static string BrushEditor_BlendingLabel {
            get {
                return ResourceManager.GetString("BrushEditor_BlendingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blend Mode:.
        /// </summary>
        public static string BrushEditor_BlendModeLabel {
            get {
                return ResourceManager.GetString("BrushEditor_BlendModeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body:.
        /// </summary>
        public static string BrushEditor_BodyLabel {
            get {
                return ResourceManager.GetString("BrushEditor_BodyLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brush Nozzles:.
        /// </summary>
        public static string BrushEditor_BrushNozzlesLabel {
            get {
                return ResourceManager.GetString("BrushEditor_BrushNozzlesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brush Width:.
        /// </summary>
        public static string BrushEditor_BrushWidthLabel {
            get {
                return ResourceManager.GetString("BrushEditor_BrushWidthLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string BrushEditor_CloseButton {
            get {
                return ResourceManager.GetString("BrushEditor_CloseButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bottom:.
        /// </summary>
        public static string BrushEditor_CornersLabel {
            get {
                return ResourceManager.GetString("BrushEditor_CornersLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Settings.
        /// </summary>
        public static string BrushEditor_CurrentSettings {
            get {
                return ResourceManager.GetString("BrushEditor_CurrentSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Defaults.
        /// </summary>
        public static string BrushEditor_DocumentDefaults {
            get {
                return ResourceManager.GetString("BrushEditor_DocumentDefaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drawing:.
        /// </summary>
        public static string BrushEditor_DrawingLabel {
            get {
                return ResourceManager.GetString("BrushEditor_DrawingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dynamic.
        /// </summary>
        public static string BrushEditor_DynamicTabLabel {
            get {
                return ResourceManager.GetString("BrushEditor_DynamicTabLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose how the brush reacts when painting..
        /// </summary>
        public static string BrushEditor_DynamicTabToolTip {
            get {
                return ResourceManager.GetString("BrushEditor_DynamicTabToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string BrushEditor_EditLabel {
            get {
                return ResourceManager.GetString("BrushEditor_EditLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variance:.
        /// </summary>
        public static string BrushEditor_FlowJitterLabel {
            get {
                return ResourceManager.GetString("BrushEditor_FlowJitterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flow:.
        /// </summary>
        public static string BrushEditor_FlowLabel {
            get {
                return ResourceManager.GetString("BrushEditor_FlowLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        public static string BrushEditor_GeneralTabLabel {
            get {
                return ResourceManager.GetString("BrushEditor_GeneralTabLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shape the brush differently based on pen pressure..
        /// </summary>
        public static string BrushEditor_GeneralTabToolTip {
            get {
                return ResourceManager.GetString("BrushEditor_GeneralTabToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variance:.
        /// </summary>
        public static string BrushEditor_HardnessJitterLabel {
            get {
                return ResourceManager.GetString("BrushEditor_HardnessJitterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardness:.
        /// </summary>
        public static string BrushEditor_HardnessLabel {
            get {
                return ResourceManager.GetString("BrushEditor_HardnessLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Head Offset:.
        /// </summary>
        public static string BrushEditor_HeadOffsetLabel {
            get {
                return ResourceManager.GetString("BrushEditor_HeadOffsetLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variance:.
        /// </summary>
        public static string BrushEditor_HueJitterLabel {
            get {
                return ResourceManager.GetString("BrushEditor_HueJitterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interpolate.
        /// </summary>
        public static string BrushEditor_Interpolate {
            get {
                return ResourceManager.GetString("BrushEditor_Interpolate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invert.
        /// </summary>
        public static string BrushEditor_InvertBaseTextureButtonLabel {
            get {
                return ResourceManager.GetString("BrushEditor_InvertBaseTextureButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variance:.
        /// </summary>
        public static string BrushEditor_LuminanceJitterLabel {
            get {
                return ResourceManager.GetString("BrushEditor_LuminanceJitterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode:.
        /// </summary>
        public static string BrushEditor_ModeLabel {
            get {
                return ResourceManager.GetString("BrushEditor_ModeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name:.
        /// </summary>
        public static string BrushEditor_NameLabel {
            get {
                return ResourceManager.GetString("BrushEditor_NameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;none&gt;.
        /// </summary>
        public static string BrushEditor_NoAssociatedTool {
            get {
                return ResourceManager.GetString("BrushEditor_NoAssociatedTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opacity:.
        /// </summary>
        public static string BrushEditor_OpacityLabel {
            get {
                return ResourceManager.GetString("BrushEditor_OpacityLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variance:.
        /// </summary>
        public static string BrushEditor_OpacityVarianceLabel {
            get {
                return ResourceManager.GetString("BrushEditor_OpacityVarianceLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        public static string BrushEditor_RemoveBaseTextureButtonLabel {
            get {
                return ResourceManager.GetString("BrushEditor_RemoveBaseTextureButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        public static string BrushEditor_RemoveButtonLabel {
            get {
                return ResourceManager.GetString("BrushEditor_RemoveButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Intensity.
        /// </summary>
        public static string BrushEditor_RemoveLabel {
            get {
                return ResourceManager.GetString("BrushEditor_RemoveLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset.
        /// </summary>
        public static string BrushEditor_ResetButton {
            get {
                return ResourceManager.GetString("BrushEditor_ResetButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variance:.
        /// </summary>
        public static string BrushEditor_RotationJitterLabel {
            get {
                return ResourceManager.GetString("BrushEditor_RotationJitterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation:.
        /// </summary>
        public static string BrushEditor_RotationLabel {
            get {
                return ResourceManager.GetString("BrushEditor_RotationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variance:.
        /// </summary>
        public static string BrushEditor_SaturationJitterLabel {
            get {
                return ResourceManager.GetString("BrushEditor_SaturationJitterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save As....
        /// </summary>
        public static string BrushEditor_SaveAsButton {
            get {
                return ResourceManager.GetString("BrushEditor_SaveAsButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale:.
        /// </summary>
        public static string BrushEditor_ScaleLabel {
            get {
                return ResourceManager.GetString("BrushEditor_ScaleLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scatter X:.
        /// </summary>
        public static string BrushEditor_ScatterXLabel {
            get {
                return ResourceManager.GetString("BrushEditor_ScatterXLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scatter Y:.
        /// </summary>
        public static string BrushEditor_ScatterYLabel {
            get {
                return ResourceManager.GetString("BrushEditor_ScatterYLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection.
        /// </summary>
        public static string BrushEditor_Selection {
            get {
                return ResourceManager.GetString("BrushEditor_Selection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set.
        /// </summary>
        public static string BrushEditor_SetBaseTextureButtonLabel {
            get {
                return ResourceManager.GetString("BrushEditor_SetBaseTextureButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variance:.
        /// </summary>
        public static string BrushEditor_ShapeJitterLabel {
            get {
                return ResourceManager.GetString("BrushEditor_ShapeJitterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shape:.
        /// </summary>
        public static string BrushEditor_ShapeLabel {
            get {
                return ResourceManager.GetString("BrushEditor_ShapeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variance:.
        /// </summary>
        public static string BrushEditor_SizeJitterLabel {
            get {
                return ResourceManager.GetString("BrushEditor_SizeJitterLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Size:.
        /// </summary>
        public static string BrushEditor_SizeLabel {
            get {
                return ResourceManager.GetString("BrushEditor_SizeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variance:.
        /// </summary>
        public static string BrushEditor_SizeVarianceLabel {
            get {
                return ResourceManager.GetString("BrushEditor_SizeVarianceLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spacing:.
        /// </summary>
        public static string BrushEditor_SpacingLabel {
            get {
                return ResourceManager.GetString("BrushEditor_SpacingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stroke.
        /// </summary>
        public static string BrushEditor_StrokeTabLabel {
            get {
                return ResourceManager.GetString("BrushEditor_StrokeTabLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change brush body and tip settings..
        /// </summary>
        public static string BrushEditor_StrokeTabToolTip {
            get {
                return ResourceManager.GetString("BrushEditor_StrokeTabToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub-Brushes:.
        /// </summary>
        public static string BrushEditor_SubBrushesLabel {
            get {
                return ResourceManager.GetString("BrushEditor_SubBrushesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub-Brushes.
        /// </summary>
        public static string BrushEditor_SubBrushesTabLabel {
            get {
                return ResourceManager.GetString("BrushEditor_SubBrushesTabLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define how the brush mixes with sub-brush presets..
        /// </summary>
        public static string BrushEditor_SubBrushesTabToolTip {
            get {
                return ResourceManager.GetString("BrushEditor_SubBrushesTabToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync Size.
        /// </summary>
        public static string BrushEditor_SyncSizeLabel {
            get {
                return ResourceManager.GetString("BrushEditor_SyncSizeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync Spacing.
        /// </summary>
        public static string BrushEditor_SyncSpacingLabel {
            get {
                return ResourceManager.GetString("BrushEditor_SyncSpacingLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tail Offset:.
        /// </summary>
        public static string BrushEditor_TailOffsetLabel {
            get {
                return ResourceManager.GetString("BrushEditor_TailOffsetLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Texture.
        /// </summary>
        public static string BrushEditor_TextureTabLabel {
            get {
                return ResourceManager.GetString("BrushEditor_TextureTabLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add a texture over the brush shape..
        /// </summary>
        public static string BrushEditor_TextureTabToolTip {
            get {
                return ResourceManager.GetString("BrushEditor_TextureTabToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brush Editor.
        /// </summary>
        public static string BrushEditor_Title {
            get {
                return ResourceManager.GetString("BrushEditor_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brush Editor (editing brush {0}).
        /// </summary>
        public static string BrushEditor_TitleWithBrush {
            get {
                return ResourceManager.GetString("BrushEditor_TitleWithBrush", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brush Editor (editing sub-brush {0}).
        /// </summary>
        public static string BrushEditor_TitleWithSubBrush {
            get {
                return ResourceManager.GetString("BrushEditor_TitleWithSubBrush", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom:.
        /// </summary>
        public static string BrushEditor_WetEdgesCustomLabel {
            get {
                return ResourceManager.GetString("BrushEditor_WetEdgesCustomLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wet Edges:.
        /// </summary>
        public static string BrushEditor_WetEdgesLabel {
            get {
                return ResourceManager.GetString("BrushEditor_WetEdgesLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wet Edges Off.
        /// </summary>
        public static string BrushEditor_WetEdgesOffLabel {
            get {
                return ResourceManager.GetString("BrushEditor_WetEdgesOffLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wet edges will be forced off for this brush..
        /// </summary>
        public static string BrushEditor_WetEdgesOffToolTip {
            get {
                return ResourceManager.GetString("BrushEditor_WetEdgesOffToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wet Edges On.
        /// </summary>
        public static string BrushEditor_WetEdgesOnLabel {
            get {
                return ResourceManager.GetString("BrushEditor_WetEdgesOnLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wet edges will be forced on for this brush..
        /// </summary>
        public static string BrushEditor_WetEdgesOnToolTip {
            get {
                return ResourceManager.GetString("BrushEditor_WetEdgesOnToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wet Edges Unset.
        /// </summary>
        public static string BrushEditor_WetEdgesUnsetLabel {
            get {
                return ResourceManager.GetString("BrushEditor_WetEdgesUnsetLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wet edges use the user settings.
        /// </summary>
        public static string BrushEditor_WetEdgesUnsetToolTip {
            get {
                return ResourceManager.GetString("BrushEditor_WetEdgesUnsetToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brush.
        /// </summary>
        public static string BrushesPageShortTitle {
            get {
                return ResourceManager.GetString("BrushesPageShortTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brushes.
        /// </summary>
        public static string BrushesPageTitle {
            get {
                return ResourceManager.GetString("BrushesPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brush Overlay Set.
        /// </summary>
        public static string BrushOverlaySetName {
            get {
                return ResourceManager.GetString("BrushOverlaySetName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto-Scroll.
        /// </summary>
        public static string BrushPage_ContextMenu_AutoScroll {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_AutoScroll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto-Switch Category.
        /// </summary>
        public static string BrushPage_ContextMenu_AutoSwitchCategory {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_AutoSwitchCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy to Category.
        /// </summary>
        public static string BrushPage_ContextMenu_CopyTo {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_CopyTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Category....
        /// </summary>
        public static string BrushPage_ContextMenu_CreateCategory {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_CreateCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Brush....
        /// </summary>
        public static string BrushPage_ContextMenu_DeleteBrush {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_DeleteBrush", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Category....
        /// </summary>
        public static string BrushPage_ContextMenu_DeleteCategory {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_DeleteCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate.
        /// </summary>
        public static string BrushPage_ContextMenu_DuplicateBrush {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_DuplicateBrush", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Category....
        /// </summary>
        public static string BrushPage_ContextMenu_DuplicateCategory {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_DuplicateCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit....
        /// </summary>
        public static string BrushPage_ContextMenu_EditBrush {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_EditBrush", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Associated Tools.
        /// </summary>
        public static string BrushPage_ContextMenu_EnableAssociatedTools {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_EnableAssociatedTools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Brush Category....
        /// </summary>
        public static string BrushPage_ContextMenu_ExportBrushes {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_ExportBrushes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Brush Category....
        /// </summary>
        public static string BrushPage_ContextMenu_ImportBrushes {
            get {
                return ResourceManager.GetString("BrushPage_ContextMenu_ImportBrushes", resourceCulture);
            }
        }
    }
}
