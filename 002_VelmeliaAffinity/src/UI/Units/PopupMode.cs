/*
 * Lists popup modes: None at value zero, then Slider and EditableSlider.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Units {
    public enum PopupMode {
        None,
        Slider,
        EditableSlider
    }
}
