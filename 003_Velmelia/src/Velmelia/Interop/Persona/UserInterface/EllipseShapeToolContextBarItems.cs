namespace Velmelia.Interop.Persona.UserInterface
{
	public class EllipseShapeToolContextBarItems : ShapeToolContextBarItems
	{
		/// <summary>
		/// Ties these context bar items to the ellipse shape tool.
		/// </summary>
		public override ToolType GetPreferredToolType()
		{
			return ToolType.ShapeEllipse;
		}
	}
}
