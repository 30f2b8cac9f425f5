/*
 * Keeps one floating window for each float site among the children of a window profile, in step
 * with that profile. Show drops the previous profile's collection handler and closes every open
 * window. It then subscribes to the new profile and opens a window for each float site it already
 * holds, and later adds and removes reach Profile_CollectionChanged. A visibility flag set by
 * SetVisibility decides whether windows opened later appear at once.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Interop;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// Opens a floating window for each float site of a window profile, and closes it when the
    /// site leaves the profile.
    /// </summary>
    public class FloatingWindowManager
    {
        /// <summary>
        /// Open adds to this list and Close removes from it; the public getter hands out an array
        /// copy, so callers cannot change the list.
        /// </summary>
        private readonly List<FloatingWindow> m_floatingWindows = new List<FloatingWindow>();

        private WindowProfile m_profile;

        /// <summary>
        /// Starts true; Open reads it, so a window opened while the windows are hidden stays hidden
        /// until SetVisibility(true).
        /// </summary>
        private bool m_visible = true;

        public IEnumerable<FloatingWindow> FloatingWindows
        {
            get { return m_floatingWindows.ToArray(); }
        }

        /// <summary>Whether the window of the handle is one of the floating windows.</summary>
        public bool ContainsFloatingHandle(IntPtr handle)
        {
            // A window whose native window is not yet created reports a zero handle, so a zero
            // handle would otherwise match it.
            if (handle == IntPtr.Zero)
            {
                return false;
            }
            foreach (FloatingWindow window in m_floatingWindows)
            {
                if (new WindowInteropHelper(window).Handle == handle)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Whether the window is one of the floating windows.</summary>
        public bool ContainsFloatingHandle(Window window)
        {
            return window is FloatingWindow floatingWindow && m_floatingWindows.Contains(floatingWindow);
        }

        internal void Show(WindowProfile profile)
        {
            if (m_profile != null)
            {
                m_profile.Children.CollectionChanged -= Profile_CollectionChanged;
            }
            // Iterates over a copy because Close removes each window from the list.
            foreach (FloatingWindow window in m_floatingWindows.ToArray())
            {
                Close(window);
            }
            m_profile = profile;
            if (profile == null)
            {
                return;
            }
            profile.Children.CollectionChanged += Profile_CollectionChanged;
            foreach (StudioObject child in profile.Children)
            {
                if (child is StudioFloatSite site)
                {
                    Open(site);
                }
            }
        }

        internal void SetVisibility(bool visible)
        {
            m_visible = visible;
            foreach (FloatingWindow window in m_floatingWindows)
            {
                if (visible)
                {
                    window.Show();
                }
                else
                {
                    window.Hide();
                }
            }
        }

        private void Profile_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (object item in e.OldItems)
                {
                    // Matches each removed item by reference against a window's PageSite; an item
                    // with no window is skipped.
                    FloatingWindow window = m_floatingWindows.Find(w => ReferenceEquals(w.PageSite, item));
                    if (window != null)
                    {
                        Close(window);
                    }
                }
            }
            if (e.NewItems != null)
            {
                foreach (object item in e.NewItems)
                {
                    if (item is StudioFloatSite site)
                    {
                        Open(site);
                    }
                }
            }
            // Reset carries no old or new items here, so Show is called with the same profile to
            // unsubscribe, close all windows, resubscribe and reopen a window for each float site
            // now present.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                Show(m_profile);
            }
        }

        private void Open(StudioFloatSite site)
        {
            FloatingWindow window = new FloatingWindow(site);
            // The main window is made owner only once it is loaded; otherwise the floating window
            // gets no owner.
            if (Application.Current != null && Application.Current.MainWindow != null && Application.Current.MainWindow.IsLoaded)
            {
                window.Owner = Application.Current.MainWindow;
            }
            m_floatingWindows.Add(window);
            if (m_visible)
            {
                window.Show();
            }
        }

        private void Close(FloatingWindow window)
        {
            m_floatingWindows.Remove(window);
            window.Close();
        }
    }
}
