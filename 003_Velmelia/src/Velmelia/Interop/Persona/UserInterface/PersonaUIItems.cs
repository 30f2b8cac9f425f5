/*
 * Shape-tool context bars that differ by the tool type each prefers: one rectangle variant and two
 * picture-frame variants built on the rectangle and ellipse bars. Both picture-frame classes first
 * ask XapToolbarToContextBarItemFactory for an image-frame relocation item for each toolbar entry.
 * When that returns null, they fall back to the inherited CreateItem, so every other item matches
 * the shape bar they extend.
 */
using System.Windows;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using System.Windows;

namespace Velmelia.Interop.Persona.UserInterface
{
	public class RectangleShapeToolContextBarItems : ShapeToolContextBarItems
	{
		public override ToolType GetPreferredToolType()
		{
			return ToolType.ShapeRectangle;
		}
	}

	public class PictureFrameRectangleToolContextBarItems : RectangleShapeToolContextBarItems
	{
		public override ToolType GetPreferredToolType()
		{
			return ToolType.PictureFrameRectangle;
		}

		internal override ContextBarItem CreateItem(Affinity.ContextToolbarItem toolbarItem)
		{
			// A non-null result takes precedence; a null result passes the toolbar item on to the
			// rectangle bar's own CreateItem.
			ContextBarItem item = XapToolbarToContextBarItemFactory.CreateImageFrameRelocationBehaviorItem(toolbarItem);
			if (item != null)
				return item;
			return base.CreateItem(toolbarItem);
		}
	}

	public class PictureFrameEllipseToolContextBarItems : EllipseShapeToolContextBarItems
	{
		public override ToolType GetPreferredToolType()
		{
			return ToolType.PictureFrameEllipse;
		}

		internal override ContextBarItem CreateItem(Affinity.ContextToolbarItem toolbarItem)
		{
			// Same precedence as the rectangle frame, except the fallback is the ellipse bar's
			// CreateItem.
			ContextBarItem item = XapToolbarToContextBarItemFactory.CreateImageFrameRelocationBehaviorItem(toolbarItem);
			if (item != null)
				return item;
			return base.CreateItem(toolbarItem);
		}
	}
}
