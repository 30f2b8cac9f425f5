using System;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// Tells the parts of the program about changes that concern more than one of them: the
    /// current view's tool, zoom, scroll and rotation, the scripts, the font cache, the colour
    /// picker. Each Raise_ method raises the event of its name.
    /// </summary>
    public interface INotificationService : IService
    {
        event DocumentViewEventHandler CurrentViewToolChanged;
        event EventHandler CurrentViewZoomChanged;
        event EventHandler CurrentViewScrollChanged;
        event EventHandler CurrentViewRotated;
        event EventHandler ActiveViewIndexChanged;
        event EventHandler ScriptsChanged;
        event EventHandler FontCacheChanged;
        event EventHandler ShowWordCountChanged;
        event EventHandler FillContextChanged;
        event EventHandler PreviousViewPoint;
        event EventHandler NextViewPoint;
        event EventHandler<BoolEventArgs> ToolsCustomisationChanged;
        event EventHandler<PersonaColourEventArgs> ColourPickerChanged;

        void Raise_ColourPickerChanged(object sender, PersonaColourEventArgs e);
        void Raise_FillContextChanged(object sender, EventArgs e);
        void Raise_PreviousViewPoint(object sender, EventArgs e);
        void Raise_NextViewPoint(object sender, EventArgs e);
    }
}
