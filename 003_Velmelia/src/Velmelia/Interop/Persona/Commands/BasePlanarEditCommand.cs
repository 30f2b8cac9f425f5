/*
 * Defines checked view commands whose checked state and executability are refreshed whenever the
 * current view's tool changes. The abstract base subscribes each instance to the notification
 * service's CurrentViewToolChanged event at construction, and its handler re-evaluates the checked
 * state and then raises CanExecuteChanged. The six concrete subclasses only supply distinct icon
 * names.
 */
using System;
using Velmelia.Interop.Persona.Services;
using static Velmelia.Interop.Persona.Services.NotificationService;

namespace Velmelia.Interop.Persona.Commands
{
    public abstract class BasePlanarEditCommand : CheckedViewCommand
    {
        public BasePlanarEditCommand()
        {
            // The handler is attached per instance, so every constructed subclass refreshes
            // independently when the tool changes.
            GetService<INotificationService>().CurrentViewToolChanged += OnToolChangedHandler;
            GC.KeepAlive(this);
        }

        public void OnToolChangedHandler(object sender, DocumentViewEventArgs e)
        {
            // Checked state is updated before CanExecuteChanged is raised, so listeners that
            // re-query the command see the new checked value.
            UpdateIsChecked();
            RaiseCanExecuteChanged();
        }
    }

    public class ToggleEditInPlaneCommand : BasePlanarEditCommand
    {
        public override string IconName
        {
            get { return "edit_in_plane"; }
        }

        public ToggleEditInPlaneCommand()
        {
        }
    }

    public class CorrectToPlaneCommand : BasePlanarEditCommand
    {
        public override string IconName
        {
            get { return "correct_to_plane"; }
        }

        public CorrectToPlaneCommand()
        {
        }
    }

    public class PlanarFlipHorzCommand : BasePlanarEditCommand
    {
        public override string IconName
        {
            get { return "planar_flip_horizontal"; }
        }

        public PlanarFlipHorzCommand()
        {
        }
    }

    public class PlanarFlipVertCommand : BasePlanarEditCommand
    {
        public override string IconName
        {
            get { return "planar_flip_vertical"; }
        }

        public PlanarFlipVertCommand()
        {
        }
    }

    public class PlanarRotClockwiseCommand : BasePlanarEditCommand
    {
        public override string IconName
        {
            get { return "planar_rotate_clockwise"; }
        }

        public PlanarRotClockwiseCommand()
        {
        }
    }

    public class PlanarRotAntiClockwiseCommand : BasePlanarEditCommand
    {
        public override string IconName
        {
            get { return "planar_rotate_anti_clockwise"; }
        }

        public PlanarRotAntiClockwiseCommand()
        {
        }
    }
}
