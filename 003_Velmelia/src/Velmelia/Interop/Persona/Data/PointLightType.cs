using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// This class inherits from LightType and exposes light type point specific properties
	/// </summary>
	public class PointLightType : LightType
	{
		/// <summary>
		/// Sets the current light source
		/// </summary>
		/// <param name="lightSource">Light source to set</param>
		public override unsafe void SetLightSource(RasterTools.LightSource* lightSource)
		{
			// Adds no point specific behaviour; the override only forwards to LightType so the
			// point light has its own entry for the native light source.
			base.SetLightSource(lightSource);
		}

		/// <summary>
		/// Gets the current light source
		/// </summary>
		/// <param name="lightSource">Light source to fill</param>
		public override unsafe void GetLightSource(RasterTools.LightSource* lightSource)
		{
			// Fills the caller's native structure through the base implementation; the pointer
			// must stay valid for the whole call.
			base.GetLightSource(lightSource);
		}
    }
}
