using System.Globalization;
using Velmelia.Interop.Persona.Units;
using Velmelia.Interop.Persona.UserInterface;
using Xunit;

namespace Velmelia.Tests
{
    /// <summary>
    /// The context bar's unit editor items.
    /// </summary>
    public class MainWindowBarsTests
    {
        [Fact]
        public void ADraggedSliderNumberKeepsTheItemsUnit()
        {
            var item = new UnitEditorEditableSliderContextBarItem { UnitValue = new UnitValue(10, UnitType.Point) };

            // The slider's number comes back through the value's type converter, as a plain number.
            item.UnitValue = (UnitValue)new UnitValueTypeConverter().ConvertFrom(null, CultureInfo.InvariantCulture, 12.5);

            Assert.Equal(UnitType.Point, item.UnitValue.UnitType);
            Assert.Equal(12.5, item.UnitValue.Value);
        }

        [Fact]
        public void AValueWithAUnitTakesItsOwnUnit()
        {
            var item = new UnitEditorContextBarItem { UnitValue = new UnitValue(10, UnitType.Point) };

            item.UnitValue = new UnitValue(3, UnitType.Millimeter);

            Assert.Equal(UnitType.Millimeter, item.UnitValue.UnitType);
        }
    }
}
