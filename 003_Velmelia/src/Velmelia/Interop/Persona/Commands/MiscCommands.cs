using System;
using System.Windows;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using Velmelia.Interop;
using Velmelia.Interop.Persona.UserInterface;
using Environment = System.Environment;
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using System.Windows.Controls;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Command that toggles snapping
    /// </summary>
    public class ToggleSnappingCommand : Command
    {
        public override bool CanExecute(object parameter)
        {
            // Snapping only applies to an open document, so with none the command is disabled.
            return GetCurrentDocument() != null;
        }
    }
    /// <summary>
    /// Command that toggles unicode
    /// </summary>
    public class ToggleUnicodeCommand : Command
    {
    }

    /// <summary>
    /// Command that toggles transparent backgrounds
    /// </summary>
    public class TransparentBackgroundCommand : Command
    {
    }

    /// <summary>
    /// Command that updates a toc object
    /// </summary>
    public class UpdateTocCommand : ViewCommand
    {
    }

    /// <summary>
    /// Command that updates all toc objects in document
    /// </summary>
    public class UpdateAllTocsCommand : ViewCommand
    {
    }

    /// <summary>
    /// Command that resets view rotation
    /// </summary>
    public class ResetRotationCommand : ViewCommand
    {
        public override void Execute(object parameter)
        {
            // Assumes a current view exists; if it returns null this throws, since nothing is
            // checked first.
            GetCurrentView().ResetRotation();
            // Holds this command alive until the rotation reset has returned.
            GC.KeepAlive(this);
        }
    }
}
