/*
 * Shows short notification windows, called toasts, over the application window. Every public
 * overload builds a ToastItem whose ToastWindow starts fully transparent. Until
 * OnAppStartupComplete is called these items are only queued; after that each is added to the
 * toasts list, shown, faded in, and stacked down from the top-right corner of the current
 * document's render control, or of the main window if there is none. Once the fade-in finishes, a
 * toast that may expire gets an expiry time scaled to its text length, and a one-second
 * DispatcherTimer fades out and removes toasts whose time has passed. Close and action clicks find
 * the toast by its window, hovering pauses the timer, and each removal animates the remaining
 * toasts into their new places.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Services.CloudServicesHelpers;
using Velmelia.Interop.Persona.Settings;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Velmelia.Affinity.Services
{ 
    internal class ToastService : IToastService
    {
        /// <summary>
        /// Ties a toast's window to its type, text, optional action and running storyboards.
        /// expirytime is a time of day, and it stays null for types that never expire, so the timer
        /// skips those toasts.
        /// </summary>
        private class ToastItem
        {
            //system level
            public UI.ToastWindow Window;
            public ToastType Type;
            public string Title;
            public string Description;
            public Action Action;

            //animation level
            public Storyboard fadeIn;
            public Storyboard fadeOut;
            public Storyboard move;
            public TimeSpan? expirytime;

            // Used for toasts coming from the document model
            public IDocumentView DocumentView;
        }

        /// <summary>
        /// Bounds, in seconds, on how long a toast stays up after its fade-in finishes.
        /// </summary>
        private static double s_minToastDuration = 4;
        private static double s_maxToastDuration = 15;

        /// <summary>
        /// The list order is the on-screen order from the top down, because UpdateLayout places
        /// toasts in this order.
        /// </summary>
        private List<ToastItem> toasts = new List<ToastItem>();
        /// <summary>
        /// Started once the first expiring toast finishes fading in. Stopped when the list becomes
        /// empty or the mouse enters a toast.
        /// </summary>
        private DispatcherTimer timer = new DispatcherTimer();
        private Duration FADE_DURATION = TimeSpan.FromSeconds(0.5f);
        private Duration MOVE_DURATION = TimeSpan.FromSeconds(1.0f);
        /// <summary>
        /// Vertical space in DIPs between stacked toasts, also added once to the first toast's
        /// offset.
        /// </summary>
        private int Gap = 5;

        /// <summary>
        /// While this is false, new toasts go only into m_pendingToasts and no window is shown.
        /// </summary>
        private bool m_appStartupComplete = false;
        private List<ToastItem> m_pendingToasts = new List<ToastItem>();

        public ToastService()
        {
            m_appStartupComplete = false;
            m_pendingToasts = new List<ToastItem>();
            // With a one-second tick, a toast can stay up to about a second past its expiry before
            // its fade-out starts.
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.Tick += (sender, e) => 
            {
                // check for expired toasts

                RemoveToast();
            };
        }

        #region IToastService

        public void ShowToast(string title, string description, bool useDocPreview)
        {
            ShowToast(ToastType.Default, title, description, true);
        }

        public void ShowToast(ToastType type, string description)
        {
            // Assistant and MachineLearning toasts are dropped entirely when the assistant Alert
            // setting is off. Other types skip the settings lookup.
            if (type == ToastType.Assistant || type == ToastType.MachineLearning)
            {
                ISettingsService settingsService = Application.Current.GetService<ISettingsService>();
                var assistantSettings = settingsService.GetSettings<AssistantSettings>();

                if (!assistantSettings.Alert)
                {
                    return;
                }
            }

            // The title comes from the type: those same two types get the assistant title, and
            // every other type gets the develop assistant title.
            ShowToast(type, type == ToastType.Assistant || type == ToastType.MachineLearning ? Resources.StringTable.Toast_AssistantTitle : Resources.StringTable.Toast_DevelopAssistantTitle, description);
        }

        public void ShowToast(string title, string description)
        {
            ShowToast(ToastType.Default, title, description, false);
        }

        public void ShowToast(ToastType type, string title, string description)
        {
            ShowToast(type, title, description, false);
        }

        public void ShowToast(ToastType type, string title, string description, IDocumentView documentView)
        {
            ShowToast(type, title, description, false, documentView, null);
        }

        public void OnCloseClicked(object toastWindow)
        {
            // FindToast returns -1 for a window not in the list, and RemoveToast ignores that
            // index, so a click on a toast that has already been removed does nothing.
            int index = FindToast(toastWindow);
            RemoveToast(index);
        }

        public void OnActionClicked(object toastWindow)
        {
            int index = FindToast(toastWindow);
            if(index < 0 || index >= toasts.Count)
            {
                return;
            }

            ToastItem toast = toasts[index];
            // A toast that carries its own action is removed first and the action is then invoked.
            // The type-based handling below is skipped for it.
            if(toast.Action != null)
            {
                RemoveToast(index);
                toast.Action();

                return;
            }

            // Only the default case removes the toast. Assistant, MachineLearning, Font and
            // resource toasts stay on screen after their command runs, and Person toasts ignore
            // the click.
            switch(toast.Type)
            {
                case ToastType.Assistant:
                    {
                        Commands.ShowAssistantManagerCommand command = new Commands.ShowAssistantManagerCommand();
                        command.Execute(null);
                    }
                    break;

                case ToastType.MachineLearning:
                    {
                        Commands.ShowMachineLearningManagerCommand command = new Commands.ShowMachineLearningManagerCommand();
                        command.Execute(null);
                    }
                    break;

                case ToastType.Font:
                    {
                        Command command = new Commands.ShowFontManagerCommand();
                        command.Execute(null);
                    }
                    break;

                // Resource toasts first switch the current document view to the one the toast came
                // from, if it differs. The toast's type is then passed as the command parameter.
                case ToastType.ResourceMapped:
                case ToastType.LocateMissingResource:
                {
                    // Switch the view to the one in our toast
                    if (toast.DocumentView != null)
                    {
                        IDocumentViewService docService = Application.Current.GetService<IDocumentViewService>();

                        if (docService.CurrentView != toast.DocumentView)
                        {
                            docService.CurrentView = toast.DocumentView;
                        }
                    }

                    Commands.ShowResourceManagerCommand command = new Commands.ShowResourceManagerCommand();
                    command.Execute(toast.Type);
                }
                break;

                case ToastType.Person:
                    break;

                default:
                    RemoveToast(index);
                    break;
            }
        }

        public void OnMouseEnter(object toastWindow)
        {
            // Stopping the shared timer pauses expiry for every toast, not just the one under the
            // pointer. Leaving restarts it even when no toast has an expiry time; the tick then
            // finds nothing to remove.
            timer.Stop();
        }

        public void OnMouseLeave(object toastWindow)
        {
            timer.Start();
        }

        public void ShowToast(ToastType type, string title, string description, bool useDocPreview)
        {
            ShowToast(type, title, description, useDocPreview, null, null);
        }

        public void ShowToast(ToastType type, string title, string description, bool useDocPreview, Action action)
        {
            ShowToast(type, title, description, useDocPreview, null, action);
        }

        public void ShowToast(ToastType type, string title, string description, IDocumentView documentView, Action action)
        {
            ShowToast(type, title, description, false, documentView, action);
        }

        public void ShowToast(ToastType type, string title, string description, bool useDocPreview, IDocumentView documentView, Action action)
        {
            // Early out if a toast already exists of the exact same type, title and description
            if (toasts.Count > 0)
            {
                // Only the most recent toast is compared, so an identical toast further back in
                // the list does not stop a new one. The text is read from the window's DataSource
                // rather than from the ToastItem fields.
                ToastItem previousToast = toasts[toasts.Count - 1];

                if (previousToast.Type == type && previousToast.Window.DataSource.Title == title && previousToast.Window.DataSource.Description == description)
                {
                    return;
                }
            }

            // Assistant toasts get a different icon and assistant related button text.
            string iconPath = "application.ico";
            // Assistant, Person and MachineLearning toasts get the assistant options icon; every
            // other type keeps the application icon.
            if (type == ToastType.Assistant || type == ToastType.Person || type == ToastType.MachineLearning)
            {
                iconPath = "assistantoptions";
            }
            ShowToast(type, iconPath, title, description, useDocPreview, documentView, action);
        }

        public void ShowToast(ToastType type, string iconPath, string title, string description, bool useDocPreview)
        {
            ShowToast(type, iconPath, title, description, useDocPreview, null, null);
        }

        public void ShowToast(ToastType type, string iconPath, string title, string description, bool useDocPreview, Action action)
        {
            ShowToast(type, iconPath, title, description, useDocPreview, null, action);
        }

        private void ShowToast(ToastType type, string iconPath, string title, string description, bool useDocPreview, IDocumentView documentView, Action action)
        {
            string buttonText = Resources.StringTable.Toast_GenericButtonText;
            // Picks the action button's label by type. Types not listed here, including Default
            // and UpdateAvailable, keep the generic label.
            switch (type)
            {
                case ToastType.Assistant:
                case ToastType.Person:
                    buttonText = Resources.StringTable.Toast_AssistantButtonText;
                    break;
                case ToastType.MachineLearning:
                    buttonText = Resources.StringTable.Toast_MachineLearningButtonText;
                    break;
                case ToastType.Font:
                    buttonText = Resources.StringTable.Toast_FontManagerButtonText;
                    break;
                case ToastType.ResourceMapped:
                case ToastType.LocateMissingResource:
                    buttonText = Resources.StringTable.Toast_ResourceManagerButtonText;
                    break;
                case ToastType.WelvilorAccountUpgradeResult:
                    buttonText = Resources.StringTable.Toast_WelvilorAccountUpgradeResultButtonText;
                    break;
                case ToastType.WelvilorAccountSettings:
                    buttonText = Resources.StringTable.Toast_WelvilorAccountSettingsButtonText;
                    break;
                default: break;
            }

            ToastItem item;
            // With useDocPreview the window gets a null icon path, so the iconPath argument is
            // dropped. In both branches the window starts at opacity 0 so the fade-in begins from
            // invisible.
            if (useDocPreview == true)
            {
                item = new ToastItem
                {
                    Window = new UI.ToastWindow(title, description, buttonText, null) { Opacity = 0 },
                    Type = type,
                    Title = title,
                    Description = description,
                    DocumentView = documentView,
                    Action = action
                };
            }
            else
            {
                item = new ToastItem
                {
                    Window = new UI.ToastWindow(title, description, buttonText, iconPath) { Opacity = 0 },
                    Type = type,
                    Title = title,
                    Description = description,
                    DocumentView = documentView,
                    Action = action
                };
            }

            // Before startup completes the item is only queued. OnAppStartupComplete shows the
            // queued items later.
            if (m_appStartupComplete == false)
            {
                m_pendingToasts.Add(item);
            }
            else
            {
                ShowToast(item);
            }
        }
        #endregion

        public void OnAppStartupComplete()
        {
            // Queued toasts are shown in the order they arrived. The flag is set only after the
            // queue is emptied, and toasts arriving later skip the queue.
            foreach(var toast in m_pendingToasts)
            {
                ShowToast(toast);
            }
            m_pendingToasts.Clear();

            m_appStartupComplete = true;
        }

        #region Private
        private void ShowToast(ToastItem toast)
        {
            // The toast joins the list before its window loads, so the layout pass run from Loaded
            // already includes it.
            toasts.Add(toast);
            
            toast.Window.Loaded += (sender, e) =>
            {
                // UpdateLayout fails when there is no current document view or when the screen
                // conversion throws. In that case one more attempt is queued on the dispatcher,
                // and if that also fails the window stays where it first appeared.
                if (!UpdateLayout(false))
                    Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => { UpdateLayout(false); }));
            };
            toast.Window.Owner = Application.Current.GetService<IWindowService>().MainWindow;
            toast.Window.Show();
            
            // The expiry time is set only when the fade-in finishes, so the half-second fade adds
            // to the time on screen.
            toast.fadeIn = StartAnimation(toast.Window, "Opacity", 0, 1, FADE_DURATION, () =>
            {
                // Are there any reasons we do not ever want to expire toasts?
                // If so, add the toast type here
                if(!ToastShouldExpire(toast.Type))
                {
                    return;
                }

                // Estimates reading time from the title and description lengths: characters
                // divided by 5 give words, and words divided by 200 give minutes. For example, 30
                // + 70 = 100 characters gives 20 words, 0.1 minutes, so 6 seconds. 15 characters
                // gives 0.9 seconds, raised to the 4-second minimum, and anything above 1250
                // characters is capped at 15 seconds.
                double wpm = 200f;
                double CPW = 5f;

                double length = (toast.Title.Length + toast.Description.Length) / CPW;
                double minutes = length / wpm;

                double duration = minutes * 60f; // convert from minutes to seconds
                duration = Math.Max(Math.Min(s_maxToastDuration, duration), s_minToastDuration);
                // Stored as a time of day, which the timer compares with DateTime.Now.TimeOfDay on
                // each tick.
                toast.expirytime = DateTime.Now.TimeOfDay + TimeSpan.FromSeconds(duration); //will take care if adding edge times

                if (!timer.IsEnabled)
                    timer.Start();
            });
        }

        private int FindToast(object toastWindow)
        {
            // Matches by reference against each toast's window and returns -1 when none matches.
            for (int i = 0; i < toasts.Count; i++)
            {
                if (toasts[i].Window == toastWindow)
                {
                    return i;
                }
            }

            return -1;
        }

        private void RemoveToast(int index)
        {
            // Out-of-range indexes, including the -1 from FindToast, are ignored.
            if (index < 0 || index >= toasts.Count)
                return;

            ToastItem removedToast = toasts[index];
            // The toast is only closed and removed when the fade-out completes. The Contains check
            // makes that completion do nothing if the toast has already left the list by another
            // path, and the remaining toasts then slide up into their new places.
            removedToast.fadeOut = StartAnimation(removedToast.Window, "Opacity", 1, 0, FADE_DURATION, () =>
            {
                if (toasts.Count > 0 && toasts.Contains(removedToast))
                {
                    removedToast.Window.Close();
                    toasts.Remove(removedToast);

                    if (toasts.Count == 0)
                        timer.Stop();

                    UpdateLayout(true);
                }
            });
        }

        private void RemoveToast()
        {
            if (toasts.Count <= 0)
                return;

            // Each tick starts a fade-out for every toast whose expiry time has passed. Closing
            // and removal happen later, in the fade's completion callback, which also stops the
            // timer once the list is empty.
            for (int i = toasts.Count - 1; i >= 0; i--)
            {
                ToastItem toast = toasts[i];
                if (toast.expirytime != null)
                {
                    if (DateTime.Now.TimeOfDay > toast.expirytime)
                    {
                        toast.fadeOut = StartAnimation(toast.Window, "Opacity", 1, 0, FADE_DURATION, 
                            () =>
                            {
                                if (toasts.Count > 0 && toast != null)
                                {
                                    toast.Window.Close();
                                    toasts.Remove(toast);

                                    if (toasts.Count == 0)
                                        timer.Stop();

                                    UpdateLayout(true);
                                }
                            });
                    }
                }
            }
        }

        /// <summary>
        /// Builds a storyboard with one eased DoubleAnimation on the named property and starts it
        /// right away. The storyboard is returned so callers can keep it on the ToastItem, and
        /// completed may be null.
        /// </summary>
        private Storyboard StartAnimation(DependencyObject target, string propertyName, double from, double to, Duration duration, Action completed)
        {
            DoubleAnimation animation = new DoubleAnimation();
            animation.From = from;
            animation.To = to;
            animation.Duration = duration;
            animation.EasingFunction = new CubicEase() { EasingMode = EasingMode.EaseInOut };

            Storyboard box = new Storyboard();
            box.Children.Add(animation);

            Storyboard.SetTarget(animation, target);
            Storyboard.SetTargetProperty(animation, new PropertyPath(propertyName));
            box.Completed += (o, ea) =>
            {
                if (completed != null)
                    completed();
            };
            box.Begin();

            return box;
        }

        /// <summary>
        /// Returns false, with no toast moved, when there is no current document view or when the
        /// screen conversion throws; the Loaded handler uses that result to retry. On success it
        /// returns true, and on removals animate slides the toasts vertically instead of placing
        /// them at once.
        /// </summary>
        private bool UpdateLayout(bool animate)
        {
            const double spaceFromBottom = 20;
            //reset Y positions of all active toasts based on the main window location
            double topOffset = spaceFromBottom + Gap;
            
            FrameworkElement parentView = Application.Current.GetService<IWindowService>().MainWindow;
            IDocumentView currentDocView = Application.Current.GetService<IDocumentViewService>().CurrentView;

            // Show the toasts on the current doc instead of the main window
            if (currentDocView == null)
            {
                return false;
            }

            // The render control is used when the current view has one; otherwise the toasts are
            // placed against the main window.
            if (currentDocView != null && currentDocView.RenderControl != null)
            {
                parentView = currentDocView.RenderControl;
            }

            foreach (ToastItem toast in toasts)
            {
                // We need to offset the topright point by the amount we want to move our toast picture along with the gap required
                Point topRight;
                try
                {
                    // PointToScreen throws when the parent is not yet connected to a presentation
                    // source. Any such failure stops the whole pass with false.
                    topRight = parentView.PointToScreen(new Point(parentView.ActualWidth, topOffset));
                }
                catch
                {
                    return false;
                }

                // convert device point to device-independent pixel point
                PresentationSource source = PresentationSource.FromVisual(parentView);
                // Window Left and Top are in device-independent pixels, so the device-pixel point
                // is converted back. For example, at 150% display scaling a device x of 1500
                // becomes 1000.
                topRight = source.CompositionTarget.TransformFromDevice.Transform(topRight);

                // don't allow the toasts to touch the edges of the screen (so offset by 24 off the right edge)
                Point finalPos = new Point(topRight.X - 24 - toast.Window.ActualWidth, topRight.Y + 24);

                Point startPos = new Point(toast.Window.Left, toast.Window.Top);
                // Only the vertical position is animated; the horizontal position is set at once
                // in both modes.
                toast.Window.Left = finalPos.X;
                if (animate == true)
                {
                    toast.move = StartAnimation(toast.Window, "Top", startPos.Y, finalPos.Y, MOVE_DURATION, null);
                }
                else
                {
                    toast.Window.Top = finalPos.Y;
                }

                //move the offset for the next toast
                topOffset += toast.Window.ActualHeight + Gap;
            }

            return true;
        }

        private static bool ToastShouldExpire(ToastType toastType)
        {
            // If toast is a "Active" state, don't close it.
            if(toastType == ToastType.UpdateAvailable ||
                toastType == ToastType.WelvilorAccountUpgradeResult ||
                toastType == ToastType.WelvilorAccountSettings)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
