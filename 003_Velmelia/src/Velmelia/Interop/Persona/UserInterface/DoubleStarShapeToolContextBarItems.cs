using System.Windows;


namespace Velmelia.Interop.Persona.UserInterface
{
  /// <summary>
  /// derived class for the extra context bar stuffs
  /// </summary>
  public class DoubleStarShapeToolContextBarItems : ShapeToolContextBarItems
  {
    // Overrides
    //***************************************************************************
    public override ToolType GetPreferredToolType()
    {
      // This bar always asks for the double star shape tool, whatever its base class would choose.
      return ToolType.ShapeDoubleStar;
    }
  }
}
