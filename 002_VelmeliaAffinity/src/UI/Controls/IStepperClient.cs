/*
 * Contract for stepping a value up or down with a rounding modifier, plus start, end and
 * paired-element hooks.
 */
using System.Windows;

namespace Velmelia.Affinity.UI.Controls;

public interface IStepperClient
{
    bool Step(bool up, double roundingModifier);
    bool StartStep();
    bool EndStep();
    void AttachPairedElement(FrameworkElement element);
}
