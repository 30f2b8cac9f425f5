/*
 * Shows glyphs in a tile list bound to a GlyphsPageDataSource, which keeps updating only while the
 * page is visible. Each visibility change sets the source's RequiresUpdate flag. While the page is
 * visible it also follows the window service's active scheme, copying the scheme's default button
 * text brush into the source as the glyph colour. A DPI change refreshes the source. Selecting a
 * glyph in a list box scrolls the tile panel captured at load time to that glyph's index.
 */
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.UI.Studio.Controls;
using R = Velmelia.Affinity.Resources;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for GlyphsPage.xaml
    /// </summary>
    public partial class GlyphsPage : Border, IStudioContextMenu
    {
        private VirtualizingTilePanel m_glyphsTilePanel;

        public GlyphsPage()
        {
            InitializeComponent();
                        
            // The source is created here because the DataSource getter only casts DataContext and
            // would return null before this line.
            DataContext = new GlyphsPageDataSource(Application.Current, this, false);

            // Activate when visible
            DataSource.RequiresUpdate = IsVisible;

            IsVisibleChanged += GlyphsPage_IsVisibleChanged;
        }

        public GlyphsPageDataSource DataSource
        {
            get { return DataContext as GlyphsPageDataSource; }
        }

        private void GlyphsPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // e.NewValue holds the new visibility, so updates run only while the page is shown.
            DataSource.RequiresUpdate = (bool)e.NewValue;

			IWindowService ws = Application.Current.GetService<IWindowService>();
			if (IsVisible)
			{                
				// The colour is read again on each show because scheme changes made while the page
				// is hidden are not observed.
				DataSource.GlyphColour = Application.Current.FindResource(R.Schemes.SchemeManager.Brush_ButtonDefaultText) as SolidColorBrush;
				// Each show adds one subscription and each hide removes it, so the handler runs
				// only while the page is visible.
				ws.ActiveSchemeChanged += WndSvc_ActiveSchemeChanged;
			}
			else
			{
				ws.ActiveSchemeChanged -= WndSvc_ActiveSchemeChanged;
			}
		}
        
        private void WndSvc_ActiveSchemeChanged(object sender, EventArgs e)
        {
            DataSource.GlyphColour = Application.Current.FindResource(R.Schemes.SchemeManager.Brush_ButtonDefaultText) as SolidColorBrush;
        }

        public ContextMenu GetContextMenu()
        {
            return (ContextMenu)Resources["ContextMenu"];
        }

        protected override void OnDpiChanged(DpiScale oldDpi, DpiScale newDpi)
        {
            base.OnDpiChanged(oldDpi, newDpi);
            // The source is refreshed only when the DPI really changes.
            if (!oldDpi.Equals(newDpi))
            {
                // We support multiple per-monitor DPI setting, so we must refresh all cached icons when the DPI setting changes.
                DataSource.Update();
            }
        }

        private void GlyphsTilePanel_Loaded(object sender, RoutedEventArgs e)
        {
            // The panel is stored so that GlyphList_SelectionChanged can scroll it, which needs
            // this Loaded event to have run first.
            m_glyphsTilePanel = sender as VirtualizingTilePanel;
        }

        private void GlyphList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {            
            if (sender is ListBox)
            {
                ListBox lb = sender as ListBox;
                if (e.AddedItems.Count > 0)
                {
                    Glyph glyph = e.AddedItems[0] as Glyph;
                    // Only the first newly selected glyph is used; the panel is scrolled by that
                    // glyph's Index.
                    m_glyphsTilePanel.BringIndexIntoViewPublic(glyph.Index);
                }
            }
        }
    }
}
