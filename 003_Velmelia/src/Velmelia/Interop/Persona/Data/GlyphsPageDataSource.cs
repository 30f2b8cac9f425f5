using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the glyphs page: the glyphs of the current font, drawn in GlyphColour.
    /// The glyphs are only brought up to date while RequiresUpdate is set, which the page does
    /// while it is visible.
    /// </summary>
    public partial class GlyphsPageDataSource : DataSource
    {
        private readonly FrameworkElement m_owner;
        private readonly bool m_isDialog;
        private bool m_requiresUpdate;
        private SolidColorBrush m_glyphColour;

        /// <param name="owner">The element that shows the glyphs.</param>
        /// <param name="isDialog">True when a dialog shows the glyphs rather than the page.</param>
        public GlyphsPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider, FrameworkElement owner, [MarshalAs(UnmanagedType.U1)] bool isDialog)
            : base(serviceProvider)
        {
            m_owner = owner;
            m_isDialog = isDialog;
        }

        /// <summary>
        /// While set, the glyphs follow the document; setting it brings them up to date at once.
        /// </summary>
        public virtual bool RequiresUpdate
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_requiresUpdate; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_requiresUpdate != value)
                {
                    m_requiresUpdate = value;
                    if (value)
                    {
                        Update();
                    }
                    OnPropertyChanged("RequiresUpdate");
                }
            }
        }

        /// <summary>
        /// The colour the glyphs are drawn in; a new colour draws them again.
        /// </summary>
        public virtual SolidColorBrush GlyphColour
        {
            get { return m_glyphColour; }
            set
            {
                if (m_glyphColour != value)
                {
                    m_glyphColour = value;
                    if (m_requiresUpdate)
                    {
                        Update();
                    }
                    OnPropertyChanged("GlyphColour");
                }
            }
        }
    }
}
