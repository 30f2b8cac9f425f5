using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// Finds, shows and hides the pages of the studio. A page is known by its identifier (the
    /// &lt;Class&gt;PageId constant of this service, or the constant of PageIds, named like the
    /// page's class, a control of Velmelia.Affinity.UI.Studio or one of its sub-namespaces) and
    /// stands in the window profile of the current studio as a StudioPage of that identifier.
    /// </summary>
    public class PageService : IPageService
    {
        private const string PageNamespace = "Velmelia.Affinity.UI.Studio.";

        // The identifiers that the workspaces' studio pages are made with, from PageIds.
        public const uint AdjustmentPageId = PageIds.AdjustmentsPage;
        public const uint AnchorsPageId = PageIds.AnchorPage;
        public const uint AppearancePageId = PageIds.AppearancePage;
        public const uint AssetsPageId = PageIds.AssetsPage;
        public const uint AstroStackFilesPageId = PageIds.AstroStackFilesPage;
        public const uint AstroStackOptionsPageId = PageIds.AstroStackOptionsPage;
        public const uint AstroStackPreviewPageId = PageIds.AstroStackPreviewPage;
        public const uint AstroStackRAWOptionsPageId = PageIds.AstroStackRAWOptionsPage;
        public const uint AstroStackResultsPageId = PageIds.AstroStackResultsPage;
        public const uint AutoFocusPageId = PageIds.AutoFocusPage;
        public const uint BatchPageId = PageIds.BatchPage;
        public const uint BooksPageId = PageIds.BooksPage;
        public const uint BrushPageId = PageIds.BrushPage;
        public const uint ChannelsPageId = PageIds.ChannelsPage;
        public const uint CharacterPageId = PageIds.CharacterPage;
        public const uint CloneBrushSourcesPageId = PageIds.CloneBrushSourcesPage;
        public const uint ColourPageId = PageIds.ColourPage;
        public const uint ConstraintsPageId = PageIds.TransformConstraintsPage;
        public const uint CrossReferencePageId = PageIds.CrossReferencesPage;
        public const uint DataMergePageId = PageIds.DataMergePage;
        public const uint DevelopBasicPageId = PageIds.DevelopBasicPage;
        public const uint DevelopDetailsPageId = PageIds.DevelopDetailsPage;
        public const uint DevelopLensPageId = PageIds.DevelopLensPage;
        public const uint DevelopOverlaysPageId = PageIds.DevelopOverlaysPage;
        public const uint DevelopPresetsPageId = PageIds.DevelopPresetsPage;
        public const uint DevelopSnapshotsPageId = PageIds.DevelopSnapshotsPage;
        public const uint DevelopTonesPageId = PageIds.DevelopTonesPage;
        public const uint EPUBPageId = PageIds.EPUBPage;
        public const uint EffectsPageId = PageIds.EffectsPage;
        public const uint ExifPageId = PageIds.MetadataPage;
        public const uint ExportItemsPageId = PageIds.ExportItemsPage;
        public const uint ExportLayerPageId = PageIds.ExportLayerPage;
        public const uint ExportOptionsPageId = PageIds.ExportOptionsPage;
        public const uint ExportPropertyPageId = PageIds.ExportPropertyPage;
        public const uint FieldsPageId = PageIds.FieldsPage;
        public const uint FindAndReplacePageId = PageIds.FindAndReplacePage;
        public const uint GlyphsPageId = PageIds.GlyphsPage;
        public const uint GpuPageId = PageIds.GpuPage;
        public const uint HistogramPageId = PageIds.HistogramPage;
        public const uint HistoryPageId = PageIds.HistoryPage;
        public const uint HyperlinkPageId = PageIds.HyperlinkPage;
        public const uint IndexPageId = PageIds.IndexPage;
        public const uint InfoPageId = PageIds.InfoPage;
        public const uint LayerPageId = PageIds.LayerPage;
        public const uint LayerStatePageId = PageIds.LayerStatePage;
        public const uint LibraryPageId = PageIds.LibraryPage;
        public const uint LineStylePageId = PageIds.LineStylePage;
        public const uint LinksPageId = PageIds.LinksPage;
        public const uint LiquifyBrushPageId = PageIds.LiquifyBrushPage;
        public const uint LiquifyMaskPageId = PageIds.LiquifyMaskPage;
        public const uint LiquifyMeshPageId = PageIds.LiquifyMeshPage;
        public const uint MacroPageId = PageIds.MacroPage;
        public const uint NavigatorPageId = PageIds.NavigatorPage;
        public const uint NotesPageId = PageIds.NotesPage;
        public const uint PagesPageId = PageIds.PagesPage;
        public const uint ParagraphPageId = PageIds.ParagraphPage;
        public const uint PinToStoryPageId = PageIds.PinningPage;
        public const uint PlaceToolSourcesPageId = PageIds.PlaceImageSourcesPage;
        public const uint PlanesPageId = PageIds.PlanesPage;
        public const uint PreflightPageId = PageIds.PreflightPage;
        public const uint Preview32BitPageId = PageIds.Preview32BitPage;
        public const uint QuickAdjustmentsPageId = PageIds.QuickAdjustmentsPage;
        public const uint QuickExportPageId = PageIds.QuickExportPage;
        public const uint ReadingOrderPageId = PageIds.ReadingOrderPage;
        public const uint ScopePageId = PageIds.ScopePage;
        public const uint ScriptEditorPageId = PageIds.ScriptEditorPage;
        public const uint ScriptsLibraryPageId = PageIds.ScriptsLibraryPage;
        public const uint SnapshotsPageId = PageIds.SnapshotsPage;
        public const uint StockPageId = PageIds.StockPage;
        public const uint StrokePageId = PageIds.StrokePage;
        public const uint StylePageId = PageIds.StylesPage;
        public const uint SwatchPageId = PageIds.SwatchPage;
        public const uint SymbolsPageId = PageIds.SymbolsPage;
        public const uint TableFormatPageId = PageIds.TableFormatsPage;
        public const uint TablePageId = PageIds.TablePage;
        public const uint TagsPageId = PageIds.TagsPage;
        public const uint TextFramePageId = PageIds.TextFramePage;
        public const uint TextStylesPageId = PageIds.TextStylesPage;
        public const uint TocPageId = PageIds.TocPage;
        public const uint ToneMapOverlaysPageId = PageIds.ToningOverlaysPage;
        public const uint ToneMapPageId = PageIds.ToningBasicPage;
        public const uint ToneMapPresetsPageId = PageIds.ToningPresetsPage;
        public const uint TransformPageId = PageIds.TransformPage;
        public const uint TypographyPageId = PageIds.TypographyPage;

        private Dictionary<string, uint> m_idsByName;
        private Dictionary<string, Type> m_pageTypes;

        /// <summary>
        /// The identifiers by page name: the name of each constant of PageIds, and the page class
        /// that each &lt;Class&gt;PageId constant of this service names.
        /// </summary>
        private Dictionary<string, uint> IdsByName
        {
            get
            {
                if (m_idsByName == null)
                {
                    m_idsByName = new Dictionary<string, uint>();
                    AddNames(typeof(PageIds), "");
                    AddNames(typeof(PageService), "Id");
                }
                return m_idsByName;
            }
        }

        private void AddNames(Type constants, string suffix)
        {
            foreach (FieldInfo constant in constants.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (constant.IsLiteral && constant.FieldType == typeof(uint) && constant.Name.EndsWith("Page" + suffix))
                {
                    m_idsByName[constant.Name.Substring(0, constant.Name.Length - suffix.Length)] = (uint)constant.GetRawConstantValue();
                }
            }
        }

        /// <summary>
        /// The classes of Velmelia.Affinity.UI.Studio and its sub-namespaces, by name.
        /// </summary>
        private Dictionary<string, Type> PageTypes
        {
            get
            {
                if (m_pageTypes == null)
                {
                    m_pageTypes = new Dictionary<string, Type>();
                    foreach (Type type in typeof(PageService).Assembly.GetTypes())
                    {
                        if (type.Namespace != null && (type.Namespace + ".").StartsWith(PageNamespace))
                        {
                            m_pageTypes.TryAdd(type.Name, type);
                        }
                    }
                }
                return m_pageTypes;
            }
        }

        /// <summary>
        /// The identifier of the page of that name; null when it names no page.
        /// </summary>
        private uint? GetUID(string pageName)
        {
            return pageName != null && IdsByName.TryGetValue(pageName, out uint uid) ? uid : null;
        }

        /// <summary>
        /// The control class of the page; null for an identifier that names no page.
        /// </summary>
        public Type GetPageTypeFromUID(uint uid)
        {
            foreach (KeyValuePair<string, uint> pair in IdsByName)
            {
                if (pair.Value == uid && PageTypes.TryGetValue(pair.Key, out Type type))
                {
                    return type;
                }
            }
            return null;
        }

        /// <summary>
        /// The identifier of the page whose control class has the given name (a studio page's
        /// Id); 0, which names no page, for any other name.
        /// </summary>
        public uint GetUIDFromPageType(string pageType)
        {
            return GetUID(pageType) ?? 0;
        }

        /// <summary>
        /// The page of the identifier in the current studio, or null when the studio has none.
        /// A page that only floats for the moment (in a floating site, not docked in the studio) is
        /// passed over unless returnWhenTransient.
        /// </summary>
        public StudioPage FindStudioPage(uint uid, bool returnWhenTransient = true)
        {
            WindowProfile profile = PageManager.Instance.WindowProfile;
            if (profile == null)
            {
                return null;
            }
            StudioPage page = profile.Find(x => x is StudioPage studioPage && studioPage.UId == uid) as StudioPage;
            if (page != null && !returnWhenTransient && IsFloating(page))
            {
                return null;
            }
            return page;
        }

        /// <summary>
        /// Whether the page stands in a floating site rather than in the docked studio.
        /// </summary>
        private static bool IsFloating(StudioObject page)
        {
            for (StudioGroup group = page.Parent; group != null; group = group.Parent)
            {
                if (group is StudioFloatSite)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The page whose content type is <typeparamref name="T"/>, found by the page id of the
        /// type's name; null when the name is no page id or the page is not in the profile.
        /// </summary>
        public StudioPage FindStudioPage<T>(bool returnWhenTransient = true)
        {
            uint? uid = GetUID(typeof(T).Name);
            return uid.HasValue ? FindStudioPage(uid.Value, returnWhenTransient) : null;
        }

        /// <summary>
        /// The content of the page whose content type is the given type, found as FindStudioPage
        /// finds it; null when the current studio holds no such page.
        /// </summary>
        public object this[Type pageType]
        {
            get
            {
                uint? uid = GetUID(pageType.Name);
                StudioPage page = uid.HasValue ? FindStudioPage(uid.Value) : null;
                return page != null ? page.Content : null;
            }
        }

        /// <summary>
        /// Whether the current studio holds the page of that name.
        /// </summary>
        public bool IsPageValid(string pageName)
        {
            uint? uid = GetUID(pageName);
            return uid.HasValue && FindStudioPage(uid.Value) != null;
        }

        public void ShowStudioPage<T>()
        {
            ShowStudioPage(typeof(T).Name);
        }

        public void ShowStudioPage(string pageName)
        {
            uint? uid = GetUID(pageName);
            if (uid.HasValue)
            {
                ShowStudioPage(uid.Value);
            }
        }

        /// <summary>
        /// Brings the page to the front of the studio, showing it if it was hidden.
        /// </summary>
        public void ShowStudioPage(uint pageID)
        {
            FindStudioPage(pageID)?.ShowInFront();
        }

        public void HideStudioPage(uint pageID)
        {
            FindStudioPage(pageID)?.Hide();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsStudioPageSelected(uint pageID)
        {
            StudioPage page = FindStudioPage(pageID);
            return page != null && page.IsSelected;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsStudioPageVisible(uint pageID)
        {
            StudioPage page = FindStudioPage(pageID);
            return page != null && page.IsVisible;
        }
    }
}
