/*
 * Pair of a display text and a renderer blend mode, set only in the constructor and read through
 * virtual getters with no setters.
 */
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona.Data
{
    public class BlendModeItem
    {
        private string m_text;
        private RendererBlendModeType m_blendMode;

        public virtual string Text
        {
            get { return m_text; }
        }
        
        public virtual RendererBlendModeType BlendMode
        {
            get { return m_blendMode; }
        }
        
        public BlendModeItem(string text, RendererBlendModeType blendMode)
        {
            m_text = text;
            m_blendMode = blendMode;
        }
        
        //
        // Default constructor
        //
        public BlendModeItem()
        {
            // Text stays null here; only the mode gets a default, Normal.
            m_blendMode = RendererBlendModeType.Normal;
        }
    }
}
