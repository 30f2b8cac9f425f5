using System.Windows;


namespace Velmelia.Interop.Persona.UserInterface
{
  /// <summary>
  /// derived class for the extra context bar stuffs
  /// </summary>
  public class DiamondShapeToolContextBarItems : ShapeToolContextBarItems
  {
    // Overrides
    //***************************************************************************
    public override ToolType GetPreferredToolType()
    {
      // This bar always asks for the diamond shape tool, whatever its base class would choose.
      return ToolType.ShapeDiamond;
    }
  }
}
