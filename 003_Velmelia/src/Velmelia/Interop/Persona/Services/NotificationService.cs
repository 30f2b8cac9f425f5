/*
 * Offers thirteen public events about the current view, tools, scripts, fonts, fill and colour
 * picker. Each event is paired with a public Raise_ method that invokes it with the sender and
 * arguments the caller passes, so any holder of the service can fire an event as well as listen to
 * it. Raising an event that has no subscribers does nothing. Otherwise the handlers run
 * synchronously on the raising thread in subscription order, and an exception thrown by one of
 * them stops the rest and reaches the caller of Raise_.
 */
using System;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// The notification service: keeps the handlers of each notification and calls them when the
    /// notification is raised, by the program or by the engine through the interop layer.
    /// </summary>
    public class NotificationService : INotificationService
    {
        /// <summary>
        /// These are field-like events, so the compiler-generated add and remove accessors update
        /// the list with an atomic compare-and-swap rather than taking a lock.
        /// </summary>
        public event DocumentViewEventHandler CurrentViewToolChanged;
        public event EventHandler CurrentViewZoomChanged;
        public event EventHandler CurrentViewScrollChanged;
        public event EventHandler CurrentViewRotated;
        public event EventHandler ActiveViewIndexChanged;
        public event EventHandler ScriptsChanged;
        public event EventHandler FontCacheChanged;
        public event EventHandler ShowWordCountChanged;
        public event EventHandler FillContextChanged;
        public event EventHandler PreviousViewPoint;
        public event EventHandler NextViewPoint;
        /// <summary>
        /// The two generic events deliver a payload to their handlers. Like every Raise_ method,
        /// theirs pass e on unchanged, so whatever object the caller builds is what each handler
        /// receives.
        /// </summary>
        public event EventHandler<BoolEventArgs> ToolsCustomisationChanged;
        public event EventHandler<PersonaColourEventArgs> ColourPickerChanged;

        public void Raise_ShowWordCountChanged(object sender, EventArgs e)
        {
            // ?.Invoke reads the event field once, so a handler removed on another thread between
            // the null check and the call cannot cause a null reference here.
            ShowWordCountChanged?.Invoke(sender, e);
        }

        public void Raise_ColourPickerChanged(object sender, PersonaColourEventArgs e)
        {
            ColourPickerChanged?.Invoke(sender, e);
        }

        public void Raise_FillContextChanged(object sender, EventArgs e)
        {
            FillContextChanged?.Invoke(sender, e);
        }

        public void Raise_PreviousViewPoint(object sender, EventArgs e)
        {
            PreviousViewPoint?.Invoke(sender, e);
        }

        public void Raise_NextViewPoint(object sender, EventArgs e)
        {
            NextViewPoint?.Invoke(sender, e);
        }

        public void Raise_CurrentViewToolChanged(object sender, DocumentViewEventArgs e)
        {
            CurrentViewToolChanged?.Invoke(sender, e);
        }

        public void Raise_CurrentViewZoomChanged(object sender, EventArgs e)
        {
            CurrentViewZoomChanged?.Invoke(sender, e);
        }

        public void Raise_CurrentViewScrollChanged(object sender, EventArgs e)
        {
            CurrentViewScrollChanged?.Invoke(sender, e);
        }

        public void Raise_CurrentViewRotated(object sender, EventArgs e)
        {
            CurrentViewRotated?.Invoke(sender, e);
        }

        public void Raise_ActiveViewIndexChanged(object sender, EventArgs e)
        {
            ActiveViewIndexChanged?.Invoke(sender, e);
        }

        public void Raise_ScriptsChanged(object sender, EventArgs e)
        {
            ScriptsChanged?.Invoke(sender, e);
        }

        public void Raise_FontCacheChanged(object sender, EventArgs e)
        {
            FontCacheChanged?.Invoke(sender, e);
        }

        public void Raise_ToolsCustomisationChanged(object sender, BoolEventArgs e)
        {
            ToolsCustomisationChanged?.Invoke(sender, e);
        }
    }
}
