/*
 * Hosts a code editor page inside WebView2 and keeps its text in step with the Code dependency
 * property in both directions. Host-to-editor changes are stored on a JSBridge object that the
 * page pulls from by running syncEditorFromWPFBridge. Editor-to-host reads run editor.getValue()
 * and decode the JSON result. SyncFromEditor is triggered by the bound ICodeEditorInterface's
 * SyncRequested event. While the control is visible, it also forwards window scheme changes to the
 * page as a light or dark colour scheme.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Web.WebView2.Core;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Controls;

/// <summary>
/// Interaction logic for CodeView.xaml
/// </summary>
public partial class CodeView : UserControl
{
    /// <summary>
    /// Ensures the host object and the change hook are installed only on the first completed
    /// navigation, not again on later ones.
    /// </summary>
    private bool aceCallbackHandlersInstalled;

    /// <summary>
    /// The page reaches this object as hostObjects.bridge. Its Code is set before each sync script
    /// runs.
    /// </summary>
    private JSBridge bridge;

    /// <summary>
    /// Defaults to the empty string. Every change goes through OnCodeChanged, which pushes the text
    /// to the editor unless the change came from the editor.
    /// </summary>
    public static readonly DependencyProperty CodeProperty =
        DependencyProperty.Register("Code", typeof(string), typeof(CodeView),
            new FrameworkPropertyMetadata(string.Empty, OnCodeChanged));

    public static readonly DependencyProperty EditorChangedCommandProperty =
        DependencyProperty.Register("EditorChangedCommand", typeof(ICommand), typeof(CodeView), new FrameworkPropertyMetadata());

    public static readonly DependencyProperty EventInterfaceProperty =
        DependencyProperty.Register("EventInterface", typeof(ICodeEditorInterface), typeof(CodeView),
            new FrameworkPropertyMetadata(null, OnEventInterfaceChanged));

    public CodeView()
    {
        InitializeComponent();
        // The bridge is created before navigation starts. Code set before WebView2 is ready is
        // therefore kept on the bridge and pushed to the page once navigation completes.
        bridge = new JSBridge { Parent = this };
        webView.NavigationCompleted += WebView_NavigationCompleted;
        IsVisibleChanged += OnIsVisibleChanged;

        // Not awaited. The methods that touch CoreWebView2 check it for null, so they do nothing
        // until this has finished.
        InitializeWebViewAsync(Application.Current.ResourcesDirectory + "/Ace/js-editor.html");
    }

    private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Subscribing only while visible means the window service holds a reference to this
        // handler only while the control is shown.
        IWindowService windowService = Application.Current.GetService<IWindowService>();
        if (IsVisible)
        {
            windowService.ActiveSchemeChanged += WndSvc_ActiveSchemeChanged;
        }
        else
        {
            windowService.ActiveSchemeChanged -= WndSvc_ActiveSchemeChanged;
        }
    }

    private void WndSvc_ActiveSchemeChanged(object sender, EventArgs e)
    {
        if (webView?.CoreWebView2 == null)
        {
            return;
        }
        ISchemeService schemeSvc = Application.Current.GetService<ISchemeService>();
        // Any scheme other than the dark one, including a missing service or scheme, selects
        // light.
        bool dark = schemeSvc?.ActiveScheme?.SchemeName == Affinity.Resources.Schemes.DarkScheme.SchemeId;
        webView.CoreWebView2.ExecuteScriptAsync($"setColorScheme('{(dark ? "dark" : "light")}');");
    }

    private async Task InitializeWebViewAsync(string html)
    {
        try
        {
            var environment =
                await CoreWebView2Environment.CreateAsync(null, Application.Current.AppDataPathForCurrentUser, new CoreWebView2EnvironmentOptions());

            await webView.EnsureCoreWebView2Async(environment);
            webView.Source = new Uri(html);
        }
        catch (Exception ex)
        {
            // A failure is only logged. CoreWebView2 stays null and the editor never loads.
            Console.WriteLine("Initialization failed: " + ex.Message);
        }
    }

    public void OnEditorChange()
    {
        EditorChangedCommand?.Execute(this);
    }

    private async void WebView_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
    {
        if (!aceCallbackHandlersInstalled)
        {
            aceCallbackHandlersInstalled = true;
            // The host object is registered before any script that uses it runs.
            webView.CoreWebView2.AddHostObjectToScript("bridge", bridge);

            SyncToEditor();

            // The hook is issued after the initial sync has been queued. Each edit in the page
            // then calls back through the bridge.
            await webView.CoreWebView2.ExecuteScriptAsync(@"editor.session.on('change', function(delta) { window.chrome.webview.hostObjects.bridge.OnEditorChange() });");
        }
    }

    private async Task<string> GetEditorContents()
    {
        if (webView != null && webView.CoreWebView2 != null)
        {
            // ExecuteScriptAsync returns the result JSON-encoded. For example, editor text x = 1
            // arrives as "x = 1" with quotes, and the serializer below strips them and unescapes
            // the text.
            var json = await webView.CoreWebView2.ExecuteScriptAsync("editor.getValue();");

            DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(string));
            using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (string) deserializer.ReadObject(memoryStream);
            }
        }

        return string.Empty;
    }

    private void SyncToEditor()
    {
        if (webView != null && webView.CoreWebView2 != null)
        {
            webView.CoreWebView2.ExecuteScriptAsync("syncEditorFromWPFBridge();");
        }
    }

    /// <summary>
    /// Explicitly get the content of the ACE editor control
    /// </summary>
    public async Task SyncFromEditor()
    {
        if (webView != null && webView.CoreWebView2 != null)
        {
            string editorCode = await GetEditorContents();
            // Marking the source as Editor makes OnCodeChanged skip pushing the same text back to
            // the page. It is reset to Host right after.
            Source = ChangeSource.Editor;
            Code = editorCode;
            Source = ChangeSource.Host;
        }
    }

    public async Task SyncFromEditor(Action<string> completionHandler)
    {
        await SyncFromEditor();
        // If WebView2 is not ready, the handler receives the unchanged current Code.
        completionHandler(Code);
    }

    public ChangeSource Source { get; set; }

    public string Code
    {
        get { return (string) GetValue(CodeProperty); }
        set { SetValue(CodeProperty, value); }
    }

    private static void OnCodeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctrl = (CodeView) d;
        ctrl.OnCodeChanged((string)e.OldValue, ctrl.Code);
    }

    protected virtual void OnCodeChanged(string oldCode, string newCode)
    {
        if(Source != ChangeSource.Editor)
        {
            bridge.Code = newCode;
            SyncToEditor(); 
        }
    }

    public ICommand EditorChangedCommand
    {
        get { return (ICommand)GetValue(EditorChangedCommandProperty); }
        set { SetValue(EditorChangedCommandProperty, value); }
    }

    public ICodeEditorInterface EventInterface
    {
        get => (ICodeEditorInterface) GetValue(EventInterfaceProperty);
        set => SetValue(EventInterfaceProperty, value);
    }

    private static void OnEventInterfaceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctrl = (CodeView)d;
        ctrl.OnEventInterfaceChanged((ICodeEditorInterface) e.OldValue, ctrl.EventInterface);
    }

    protected virtual void OnEventInterfaceChanged(ICodeEditorInterface oldEventInterface, ICodeEditorInterface newEventInterface)
    {
        if(oldEventInterface != null)
        {
            oldEventInterface.SyncRequested -= NewEventInterface_SyncRequested;
        }

        if(newEventInterface != null)
        {
            newEventInterface.SyncRequested += NewEventInterface_SyncRequested;
        }
    }

    private void NewEventInterface_SyncRequested(object sender, RequestEventArgs e)
    {
        // Not awaited. The completion handler runs once the editor read finishes.
        SyncFromEditor(e.CompletionHandler);
    }
}
