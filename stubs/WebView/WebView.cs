// Stands in for the Windows Community Toolkit's WPF web view control (the package
// Microsoft.Toolkit.Wpf.UI.Controls.WebView, which NuGet here does not serve): the members that
// the user status dialog calls, and no more. There is no embedded browser behind it: the system
// is reported to have only the legacy control, so the dialog opens its pages in the user's
// browser instead; navigating or running a script in it fails.

using System;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Toolkit.Win32.UI.Controls.Interop.WinRT;

namespace Microsoft.Toolkit.Wpf.UI.Controls
{
    /// <summary>
    /// Which web view this system offers.
    /// </summary>
    public static class WebViewCompatible
    {
        /// <summary>
        /// True when only the legacy browser control is available; always so here.
        /// </summary>
        public static bool IsLegacy => true;
    }

    /// <summary>
    /// An embedded browser. No browser is behind it here.
    /// </summary>
    public class WebView : FrameworkElement
    {
        public event EventHandler<WebViewControlNavigationStartingEventArgs> NavigationStarting;
        public event EventHandler<WebViewControlNavigationCompletedEventArgs> NavigationCompleted;
        public event EventHandler<WebViewControlUnsupportedUriSchemeIdentifiedEventArgs> UnsupportedUriSchemeIdentified;

        public void Navigate(string source)
        {
            throw new InvalidOperationException("No embedded browser is available.");
        }

        public Task<string> InvokeScriptAsync(string scriptName, params string[] arguments)
        {
            return Task.FromException<string>(new InvalidOperationException("No embedded browser is available."));
        }
    }
}

namespace Microsoft.Toolkit.Win32.UI.Controls.Interop.WinRT
{
    public sealed class WebViewControlNavigationStartingEventArgs : EventArgs
    {
        public WebViewControlNavigationStartingEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; }
    }

    public sealed class WebViewControlNavigationCompletedEventArgs : EventArgs
    {
        public WebViewControlNavigationCompletedEventArgs(Uri uri, bool isSuccess, global::Windows.Web.WebErrorStatus webErrorStatus)
        {
            Uri = uri;
            IsSuccess = isSuccess;
            WebErrorStatus = webErrorStatus;
        }

        public Uri Uri { get; }

        public bool IsSuccess { get; }

        public global::Windows.Web.WebErrorStatus WebErrorStatus { get; }
    }

    public sealed class WebViewControlUnsupportedUriSchemeIdentifiedEventArgs : EventArgs
    {
        public WebViewControlUnsupportedUriSchemeIdentifiedEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; }

        public bool Handled { get; set; }
    }
}
