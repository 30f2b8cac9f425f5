/*
 * Border-based help page that shows help content in a WebView2 control. The constructor reads the
 * help URL and starts WebView2 setup without waiting for it. When setup completes successfully,
 * the handler extends the user agent and navigates to the pending URL. NavigateToTopic either
 * navigates at once or leaves its URL to be picked up when setup completes.
 */
using Microsoft.Web.WebView2.Core;
using Velmelia.Interop.Persona.Services;
using System;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
   public partial class HelpPage: Border
   {
      /// <summary>
      /// Holds the URL to show once WebView2 is ready. It is updated by NavigateToTopic, so a topic
      /// requested before setup finishes takes priority over the default help URL.
      /// </summary>
      private string m_initialurl;

      public HelpPage()
      {
         InitializeComponent();

         m_initialurl = Application.Current.GetService<CloudServicesService>().GetHelpUrl();

         webView.CoreWebView2InitializationCompleted += this.WebView_CoreWebView2InitializationCompleted;

         // The task is discarded; any failure is caught and logged inside InitializeWebViewAsync.
         _ = InitializeWebViewAsync();
      }

      private void WebView_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
      {
         // If setup fails, the page never navigates.
         if (!e.IsSuccess)
         {
            return;
         }

         FixUpUserAgent();

         if (!string.IsNullOrEmpty(m_initialurl))
         {
            webView.Source = new Uri(m_initialurl);
         }
         else
         {
            // With no pending URL, the page falls back to a fresh default help URL.
            webView.Source = new Uri(Application.Current.GetService<CloudServicesService>().GetHelpUrl());
         }
      }

      public void NavigateToTopic(string topic)
      {
         m_initialurl = Application.Current.GetService<CloudServicesService>().GetHelpUrlForTopic(topic);

         // Only work if we've already initialized the WebView, otherwise we'll set the
         // initial URL in WebView_CoreWebView2InitializationCompleted
         if (webView.CoreWebView2 != null)
         {
            webView.Source = new Uri(m_initialurl);
         }
      }

      private async Task InitializeWebViewAsync()
      {
         try
         {
            // The environment uses the current user's application data path as its user data
            // folder.
            var environment = await CoreWebView2Environment.CreateAsync(null, Velmelia.Affinity.Application.Current.AppDataPathForCurrentUser,
               new CoreWebView2EnvironmentOptions(null, null, null, false, null));

            await webView.EnsureCoreWebView2Async(environment);
         }
         catch (Exception ex)
         {
            // Exceptions are only written to the console; the page remains blank.
            Console.WriteLine("Initialization failed: " + ex.Message);
         }
      }

      private void FixUpUserAgent()
      {
         Assembly assembly = Assembly.GetEntryAssembly();
         Version productVersion = assembly.GetName().Version;
         string oldUserAgent = webView.CoreWebView2.Settings.UserAgent;
         // Appends the entry assembly's Major, Minor and Build numbers (Revision is dropped) and a
         // trailing " x" to the existing user agent.
         string newUserAgent = $"{oldUserAgent} affinity/{productVersion.Major}.{productVersion.Minor}.{productVersion.Build} x";


         webView.CoreWebView2.Settings.UserAgent = newUserAgent;
      }
   }
}
