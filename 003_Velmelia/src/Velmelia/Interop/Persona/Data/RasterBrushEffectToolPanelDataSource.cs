using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.DataBindings;
using Velmelia.Interop.Persona.EffectControls.CommandBar;
using Velmelia.Interop.Persona.EffectControls.RasterToolControls;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Adds nothing beyond the base behaviour; the override below only forwards to the base class.
    /// </summary>
    public class RasterBrushEffectToolPanelDataSource : EffectToolPanelDataSource
	{
		/// <summary>
		/// <para>
		/// Called when the DocumentView and any associated properties are changed.
		/// </para>
		///	</summary>
		protected override void OnDocumentViewChanged()
		{
			base.OnDocumentViewChanged();

		}
	}
}
