/*
 * Border-based export property page around an ExportPropertiesDataSource. Notifications from the
 * data source are switched on and off as the page's visibility changes. A context menu is built
 * from the data source's MenuReflecteds on each request. Disposing the page disposes the data
 * source.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI.Studio.Controls;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
   /// <summary>
   /// Interaction logic for ExportPropertyPage.xaml
   /// </summary>
   public partial class ExportPropertyPage : Border, IStudioContextMenu, IDisposable
   {
      public Velmelia.Interop.Persona.Data.ExportPropertiesDataSource DataSource
      {
         get => (Velmelia.Interop.Persona.Data.ExportPropertiesDataSource)DataContext;
      }

      public ExportPropertyPage()
      {
         InitializeComponent();

         DataContext = new Velmelia.Interop.Persona.Data.ExportPropertiesDataSource();

         // True is passed when the page becomes visible and false when it is hidden.
         IsVisibleChanged += (object sender, DependencyPropertyChangedEventArgs e ) =>
         { 
           DataSource.InstallNotifications(IsVisible);
         };
      }

      #region IStudioContextMenu Implementation

      public ContextMenu GetContextMenu()
      {
         ContextMenu contextMenu = new ContextMenu();

         StyleSelector styleSelector = FindResource("ReflectedContextMenuItemContainerStyleSelector") as StyleSelector;
         contextMenu.ItemContainerStyleSelector = styleSelector;
         // ItemContainerStyle takes precedence over ItemContainerStyleSelector in WPF, so it is
         // cleared to let the selector apply.
         contextMenu.ItemContainerStyle = null;

         // A new menu is built on each call, with one item per entry, in the order MenuReflecteds
         // enumerates them.
         foreach (var kvp in DataSource.MenuReflecteds)
         {
            
            MenuItem menuItem = new MenuItem()
            { 
               DataContext = kvp.Value,
               Style = styleSelector.SelectStyle(kvp.Value, null),
               ItemContainerStyleSelector = styleSelector  // Needed because our menu items have submenus.
            };
            // The key is kept in Tag and also, as text, in the automation id.
            menuItem.Tag = kvp.Key;
            System.Windows.Automation.AutomationProperties.SetAutomationId(menuItem, kvp.Key.ToString());
            contextMenu.Items.Add(menuItem);
         }

         return contextMenu;
      }
      #endregion

      #region IDisposable implementation

      ~ExportPropertyPage()
      {
         // When run from the finalizer, Dispose only sets IsDisposed; the data source is disposed
         // only by an explicit Dispose call.
         Dispose(false);
      }

      public bool IsDisposed { get; set; }

      public void Dispose()
      {
         Dispose(true);
         System.GC.SuppressFinalize(this);
      }

      private void Dispose(bool disposing)
      {
         // Repeat calls do nothing.
         if (IsDisposed)
            return;

         try
         {
            if (disposing)
            {
               // Free other stuff
               DataSource.Dispose();
            }
         }
         finally
         {
            // The flag is set even if DataSource.Dispose throws, so no second attempt is made.
            IsDisposed = true;
         }
      }
      #endregion
   }
}
