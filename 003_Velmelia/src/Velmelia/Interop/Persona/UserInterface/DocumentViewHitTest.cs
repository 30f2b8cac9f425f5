/*
 * Declares a hit-test class whose only member is an empty parameterless constructor.
 */
using System.Windows;
using System.Windows.Controls;


namespace Velmelia.Interop.Persona.UserInterface
{
  public class DocumentViewHitTest
  {
    // Constructor
    //***********************************************************************************************
    public DocumentViewHitTest()
    {
    }
  }
}
