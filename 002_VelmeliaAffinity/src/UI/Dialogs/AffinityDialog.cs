using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Base of the program's dialogs and panels. A dialog names its OK and Cancel buttons
    /// AcceptButton and CancelButton; this class runs OnAcceptButtonExecute and
    /// OnCancelButtonExecute for them. Accepting closes the dialog only when Validate passes;
    /// cancelling, by the button, by Escape or by closing the window, closes it only when
    /// PerformCancel agrees. A data source that decides itself when the dialog closes raises its
    /// close request, which OnRequestClose turns into accepting or cancelling.
    /// </summary>
    public class AffinityDialog : CustomWindow
    {
        private bool m_isClosingHandled;
        private bool m_buttonsHooked;

        public AffinityDialog()
        {
            OverrideFocus = true;
            ShowInTaskbar = false;
            Loaded += AffinityDialog_Loaded;
        }

        /// <summary>
        /// True when the dialog puts the keyboard focus on its first control as it opens (see
        /// InitialiseFocus); panels that leave the focus in the document set it false.
        /// </summary>
        public bool OverrideFocus { get; set; }

        /// <summary>
        /// True when the dialog opens where a dialog of its class last closed, and keeps its place
        /// in the window settings when it closes.
        /// </summary>
        public bool ShouldRememberPosition { get; set; }

        /// <summary>
        /// True (the default) when moving the dialog to an edge of the screen does not snap it to
        /// that edge: while it is moved it takes no resizing, which is what snapping needs.
        /// </summary>
        public bool DisableAeroSnap { get; set; } = true;

        private ResizeMode? m_resizeModeBeforeMove;

        private static Velmelia.Affinity.Settings.WindowSettings GetWindowSettings()
        {
            return (System.Windows.Application.Current as Velmelia.Interop.Persona.Application)?.GetSettings<Velmelia.Affinity.Settings.WindowSettings>();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            if (ShouldRememberPosition)
            {
                GetWindowSettings()?.ApplyTo(this);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            if (ShouldRememberPosition)
            {
                GetWindowSettings()?.SetFrom(this);
            }
            base.OnClosed(e);
        }

        protected override void WmMoving(ref bool handled)
        {
            base.WmMoving(ref handled);
            if (DisableAeroSnap && m_resizeModeBeforeMove == null && ResizeMode != ResizeMode.NoResize)
            {
                m_resizeModeBeforeMove = ResizeMode;
                ResizeMode = ResizeMode.NoResize;
            }
        }

        protected override void WmExitSizeMove(ref bool handled)
        {
            base.WmExitSizeMove(ref handled);
            if (m_resizeModeBeforeMove != null)
            {
                ResizeMode = m_resizeModeBeforeMove.Value;
                m_resizeModeBeforeMove = null;
            }
        }

        private void AffinityDialog_Loaded(object sender, RoutedEventArgs e)
        {
            HookButtons();
            if (OverrideFocus)
            {
                InitialiseFocus();
            }
        }

        /// <summary>
        /// The buttons are looked up by name once the markup has connected them.
        /// </summary>
        private void HookButtons()
        {
            if (m_buttonsHooked)
            {
                return;
            }
            m_buttonsHooked = true;

            if (FindName("AcceptButton") is ButtonBase acceptButton)
            {
                acceptButton.Click += (s, args) => OnAcceptButtonExecute(acceptButton.CommandParameter);
            }
            if (FindName("CancelButton") is ButtonBase cancelButton)
            {
                if (cancelButton is Button button)
                {
                    // Escape is handled in OnPreviewKeyDown, so the button's own cancel handling
                    // does not close the window behind PerformCancel's back.
                    button.IsCancel = false;
                }
                cancelButton.Click += (s, args) => OnCancelButtonExecute(cancelButton.CommandParameter);
            }
        }

        /// <summary>
        /// Puts the focus on the first control that takes it.
        /// </summary>
        protected virtual void InitialiseFocus()
        {
            MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
        }

        /// <summary>
        /// Checks the dialog's values before it is accepted. A dialog whose values are not
        /// acceptable returns false and stays open.
        /// </summary>
        protected virtual bool Validate()
        {
            return true;
        }

        /// <summary>
        /// Accepts the dialog: when Validate passes it closes, giving true to ShowDialog.
        /// </summary>
        protected virtual void OnAcceptButtonExecute(object param)
        {
            if (!Validate())
            {
                return;
            }
            Close(true);
        }

        /// <summary>
        /// Cancels the dialog: when PerformCancel agrees, CloseWindow closes it.
        /// </summary>
        protected virtual void OnCancelButtonExecute(object param)
        {
            if (PerformCancel())
            {
                CloseWindow();
            }
        }

        /// <summary>
        /// Undoes what the dialog changed. Returns false to keep the dialog open (when something
        /// else decides when it closes).
        /// </summary>
        protected virtual bool PerformCancel()
        {
            return true;
        }

        /// <summary>
        /// Closes the dialog after a cancel, giving false to ShowDialog.
        /// </summary>
        protected virtual void CloseWindow()
        {
            Close(false);
        }

        /// <summary>
        /// The close request of a data source: accepts when its arguments say OK, else cancels.
        /// The dialog closes without asking Validate or PerformCancel again, since the data source
        /// has decided.
        /// </summary>
        protected void OnRequestClose(object sender, EventArgs e)
        {
            DismissEventArgs dismiss = e as DismissEventArgs;
            Close(dismiss != null && dismiss.IsOK);
        }

        /// <summary>
        /// Closes the dialog without asking Validate or PerformCancel, giving accepted to ShowDialog.
        /// </summary>
        protected void Close(bool accepted)
        {
            m_isClosingHandled = true;
            try
            {
                // Setting the result closes a dialog shown with ShowDialog.
                DialogResult = accepted;
            }
            catch (InvalidOperationException)
            {
                // A dialog shown with Show has no result to give.
                Close();
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (!e.Handled && e.Key == Key.Escape)
            {
                e.Handled = true;
                OnCancelButtonExecute(null);
            }
        }

        /// <summary>
        /// Closing the window by its close box or by the system counts as cancelling: the window
        /// stays open when PerformCancel refuses, and CloseWindow then has its say once this
        /// close is over (a close asked for while it is being cancelled would be lost).
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!m_isClosingHandled && !e.Cancel)
            {
                if (!PerformCancel())
                {
                    e.Cancel = true;
                    Dispatcher.BeginInvoke(new Action(CloseWindow));
                }
            }
            base.OnClosing(e);
            if (e.Cancel)
            {
                m_isClosingHandled = false;
            }
        }
    }
}
