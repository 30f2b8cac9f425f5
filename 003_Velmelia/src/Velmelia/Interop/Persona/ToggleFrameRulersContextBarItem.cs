/*
 * A context-bar toggle that saves the frame-rulers setting along with its own state. It writes the
 * setting to, and reads it from, the item's serialisable properties under one key.
 */
using System.Windows.Input;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona;

internal class ToggleFrameRulersContextBarItem : ToggleImageButtonContextBarItem
{
    public ToggleFrameRulersContextBarItem(ICommand command, string toolTip) 
        : base(command, toolTip)
    {
            
    }

    public override void SaveState()
    {
        base.SaveState();
            
        var dictionary = GetSerialisableProperties();
        dictionary["ShowFrameRulers"] = UserInterface.ServifcationSettings.FrameRulersEnabled;
    }

    public override void RestoreState()
    {
        object outObject = null;
        base.RestoreState();
            
        var dictionary = GetSerialisableProperties();
        outObject = null;
        // A missing key leaves the current setting untouched. A stored value that is not a bool
        // makes the cast throw.
        if (dictionary.TryGetValue("ShowFrameRulers", out outObject))
        {
            UserInterface.ServifcationSettings.FrameRulersEnabled = (bool)outObject;
        }
    }
}
