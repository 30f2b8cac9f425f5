/*
 * Declares six internal combo-box context bar items, each an empty subclass of
 * ComboBoxContextBarItem that adds no members beyond a parameterless constructor.
 */
using Velmelia.Interop.Persona.UserInterface;

namespace aar
{
    internal class PDFPassthroughPopup : ComboBoxContextBarItem
    {
      /// <summary>
      /// An empty body means construction runs only the base constructor.
      /// </summary>
      public PDFPassthroughPopup()
      {
      }
    }
    internal class ChooseSpreadComboBox : ComboBoxContextBarItem
    {
      public ChooseSpreadComboBox() { }
    }
    internal class ChooseBoundingBoxPopup : ComboBoxContextBarItem
    {
      public ChooseBoundingBoxPopup() { }
    }
    internal class ChooseArtboardComboBox : ComboBoxContextBarItem
    {
      public ChooseArtboardComboBox() { }
    }
    internal class PatternSamplerComboBox : ComboBoxContextBarItem
    {
      public PatternSamplerComboBox() {
      }
    }
    internal class ClickActionComboBox : ComboBoxContextBarItem
    {
      public ClickActionComboBox() {
      }
    }
}
