/*
 * Fill popup item whose Context always reports the mesh colour context, and whose constructor
 * limits it to solid fills.
 */
using Velmelia.Interop.Persona.ColourToys.Internal;

namespace Velmelia.Interop.Persona.UserInterface
{
	public class MeshFillPopupContextBarItem : FillPopupContextBarItem
	{
		public MeshFillPopupContextBarItem()
			: base()
		{
			SolidFillOnly = true;
		}

		public override ColourContext Context
		{
			get { return ColourContext.Mesh; }
		}
	}
}
