using Velmelia.Interop.Persona.Controls;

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
