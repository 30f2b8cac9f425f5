using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows.UI.Studio;
using Velmelia.Windows.UI.Studio.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using Velmelia.Affinity.Resources;
using Velmelia.Affinity.Services;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Provides WPF implementations of StudioPages for workspaces
    /// </summary>
    public class WorkspacePageFactory
    {
        /// <summary>
        /// The default minimum width for a page
        /// </summary>
        public double DefaultMinWidth
        {
            // 265 is the minimum width of almost every page in this class. It is also the floating
            // width of nearly every page that sets a floating size, so those pages float open at
            // exactly their minimum width and can only grow wider. Because this is a property read
            // at each page creation, changing it moves every page that refers to it. Literal 265s
            // elsewhere, such as the Colours docked height, do not follow it.
            get { return 265; } 
        }

        /// <summary>
        /// An alternative minimum width for a page
        /// </summary>
        public double DefaultNarrowWidth
        {
            // 200 is the minimum width only for the Pages, Appearance, Assets and Place Tool
            // Sources pages. These still float open 265 wide, so a user can narrow them by 65 from
            // their opening floating width.
            get { return 200; }
        }

        /// <summary>
        /// Creates a page instance based on a description
        /// </summary>
        /// <param name="pageDesc">Describes the requested page</param>
        /// <returns>The newly created page.</returns>
        public StudioPage Create(IPageDescriptor pageDesc)
        {
            // Generate the UI Page from UID.
            var pageService = Application.Current.GetService<IPageService>();
            // The page service is resolved on every call. The type's simple Name, not its
            // namespace-qualified name, becomes the page's first constructor argument, with the
            // descriptor's UID as the second.
            Type pageType = pageService.GetPageTypeFromUID(pageDesc.UID);
            // GetPageTypeFromUID may give null for a UID it does not recognise. When a type is
            // found, the four style values in the initializer below are cast straight to
            // SplitterUnitType. A C# enum cast does not check its value, so the descriptor's
            // numbering must match SplitterUnitType member for member; a number with no matching
            // member passes through as an unnamed unit.
            if (pageType != null)
            {
                // Create a suitably styled studio page.
                var studioPage = new StudioPage(pageType.Name, pageDesc.UID)
                {
                    Title = pageDesc.LongName,
                    ShortTitle = pageDesc.ShortName,
                    MinimumWidth = pageDesc.MinimumSize.Width,
                    MinimumHeight = pageDesc.MinimumSize.Height,
                    IsVisible = pageDesc.Visible,
                    IsSelected = pageDesc.IsSelected,
                    FloatingSize = new SplitterLengths(
                        new SplitterLength(pageDesc.FloatingSize.Width, (SplitterUnitType)pageDesc.HorizontalFloatingStyle),
                        new SplitterLength(pageDesc.FloatingSize.Height, (SplitterUnitType)pageDesc.VerticalFloatingStyle)),
                    DockedWidth = new SplitterLength(pageDesc.DockedSize.Width, (SplitterUnitType)pageDesc.HorizontalDockedStyle),
                    DockedHeight = new SplitterLength(pageDesc.DockedSize.Height, (SplitterUnitType)pageDesc.VerticalDockedStyle),
                };

                // Only pages built from a descriptor in this method are subscribed to Shown and
                // Hidden. None of the named CreateXxxPage methods in this class attach these
                // handlers, so their visibility changes reach the cloud services only if a caller
                // subscribes them or calls OnPageVisibilityChanged itself.
                studioPage.Shown += OnStudioPageShown;
                // Both handlers are instance methods, so each page's events keep a reference to
                // this factory for as long as the page is reachable. Detaching them is the only
                // way to release that reference before the page goes away.
                studioPage.Hidden += OnStudioPageHidden;

                return studioPage;
            }
            // A null result means the descriptor's UID had no page type: no page was built, no
            // handlers were attached, and the caller must check for null before using the result.
            return null;
        }

        /// <summary>
        /// Creates the colours page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The colours page</returns>
        public StudioPage CreateColourPage()
        {
            // Floating size is 265 Fixed wide by 260 Fill high. The docked height of 265 is a
            // separate literal; it equals DefaultMinWidth only by value and does not change when
            // that property does. No IsVisible is set, so the page keeps StudioPage's own default.
            var studioPage = new StudioPage(PageService.ColourPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 260, SplitterUnitType.Fill),
                MinimumWidth = DefaultMinWidth,
                DockedHeight = new SplitterLength(265, SplitterUnitType.Fill),
                Title = StringTable.ColoursPageTitle,
                ShortTitle = StringTable.ColoursPageShortTitle,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the swatch page and fills out parameters based on suite.
        /// </summary>
        /// <param name="initiallyVisible">If true, the page will be visible on startup.</param>
        /// <returns>The swatch page</returns>
        public StudioPage CreateSwatchPage(bool initiallyVisible)
        {
            // MinimumHeight 240 equals the floating height of 240, so a floating Swatches page
            // opens at the smallest height it allows.
            var studioPage = new StudioPage(PageService.SwatchPageId)
            {
                Title = StringTable.SwatchesPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.SwatchesPageShortTitle,
                MinimumHeight = 240,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 240, SplitterUnitType.Stretch),
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the stroke page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The stroke page</returns>
        public StudioPage CreateStrokePage()
        {
            // The floating height (200, Auto) and the docked height (100, Auto) differ here, so
            // the page can start at different heights depending on whether it is docked or
            // floating.
            var studioPage = new StudioPage(PageService.StrokePageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 200, SplitterUnitType.Auto),
                DockedHeight = new SplitterLength(100, SplitterUnitType.Auto),
                MinimumWidth = DefaultMinWidth,
                Title = StringTable.StrokePageTitle,
                ShortTitle = StringTable.StrokePageShortTitle,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the typography page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The typography page</returns>
        public StudioPage CreateTypographyPage(bool initiallyVisible)
        {
            // Docked height is 300 Fixed and floating height 600 Fixed. The Paragraph and
            // Character pages use the same 300/600 pair. The titles come from the OpenTypeDialog
            // strings rather than a dedicated page title.
            var studioPage = new StudioPage(PageService.TypographyPageId)
            {
                DockedHeight = new SplitterLength(300, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 600, SplitterUnitType.Fixed),
                Title = StringTable.OpenTypeDialog_TitleLabel,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.OpenTypeDialog_ShortTitle,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the brush page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The brush page</returns>
        public StudioPage CreateBrushPage(bool initiallyVisible = true)
        {
            // The default of true is compiled into each calling site. Changing it affects a caller
            // only when that caller is recompiled. The same holds for the defaults of
            // CreatePagesPage and CreatePreflightPage (true) and CreateAssetsPage (false).
            var studioPage = new StudioPage(PageService.BrushPageId)
            {
                Title = StringTable.BrushesPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.BrushesPageShortTitle,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the line page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The line page</returns>
        public StudioPage CreateLinePage()
        {
            var studioPage = new StudioPage(PageService.LineStylePageId)
            {
                Title = StringTable.LineStylesPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.LineStylesPageShortTitle,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the layers page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The layers page</returns>
        public StudioPage CreateLayerPage()
        {
            var studioPage = new StudioPage(PageService.LayerPageId)
            {
                Title = StringTable.LayersPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.LayersPageShortTitle,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the layer state page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The layer state page</returns>
        public StudioPage CreateLayerStatePage()
        {
            var studioPage = new StudioPage(PageService.LayerStatePageId)
            {
                Title = LayerStatePage.LayerStatePageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = LayerStatePage.LayerStatePageShortTitle,
                // We don't make it visible yet
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the text styles page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The text styles page</returns>
        public StudioPage CreateTextStylesPage(bool initiallyVisible)
        {
            var studioPage = new StudioPage(PageService.TextStylesPageId)
            {
                Title = StringTable.TextStylesPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.TextStylesPageShortTitle,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the 32-Bit Preview page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The 32-Bit Preview page</returns>
        public StudioPage Create32BitPreviewPage(bool initiallyVisible)
        {
            // Docked and floating heights are both 345 with the Fill unit, so the docked and
            // floating layouts start from the same height.
            var studioPage = new StudioPage(PageService.Preview32BitPageId)
            {
                Title = StringTable.Preview32BitPageTitle,
                MinimumWidth = DefaultMinWidth,
                DockedHeight = new SplitterLength(345, SplitterUnitType.Fill),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 345, SplitterUnitType.Fill),
                ShortTitle = StringTable.Preview32BitPageShortTitle,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }
        
        /// <summary>
        /// Visibility comes entirely from the caller. No sizes are set apart from the minimum
        /// width, so docked and floating sizes keep StudioPage's defaults.
        /// </summary>
        public StudioPage CreateEffectsPage(bool isVisible)
        {
            var studioPage = new StudioPage(PageService.EffectsPageId)
            {
                Title = StringTable.EffectsPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.EffectsPageShortTitle,
                IsVisible = isVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the styles page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The styles page</returns>
        public StudioPage CreateStylePage(bool isVisible)
        {
            var studioPage = new StudioPage(PageService.StylePageId)
            {
                Title = StringTable.StylesPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.StylesPageShortTitle,
                IsVisible = isVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates paragraph page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The page</returns>
        public StudioPage CreateParagraphPage(bool isVisible)
        {
            var studioPage = new StudioPage(PageService.ParagraphPageId)
            {
                DockedHeight = new SplitterLength(300, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 600, SplitterUnitType.Fixed),
                Title = StringTable.ParagraphPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.ParagraphPageShortTitle,
                IsVisible = isVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates find and replace page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The find and replace page</returns>
        public StudioPage CreateFindAndReplacePage()
        {
            // Find and Replace, Hyperlink, Anchors and Reading Order share one shape. Each is
            // always created hidden, docked 300 Fixed high, floating 265 by 300 Fixed, with the
            // caller having no say over initial visibility.
            var studioPage = new StudioPage(PageService.FindAndReplacePageId)
            {
                DockedHeight = new SplitterLength(300, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 300, SplitterUnitType.Fixed),
                Title = StringTable.FindAndReplacePageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.FindAndReplacePageShortTitle,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates hyperlink page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The page</returns>
        public StudioPage CreateHyperlinkPage()
        {
            var studioPage = new StudioPage(PageService.HyperlinkPageId)
            {
                DockedHeight = new SplitterLength(300, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 300, SplitterUnitType.Fixed),
                Title = StringTable.HyperlinkPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.HyperlinkPageShortTitle,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates anchors page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The page</returns>
        public StudioPage CreateAnchorsPage()
        {
            var studioPage = new StudioPage(PageService.AnchorsPageId)
            {
                DockedHeight = new SplitterLength(300, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 300, SplitterUnitType.Fixed),
                Title = StringTable.AnchorsPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.AnchorsPageShortTitle,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates reading order page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The page</returns>
        public StudioPage CreateReadingOrderPage()
        {
            var studioPage = new StudioPage(PageService.ReadingOrderPageId)
            {
                DockedHeight = new SplitterLength(300, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 300, SplitterUnitType.Fixed),
                Title = StringTable.ReadingOrderPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.ReadingOrderPageShortTitle,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates table page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The page</returns>
        public StudioPage CreateTablePage()
        {
            // Docked height is 600 Fixed, but the floating height of 600 uses Auto. The same
            // number carries a different unit in the two layouts.
            var studioPage = new StudioPage(PageService.TablePageId)
            {
                DockedHeight = new SplitterLength(600, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 600, SplitterUnitType.Auto),
                Title = StringTable.TablePageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.TablePageShortTitle,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates table format page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The page</returns>
        public StudioPage CreateTableFormatPage()
        {
            // Docked and floating heights are both 500 Fixed. This differs from the Table page's
            // 600, although both are created hidden.
            var studioPage = new StudioPage(PageService.TableFormatPageId)
            {
                DockedHeight = new SplitterLength(500, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 500, SplitterUnitType.Fixed),
                Title = StringTable.TableFormatPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.TableFormatPageShortTitle,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates text frame page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The page</returns>
        public StudioPage CreateTextFramePage()
        {
            // Docked height is 200 Fixed, while floating height is 100 Auto. The two layouts use
            // different numbers and different units.
            var studioPage = new StudioPage(PageService.TextFramePageId)
            {
                DockedHeight = new SplitterLength(200, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 100, SplitterUnitType.Auto),
                Title = StringTable.TextFramePageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.TextFramePageShortTitle,
                IsVisible = false,
            };
            return studioPage;
        }
		
		/// <summary>
        /// Creates the pages page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The pages page</returns>
        public StudioPage CreatePagesPage(bool initiallyVisible = true)
        {
            // Apart from Create, this is the only page in the class that sets a DockedWidth. Its
            // 200 equals the narrow minimum width, so a docked Pages page starts at its smallest
            // allowed width. MinimumHeight 200 likewise equals the floating height.
            var studioPage = new StudioPage(PageService.PagesPageId)
            {
                DockedWidth = new SplitterLength(200, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 200, SplitterUnitType.Stretch),
                Title = StringTable.PagesPageTitle,
                MinimumWidth = DefaultNarrowWidth,
                ShortTitle = StringTable.PagesPageShortTitle,
                IsVisible = initiallyVisible,
                MinimumHeight = 200,
            };
            return studioPage;
        }
        
		/// <summary>
        /// Creates the data merge page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The data merge page</returns>
        public StudioPage CreateDataMergePage()
        {
            // Always created hidden, floating 265 by 600 Stretch, with a minimum height of 200
            // that lies well below the floating height.
            var studioPage = new StudioPage(PageService.DataMergePageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 600, SplitterUnitType.Stretch),
                Title = StringTable.DataMergePageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.DataMergePageShortTitle,
                IsVisible = false,
                MinimumHeight = 200,
            };
            return studioPage;
        }
        
        /// <summary>
        /// Creates the TOC page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The TOC page</returns>
        public StudioPage CreateTocPage()
        {
            // 400+40 gives a MinimumHeight of 440, set beside a floating height of 400.
            var studioPage = new StudioPage(PageService.TocPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Stretch),
                Title = StringTable.TocPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.TocPageShortTitle,
                IsVisible = false,
                MinimumHeight = 400+40,
            };
            return studioPage;
        }
        
        /// <summary>
        /// Creates the preflight page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The preflight page</returns>
        public StudioPage CreatePreflightPage(bool initiallyVisible = true)
        {
            // MinimumHeight 400 equals the floating height, so a floating Preflight page opens at
            // its smallest allowed height.
            var studioPage = new StudioPage(PageService.PreflightPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Stretch),
                Title = StringTable.PreflightPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.PreflightPageShortTitle,
                IsVisible = initiallyVisible,
                MinimumHeight = 400,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the notes page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The notes page</returns>
        public StudioPage CreateNotesPage()
        {
            // Minimum height 80 against a floating height of 400 leaves the page free to shrink to
            // a fifth of its opening floating height.
            var studioPage = new StudioPage(PageService.NotesPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Stretch),
                Title = StringTable.NotesPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.NotesPageShortTitle,
                IsVisible = false,
                MinimumHeight = 80,
            };
            return studioPage;
        }

        /// <summary>
        /// Always created hidden. Floating size is 265 by 200 Stretch, and MinimumHeight is 300.
        /// </summary>
        public StudioPage CreateTagsPage()
        {
            var studioPage = new StudioPage(PageService.TagsPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 200, SplitterUnitType.Stretch),
                Title = StringTable.TagsPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.TagsPageShortTitle,
                IsVisible = false,
                MinimumHeight = 300,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the EPUB page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The EPUB page</returns>
        public StudioPage CreateEPUBPage()
        {
            // MinimumHeight 200 equals the floating height of 200. The page is always created
            // hidden.
            var studioPage = new StudioPage(PageService.EPUBPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 200, SplitterUnitType.Stretch),
                Title = StringTable.EPUBPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.EPUBPageShortTitle,
                IsVisible = false,
                MinimumHeight = 200,
            };
            return studioPage;
        }
        
        /// <summary>
        /// Creates the cross reference page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The cross reference page</returns>
        public StudioPage CreateCrossReferencePage()
        {
            var studioPage = new StudioPage(PageService.CrossReferencePageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Stretch),
                Title = StringTable.CrossReferencePageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.CrossReferencePageShortTitle,
                IsVisible = false,
                MinimumHeight = 80,
            };
            return studioPage;
        }
        
        /// <summary>
        /// Creates the books page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The books page</returns>
        public StudioPage CreateBooksPage()
        {
            var studioPage = new StudioPage(PageService.BooksPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Stretch),
                Title = StringTable.BooksPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.BooksPageShortTitle,
                IsVisible = false,
                MinimumHeight = 80,
            };
            return studioPage;
        }
        
        /// <summary>
        /// Creates the index page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The index page</returns>
        public StudioPage CreateIndexPage()
        {
            var studioPage = new StudioPage(PageService.IndexPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 240, SplitterUnitType.Stretch),
                Title = StringTable.IndexPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.IndexPageShortTitle,
                IsVisible = false,
                MinimumHeight = 200,
            };
            return studioPage;
        }
        
        /// <summary>
        /// Creates the fields page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The fields page</returns>
        public StudioPage CreateFieldsPage()
        {
            var studioPage = new StudioPage(PageService.FieldsPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 240, SplitterUnitType.Stretch),
                Title = StringTable.FieldsPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.FieldsPageShortTitle,
                IsVisible = false,
                MinimumHeight = 200,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the constraints page.
        /// </summary>
        /// <returns>The constraints page</returns>
        public virtual StudioPage CreateConstraintsPage()
        {
            // Virtual, so a subclass can replace this layout. MinimumHeight 300 equals both the
            // docked (Fill) and floating (Stretch) heights, so in either layout the page starts at
            // its smallest allowed height.
            var studioPage = new StudioPage(PageService.ConstraintsPageId)
            {
                DockedHeight = new SplitterLength(300, SplitterUnitType.Fill),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 300, SplitterUnitType.Stretch),
                Title = StringTable.ConstraintsPageTitle,
                MinimumWidth = DefaultMinWidth,
                MinimumHeight = 300,
                ShortTitle = StringTable.ConstraintsPageShortTitle,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the character page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The character page</returns>
        public virtual StudioPage CreateCharacterPage(bool isVisible)
        {
            // Virtual. Uses the same 300 Fixed docked / 600 Fixed floating pair as Typography and
            // Paragraph, with a minimum height of 220 below both.
            var studioPage = new StudioPage(PageService.CharacterPageId)
            {
                DockedHeight = new SplitterLength(300, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 600, SplitterUnitType.Fixed),
                Title = StringTable.CharacterPageTitle,
                MinimumWidth = DefaultMinWidth,
                MinimumHeight = 220,
                ShortTitle = StringTable.CharacterPageShortTitle,
                IsVisible = isVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the glyphs palette and fills out parameters based on suite.
        /// </summary>
        /// <returns>The glyphs page</returns>
        public virtual StudioPage CreateGlyphsPage()
        {
            // Virtual, always created hidden. Docked height is 200 Fixed and floating height is
            // 300 Fixed.
            var studioPage = new StudioPage(PageService.GlyphsPageId)
            {
                DockedHeight = new SplitterLength(200, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 300, SplitterUnitType.Fixed),
                Title = StringTable.GlyphsPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.GlyphsPageShortTitle,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the GPU page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The GPU page</returns>
        public StudioPage CreateGpuPage(bool isVisible)
        {
            // Both titles are the literal "GPU" rather than StringTable entries, so they are the
            // same in every language. The floating size is given in plain numbers (100 wide, 400
            // high) and does not follow DefaultMinWidth. MinimumWidth 269 is DefaultMinWidth plus
            // 4, the same value the Stock page uses.
            var studioPage = new StudioPage(PageService.GpuPageId)
            {
                Title = "GPU",
                ShortTitle = "GPU",
                FloatingSize = new SplitterLengths(100, SplitterUnitType.Fixed, 400, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(400, SplitterUnitType.Fixed),
                MinimumWidth = 269,
                IsVisible = isVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the transform page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The transform page</returns>
        public StudioPage CreateTransformPage()
        {
            // Floating and docked heights are both 100 with the Auto unit. No IsVisible is set, so
            // the page keeps StudioPage's default.
            var studioPage = new StudioPage(PageService.TransformPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 100, SplitterUnitType.Auto),
                DockedHeight = new SplitterLength(100, SplitterUnitType.Auto),
                MinimumWidth = DefaultMinWidth,
                Title = StringTable.TransformPageTitle,
                ShortTitle = StringTable.TransformPageShortTitle,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the history page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The history page</returns>
        public StudioPage CreateHistoryPage()
        {
            // Only a docked height (100 Fixed) is set. The floating size keeps StudioPage's
            // default.
            var studioPage = new StudioPage(PageService.HistoryPageId)
            {
                DockedHeight = new SplitterLength(100, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                Title = StringTable.HistoryPageTitle,
                ShortTitle = StringTable.HistoryPageShortTitle,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Navigator page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The Navigator page</returns>
        public StudioPage CreateNavigatorPage()
        {
            var studioPage = new StudioPage(PageService.NavigatorPageId)
            {
                Title = StringTable.NavigatorPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.NavigatorPageShortTitle,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the snapshots page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The snapshots page</returns>
        public StudioPage CreateSnapshotsPage(bool initiallyVisible)
        {
            var studioPage = new StudioPage(PageService.SnapshotsPageId)
            {
                Title = StringTable.SnapshotsPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.SnapshotsPageShortTitle,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the snapshots page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The snapshots page</returns>
        public StudioPage CreateDevelopSnapshotsPage()
        {
            // Uses the same title and short title as the Snapshots page, so the two can be told
            // apart only by their page IDs. Unlike CreateSnapshotsPage, this page is always
            // created visible.
            var studioPage = new StudioPage(PageService.DevelopSnapshotsPageId)
            {
                Title = StringTable.SnapshotsPageTitle,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.SnapshotsPageShortTitle,
                IsVisible = true,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the presets page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The presets page</returns>
        public StudioPage CreateDevelopPresetsPage()
        {
            // Title and short title are the same string, taken from SnappingManager_Preset. The
            // page is always created visible.
            var studioPage = new StudioPage(PageService.DevelopPresetsPageId)
            {
                Title = StringTable.SnappingManager_Preset,
                MinimumWidth = DefaultMinWidth,
                ShortTitle = StringTable.SnappingManager_Preset,
                IsVisible = true,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the export options page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The export options page</returns>
        public StudioPage CreateExportOptionsPage()
        {
            // Floating 265 by 260 Fixed, docked height 260 Fixed. The Export Property page below
            // uses the same sizes and the same title strings.
            var studioPage = new StudioPage(PageService.ExportOptionsPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 260, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                DockedHeight = new SplitterLength(260, SplitterUnitType.Fixed),
                Title = StringTable.ExportOptionsPageTitle,
                ShortTitle = StringTable.ExportOptionsPageShortTitle,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the export property page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The export property page</returns>
        public StudioPage CreateExportPropertyPage()
        {
            // Shares its title strings and all sizes with the Export Options page. Only the page
            // ID distinguishes the two.
            var studioPage = new StudioPage(PageService.ExportPropertyPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 260, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                DockedHeight = new SplitterLength(260, SplitterUnitType.Fixed),
                Title = StringTable.ExportOptionsPageTitle,
                ShortTitle = StringTable.ExportOptionsPageShortTitle,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the export layer page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The export layer page</returns>
        public StudioPage CreateExportLayerPage()
        {
            // Only the minimum width and titles are set. Sizes and visibility keep StudioPage's
            // defaults.
            var studioPage = new StudioPage(PageService.ExportLayerPageId)
            {
                MinimumWidth = DefaultMinWidth,
                Title = StringTable.ExportLayerPageTitle,
                ShortTitle = StringTable.ExportLayerPageShortTitle,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the info page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The info page</returns>
        public StudioPage CreateInfoPage(bool initiallyVisible)
        {
            // Same 265 by 260 Fixed floating size and 260 Fixed docked height as the export
            // options pages, but visibility comes from the caller.
            var studioPage = new StudioPage(PageService.InfoPageId)
            {
                Title = StringTable.InfoPageTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 260, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                DockedHeight = new SplitterLength(260, SplitterUnitType.Fixed),
                ShortTitle = StringTable.InfoPageShortTitle,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the links page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The links page</returns>
        public StudioPage CreateLinksPage()
        {
            // Always created hidden, with 400 Fixed for both the floating and docked heights.
            var studioPage = new StudioPage(PageService.LinksPageId)
            {
                Title = StringTable.LinksPage_Title,
                ShortTitle = StringTable.LinksPage_ShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(400, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the export items page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The export item page</returns>
        public StudioPage CreateExportItemsPage()
        {
            var studioPage = new StudioPage(PageService.ExportItemsPageId)
            {
                MinimumWidth = DefaultMinWidth,
                Title = StringTable.ExportItemsPageTitle,
                ShortTitle = StringTable.ExportItemsPageShortTitle,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the histogram page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The histogram page</returns>
        public StudioPage CreateHistogramPage()
        {
            // Floating and docked heights are both 260 Auto.
            var studioPage = new StudioPage(PageService.HistogramPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 260, SplitterUnitType.Auto),
                MinimumWidth = DefaultMinWidth,
                DockedHeight = new SplitterLength(260, SplitterUnitType.Auto),
                Title = StringTable.HistogramPageTitle,
                ShortTitle = StringTable.HistogramPageShortTitle,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the adjustment page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The adjustment page</returns>
        public StudioPage CreateAdjustmentPage(bool initiallyVisible)
        {
            var studioPage = new StudioPage(PageService.AdjustmentPageId)
            {
                Title = StringTable.AdjustmentPageTitle,
                ShortTitle = StringTable.AdjustmentPageShortTitle,
                MinimumWidth = DefaultMinWidth,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Library page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The library page</returns>
        public StudioPage CreateLibraryPage()
        {
            // No MinimumWidth is set, so this page keeps StudioPage's own minimum rather than
            // DefaultMinWidth. Always created hidden.
            var studioPage = new StudioPage(PageService.LibraryPageId)
            {
                Title = StringTable.LibraryPageTitle,
                ShortTitle = StringTable.LibraryPageShortTitle,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Script Library page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The script library page</returns>
        public StudioPage CreateScriptsLibraryPage()
        {
            // Always hidden. The overload taking a bool builds a page with the same
            // ScriptsLibraryPageId, so both overloads produce pages that share one ID and the same
            // titles.
            var studioPage = new StudioPage(PageService.ScriptsLibraryPageId)
            {
                Title = StringTable.ScriptsLibraryPageTitle,
                ShortTitle = StringTable.ScriptsLibraryPageShortTitle,
                IsVisible = false
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Script Editor page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The script editor page</returns>
        public StudioPage CreateScriptEditorPage()
        {
            // Uses its own minimums of 480 by 320 instead of DefaultMinWidth. It floats open at
            // 760 by 540 Stretch and docks 540 Fixed high, so its floating window starts 280 wider
            // and 220 taller than its minimums.
            var studioPage = new StudioPage(PageService.ScriptEditorPageId)
            {
                Title = StringTable.ScriptEditorPageTitle,
                ShortTitle = StringTable.ScriptEditorPageShortTitle,

                MinimumWidth = 480,
                MinimumHeight = 320,
                FloatingSize = new SplitterLengths(760, SplitterUnitType.Fixed, 540, SplitterUnitType.Stretch),
                DockedHeight = new SplitterLength(540, SplitterUnitType.Fixed),
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the liquify mesh page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The liquify mesh page</returns>
        public StudioPage CreateLiquifyMeshPage()
        {
            // Docked and floating heights are given as 0 with the Auto unit. The Liquify Brush,
            // Liquify Mask and Scope pages use the same 0/Auto pairing.
            var studioPage = new StudioPage(PageService.LiquifyMeshPageId)
            {
                Title = LiquifyMeshPage.Title,
                ShortTitle = LiquifyMeshPage.ShortTitle,
                MinimumWidth = DefaultMinWidth,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 0, SplitterUnitType.Auto),
                DockedHeight = new SplitterLength(0, SplitterUnitType.Auto),
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the liquify brush page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The liquify brush page</returns>
        public StudioPage CreateLiquifyBrushPage()
        {
            // Same layout as the Liquify Mesh page: 0 Auto heights and 265 wide.
            var studioPage = new StudioPage(PageService.LiquifyBrushPageId)
            {
                Title = LiquifyBrushPage.Title,
                ShortTitle = LiquifyBrushPage.ShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 0, SplitterUnitType.Auto),
                DockedHeight = new SplitterLength(0, SplitterUnitType.Auto),
                MinimumWidth = DefaultMinWidth,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the liquify mask page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The liquify mask page</returns>
        public StudioPage CreateLiquifyMaskPage()
        {
            // Same layout as the other two liquify pages.
            var studioPage = new StudioPage(PageService.LiquifyMaskPageId)
            {
                Title = LiquifyMaskPage.Title,
                ShortTitle = LiquifyMaskPage.ShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 0, SplitterUnitType.Auto),
                DockedHeight = new SplitterLength(0, SplitterUnitType.Auto),
                MinimumWidth = DefaultMinWidth,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Symbols page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The symbols page</returns>
        public StudioPage CreateSymbolsPage()
        {
            // MinimumHeight of 150 with no docked or floating size, so those sizes keep
            // StudioPage's defaults. Always created hidden.
            var studioPage = new StudioPage(PageService.SymbolsPageId)
            {
                Title = StringTable.SymbolsPageTitle,
                MinimumWidth = DefaultMinWidth,
                MinimumHeight = 150,
                ShortTitle = StringTable.SymbolsPageShortTitle,
                IsVisible = false,
            };
            return studioPage;
        }
        
        /// <summary>
        /// Creates the EXIF page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The EXIF page</returns>
        public StudioPage CreateExifPage(bool initiallyVisible)
        {
            // MinimumHeight 380 equals both the docked and floating heights, so the EXIF page
            // starts at its smallest allowed height in either layout.
            var studioPage = new StudioPage(PageService.ExifPageId)
            {
                Title = ExifPage.PageTitle,
                ShortTitle = ExifPage.ShortPageTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 380, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(380, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                MinimumHeight = 380,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Appearance page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The appearance page</returns>
        public StudioPage CreateAppearancePage()
        {
            // Always created visible, with the narrow 200 minimum width and 400 Fixed docked and
            // floating heights.
            var studioPage = new StudioPage(PageService.AppearancePageId)
            {
                Title = StringTable.AppearancePage_Title,
                ShortTitle = StringTable.AppearancePage_ShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(400, SplitterUnitType.Fixed),
                MinimumWidth = DefaultNarrowWidth,
                IsVisible = true,
            };
            return studioPage;
        }
                
        /// <summary>
        /// Creates the Assets page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The assets page</returns>
        public StudioPage CreateAssetsPage(bool initiallyVisible = false)
        {
            // Same sizes as the Appearance page, but visibility comes from the caller and defaults
            // to false.
            var studioPage = new StudioPage(PageService.AssetsPageId)
            {
                Title = AssetsPage.Title,
                ShortTitle = AssetsPage.ShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(400, SplitterUnitType.Fixed),
                MinimumWidth = DefaultNarrowWidth,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Stock page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The stock page</returns>
        public StudioPage CreateStockPage(bool isVisible)
        {
            // MinimumWidth 269 matches the GPU page rather than DefaultMinWidth, while its
            // floating width is 265, 4 below that minimum.
            var studioPage = new StudioPage(PageService.StockPageId)
            {
                Title = StringTable.StockPageTitle,
                ShortTitle = StringTable.StockPageShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(400, SplitterUnitType.Fixed),
                MinimumWidth = 269,
                IsVisible = isVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the develop Basic page and fills out parameters based on suite.
        /// </summary>
        public StudioPage CreateDevelopBasicPage()
        {
            // The develop pages below set only titles and a minimum width. Visibility and sizes
            // keep StudioPage's defaults.
            var studioPage = new StudioPage(PageService.DevelopBasicPageId)
            {
                Title = DevelopBasicPage.Title,
                ShortTitle = DevelopBasicPage.ShortTitle,
                MinimumWidth = DefaultMinWidth,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the develop Lens Correction page and fills out parameters based on suite.
        /// </summary>
        public StudioPage CreateDevelopLensPage()
        {
            var studioPage = new StudioPage(PageService.DevelopLensPageId)
            {
                Title = DevelopLensPage.Title,
                ShortTitle = DevelopLensPage.ShortTitle,
                MinimumWidth = DefaultMinWidth,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the develop Details page and fills out parameters based on suite.
        /// </summary>
        public StudioPage CreateDevelopDetailsPage()
        {
            var studioPage = new StudioPage(PageService.DevelopDetailsPageId)
            {
                Title = DevelopDetailsPage.Title,
                ShortTitle = DevelopDetailsPage.ShortTitle,
                MinimumWidth = DefaultMinWidth,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the develop Tones page and fills out parameters based on suite.
        /// </summary>
        public StudioPage CreateDevelopTonesPage()
        {
            var studioPage = new StudioPage(PageService.DevelopTonesPageId)
            {
                Title = DevelopTonesPage.Title,
                ShortTitle = DevelopTonesPage.ShortTitle,
                MinimumWidth = DefaultMinWidth,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the develop Overlays page and fills out parameters based on suite.
        /// </summary>
        public StudioPage CreateDevelopOverlaysPage()
        {
            var studioPage = new StudioPage(PageService.DevelopOverlaysPageId)
            {
                Title = DevelopOverlaysPage.Title,
                ShortTitle = DevelopOverlaysPage.ShortTitle,
                MinimumWidth = DefaultMinWidth,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Tone Map page and fills out parameters based on suite.
        /// </summary>
        public StudioPage CreateToneMapPage()
        {
            var studioPage = new StudioPage(PageService.ToneMapPageId)
            {
                Title = ToneMapPage.Title,
                ShortTitle = ToneMapPage.ShortTitle,
                MinimumWidth = DefaultMinWidth,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Tone Map Overlays page and fills out parameters based on suite.
        /// </summary>
        public StudioPage CreateToneMapOverlaysPage()
        {
            // Reuses the DevelopOverlaysPage titles, so this page and the develop Overlays page
            // show the same names and differ only by page ID.
            var studioPage = new StudioPage(PageService.ToneMapOverlaysPageId)
            {
                Title = DevelopOverlaysPage.Title,
                ShortTitle = DevelopOverlaysPage.ShortTitle,
                MinimumWidth = DefaultMinWidth,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Tone Map Presets page and fills out parameters based on suite.
        /// </summary>
        public StudioPage CreateToneMapPresetsPage()
        {
            var studioPage = new StudioPage(PageService.ToneMapPresetsPageId)
            {
                Title = ToneMapPresetsPage.Title,
                ShortTitle = ToneMapPresetsPage.ShortTitle,
                MinimumWidth = DefaultMinWidth,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Batch page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The batch page</returns>
        public StudioPage CreateBatchPage()
        {
            // Always created hidden, with 400 Fixed docked and floating heights.
            var studioPage = new StudioPage(PageService.BatchPageId)
            {
                Title = BatchPage.Title,
                ShortTitle = BatchPage.ShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(400, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Create the channels page.
        /// </summary>
        /// <param name="initiallyVisible">If true, page should be visible on initial startup</param>
        /// <returns>The page.</returns>
        public StudioPage CreateChannelsPage(bool initiallyVisible)
        {
            // Same 400 Fixed heights as the Batch page, but visibility comes from the caller.
            var studioPage = new StudioPage(PageService.ChannelsPageId)
            {
                Title = StringTable.ChannelsPageTitle,
                ShortTitle = StringTable.ChannelsPageShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(400, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Clone Brush Sources page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The clone brush sources page</returns>
        public StudioPage CreateCloneBrushSourcesPage()
        {
            // Docked height is 300 Fill, floating 440 Stretch, with a minimum height of 150. Place
            // Tool Sources has the same heights but a Fixed docked unit and the narrow minimum
            // width.
            var studioPage = new StudioPage(PageService.CloneBrushSourcesPageId)
            {
                Title = CloneBrushSourcesPage.Title,
                ShortTitle = CloneBrushSourcesPage.ShortTitle,
                MinimumWidth = DefaultMinWidth,
                MinimumHeight = 150,
                DockedHeight = new SplitterLength(300, SplitterUnitType.Fill),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 440, SplitterUnitType.Stretch),
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Place Tool Sources page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The place tool sources page</returns>
        public StudioPage CreatePlaceToolSourcesPage()
        {
            // Unlike Clone Brush Sources, the docked height here is Fixed and the minimum width is
            // the narrow 200, while the floating width stays 265.
            var studioPage = new StudioPage(PageService.PlaceToolSourcesPageId)
            {
                Title = StringTable.PlaceSourcesPageTitle,
                ShortTitle = StringTable.PlaceSourcesPageShortTitle,
                MinimumWidth = DefaultNarrowWidth,
                MinimumHeight = 150,
                DockedHeight = new SplitterLength(300, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 440, SplitterUnitType.Stretch),
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Scope page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The scope page</returns>
        /// <param name="initiallyVisible">If true, page should be visible on initial startup</param>
        public StudioPage CreateScopePage(bool initiallyVisible)
        {
            // Uses the same 0/Auto height pairing as the liquify pages, with visibility from the
            // caller.
            var studioPage = new StudioPage(PageService.ScopePageId)
            {
                Title = ScopePage.Title,
                ShortTitle = ScopePage.ShortTitle,
                MinimumWidth = DefaultMinWidth,
                DockedHeight = new SplitterLength(0, SplitterUnitType.Auto),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 0, SplitterUnitType.Auto),
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the AutoFocus page and fills out parameters based on suite.
        /// </summary>
        public StudioPage CreateAutoFocusPage()
        {
            // Floating and docked heights are both 250 with the Fill unit. No IsVisible is set, so
            // the page keeps StudioPage's default.
            var studioPage = new StudioPage(PageService.AutoFocusPageId)
            {
                Title = AutoFocusPage.Title,
                ShortTitle = AutoFocusPage.ShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 250, SplitterUnitType.Fill),
                DockedHeight = new SplitterLength(250, SplitterUnitType.Fill),
                MinimumWidth = DefaultMinWidth,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Macro page and fills out parameters based on suite.
        /// </summary>
        public StudioPage CreateMacroPage()
        {
            // Same 250 numbers as the AutoFocus page, but with the Fixed unit. Always created
            // hidden.
            var studioPage = new StudioPage(PageService.MacroPageId)
            {
                Title = MacroPage.Title,
                ShortTitle = MacroPage.ShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 250, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(250, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the planes page and fills out parameters based on workspace.
        /// </summary>
        /// <returns>The planes page</returns>
        public virtual StudioPage CreatePlanesPage()
        {
            // Virtual. MinimumHeight 380 equals the docked and floating heights, both Fill.
            var studioPage = new StudioPage(PageService.PlanesPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 380, SplitterUnitType.Fill),
                MinimumWidth = DefaultMinWidth,
                DockedHeight = new SplitterLength(380, SplitterUnitType.Fill),
                Title = StringTable.PlanesPageTitle,
                MinimumHeight = 380,
                ShortTitle = StringTable.PlanesPageShortTitle,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Pin To Story page and fills out parameters based on suite.
        /// </summary>
        /// <returns>The pin to story page</returns>
        public virtual StudioPage CreatePinToStoryPage()
        {
            // Virtual. Docked height is 335 Fixed and floating height 432 Stretch, with a minimum
            // height of only 80. The titles are referenced through the Resources namespace rather
            // than the plain StringTable name used elsewhere.
            var studioPage = new StudioPage(PageService.PinToStoryPageId)
            {
                DockedHeight = new SplitterLength(335, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 432, SplitterUnitType.Stretch),
                Title = Resources.StringTable.PinningPageTitle,
                MinimumWidth = DefaultMinWidth,
                MinimumHeight = 80,
                ShortTitle = Resources.StringTable.PinningPageShortTitle,
                IsVisible = false,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Astrophotography Stack Files page and fills out parameters based on suite.
        /// </summary>
        /// <param name="initiallyVisible">If true, page is visible by default</param>
        /// <returns>The astrophotography stack files page</returns>
        public StudioPage CreateAstroStackFilesPage(bool initiallyVisible)
        {
            // The five astrophotography stack pages share one shape: 400 Fixed docked and floating
            // heights, except the preview page at 500, with visibility from the caller.
            var studioPage = new StudioPage(PageService.AstroStackFilesPageId)
            {
                Title = AstroStack.FilesPageTitle,
                ShortTitle = AstroStack.FilesPageShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(400, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Astrophotography Stack Options page and fills out parameters based on suite.
        /// </summary>
        /// <param name="initiallyVisible">If true, page is visible by default</param>
        /// <returns>The astrophotography stack options page</returns>
        public StudioPage CreateAstroStackOptionsPage(bool initiallyVisible)
        {
            var studioPage = new StudioPage(PageService.AstroStackOptionsPageId)
            {
                Title = AstroStack.OptionsPageTitle,
                ShortTitle = AstroStack.OptionsPageShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(400, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Astrophotography Stack Preview page and fills out parameters based on suite.
        /// </summary>
        /// <param name="initiallyVisible">If true, page is visible by default</param>
        /// <returns>The astrophotography stack preview page</returns>
        public StudioPage CreateAstroStackPreviewPage(bool initiallyVisible)
        {
            // The preview page is the one astrophotography page at 500 rather than 400.
            var studioPage = new StudioPage(PageService.AstroStackPreviewPageId)
            {
                Title = AstroStack.PreviewPageTitle,
                ShortTitle = AstroStack.PreviewPageShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 500, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(500, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Astrophotography Stack RAW Options page and fills out parameters based on suite.
        /// </summary>
        /// <param name="initiallyVisible">If true, page is visible by default</param>
        /// <returns>The astrophotography stack RAW options page</returns>
        public StudioPage CreateAstroStackRAWOptionsPage(bool initiallyVisible)
        {
            var studioPage = new StudioPage(PageService.AstroStackRAWOptionsPageId)
            {
                Title = AstroStack.RAWOptionsPageTitle,
                ShortTitle = AstroStack.RAWOptionsPageShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(400, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the Astrophotography Stack Results page and fills out parameters based on suite.
        /// </summary>
        /// <param name="initiallyVisible">If true, page is visible by default</param>
        /// <returns>The astrophotography stack results page</returns>
        public StudioPage CreateAstroStackResultsPage(bool initiallyVisible)
        {
            var studioPage = new StudioPage(PageService.AstroStackResultsPageId)
            {
                Title = AstroStack.ResultsPageTitle,
                ShortTitle = AstroStack.ResultsPageShortTitle,
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Fixed),
                DockedHeight = new SplitterLength(400, SplitterUnitType.Fixed),
                MinimumWidth = DefaultMinWidth,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        /// <summary>
        /// Creates the quick export page.
        /// </summary>
        /// <param name="initiallyVisible">If true, page should be visible on load</param>
        /// <returns>The quick export page.</returns>
        public StudioPage CreateQuickExportPage(bool initiallyVisible)
        {
            // Minimum height 80 against a floating height of 400 Stretch. No docked height is set.
            var studioPage = new StudioPage(PageService.QuickExportPageId)
            {
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 400, SplitterUnitType.Stretch),
                Title = StringTable.QuickExportPageTitle,
                ShortTitle = StringTable.QuickExportPageShortTitle,
                MinimumWidth = DefaultMinWidth,
                IsVisible = initiallyVisible,
                MinimumHeight = 80,
            };
            return studioPage;
        }

        /// <summary>
        /// Create the quick adjustments page.
        /// </summary>
        /// <param name="initiallyVisible">If true, page should be visible on load</param>
        /// <returns>The quick adjustments page.</returns>
        public StudioPage CreateQuickAdjustmentsPage(bool initiallyVisible)
        {
            // MinimumHeight 680 equals both the docked and floating heights. This page cannot be
            // shorter than 680 in either layout.
            var studioPage = new StudioPage(PageService.QuickAdjustmentsPageId)
            {
                Title = StringTable.QuickAdjustmentsPageTitle,
                MinimumWidth = DefaultMinWidth,
                DockedHeight = new SplitterLength(680, SplitterUnitType.Fixed),
                FloatingSize = new SplitterLengths(DefaultMinWidth, SplitterUnitType.Fixed, 680, SplitterUnitType.Fixed),
                ShortTitle = StringTable.QuickAdjustmentsPageShortTitle,
                IsVisible = initiallyVisible,
                MinimumHeight = 680,
            };
            return studioPage;
        }
        
        /// <summary>
        /// Creates the Script Library page and fills out parameters based on suite.
        /// </summary>
        /// <param name="initiallyVisible">Visibility by default</param>
        /// <returns>The script library page</returns>
        public StudioPage CreateScriptsLibraryPage(bool initiallyVisible)
        {
            // Same page ID and titles as the parameterless overload above. The only difference is
            // that visibility comes from the caller.
            var studioPage = new StudioPage(PageService.ScriptsLibraryPageId)
            {
                Title = StringTable.ScriptsLibraryPageTitle,
                ShortTitle = StringTable.ScriptsLibraryPageShortTitle,
                IsVisible = initiallyVisible,
            };
            return studioPage;
        }

        void OnStudioPageShown(object sender, StudioPageVisibilityEventArgs args)
        {
            // The cast assumes the sender is a StudioPage. In this class these handlers are
            // attached only to StudioPage events in Create, so the sender is that page; attaching
            // them to another event source would throw InvalidCastException here.
            OnPageVisibilityChanged((StudioPage)sender, args, true);
        }

        void OnStudioPageHidden(object sender, StudioPageVisibilityEventArgs args)
        {
            // Mirror of OnStudioPageShown, reporting false. Apart from the visibility flag, both
            // paths forward the same values, so they must stay in step.
            OnPageVisibilityChanged((StudioPage)sender, args, false);
        }

        /// <summary>
        /// StudioPage Visible/Hidden callback
        /// </summary>
        public static void OnPageVisibilityChanged(StudioPage page, StudioPageVisibilityEventArgs args, bool pageIsVisible)
        {
            // The service is looked up again on every visibility change, and the page's UId, the
            // trigger and the search query are forwarded as they are. Any exception thrown here
            // propagates back into whatever raised the page's Shown or Hidden event.
            Application.Current.GetService<CloudServicesService>().OnStudioPageVisibilityChanged(page.UId, pageIsVisible, args.Trigger, args.SearchQuery);
        }
    }
}
