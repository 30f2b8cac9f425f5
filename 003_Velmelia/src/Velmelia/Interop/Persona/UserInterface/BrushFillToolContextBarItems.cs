/*
 * Context bar items for fill tools. Three fill subclasses each name the tool type they prefer. The
 * content and context combo boxes get their default values by building a fresh instance and
 * updating it without preview. Picking a context switches the current view between the vector fill
 * and vector line fill tools and then refreshes the bar. The hatch colour items reload their
 * colour after each update.
 */
using System;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.UserInterface
{
    public class BrushFillToolContextBarItems : FillToolContextBarItems
    {
        /// <summary>
        /// Brush fill maps to the vector fill tool, the same tool that the Fill context selects.
        /// </summary>
        public override ToolType GetPreferredToolType()
        {
            return ToolType.VectorFill;
        }
    }

    public class PenFillToolContextBarItems : FillToolContextBarItems
    {
        /// <summary>
        /// Pen fill maps to the vector line fill tool, matching the Stroke context.
        /// </summary>
        public override ToolType GetPreferredToolType()
        {
            return ToolType.VectorLineFill;
        }
    }

    public class GradientFillToolContextBarItems : FillToolContextBarItems
    {
        public override ToolType GetPreferredToolType()
        {
            return ToolType.RasterGradient;
        }
    }
    
    internal partial class ContentTypeComboBox : ComboBoxContextBarItem
    {
        private bool m_updateing;

        /// <summary>
        /// The throwaway combo only yields a value after Update fills in its selection, so Update
        /// has to run before GetContentType.
        /// </summary>
        public static ContentType GetDefaultContentType()
        {
            ContentTypeComboBox combo = new ContentTypeComboBox();
            combo.Update(preview: false);
            return combo.GetContentType();
        }
    }

    internal partial class ContextComboBox : ComboBoxContextBarItem
    {
        /// <summary>
        /// Works the same way as GetDefaultContentType, but reads the fill context instead of the
        /// content type.
        /// </summary>
        public static global::Affinity.FillContextType GetDefaultContextType()
        {
            ContextComboBox combo = new ContextComboBox();
            combo.Update(preview: false);
            return combo.GetContextType();
        }

        protected override void OnSelectedItemChanged()
        {
            // The base handler runs first, so the new selection is in place before GetContextType
            // reads it.
            base.OnSelectedItemChanged();
            IDocumentView currentView = Application.Current.GetService<IDocumentViewService>().CurrentView;
            global::Affinity.FillContextType contextType = GetContextType();
            // Fill selects VectorFill and Stroke selects VectorLineFill; any other context leaves
            // the view's tool type unchanged.
            switch (contextType)
            {
                case global::Affinity.FillContextType.Fill:
                    currentView.ToolType = ToolType.VectorFill;
                    break;
                case global::Affinity.FillContextType.Stroke:
                    currentView.ToolType = ToolType.VectorLineFill;
                    break;
            }
            // The bar is refreshed after the tool changes, so its items match the newly chosen
            // tool.
            ContextBarManager.Instance.RefreshItems();
            // Keeps this instance reachable until the calls above have finished, so it can't be
            // collected while they are still using it.
            GC.KeepAlive(this);
        }
    }

    internal class ExtendComboBox : ComboBoxContextBarItem
    {
    }

    internal class SamplerComboBox : ComboBoxContextBarItem
    {
    }

    public class TypeComboBox : ComboBoxContextBarItem
    {
    }

    internal class HatchUnitsComboBox : ComboBoxContextBarItem
    {
    }

    internal partial class HatchFillColourContextBarItem : ColourContextBarItem
    {
        public override void Update([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool preview)
        {
            // The base update runs first; the colour is then read from the current state, so the
            // item shows the latest fill colour.
            base.Update(preview);
            Colour = GetCurrentColour();
            GC.KeepAlive(this);
        }
    }

    internal partial class HatchStrokeColourContextBarItem : ColourContextBarItem
    {
        public override void Update([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool preview)
        {
            // This does the same as the fill item, but for the hatch stroke colour.
            base.Update(preview);
            Colour = GetCurrentColour();
            GC.KeepAlive(this);
        }
    }
}
