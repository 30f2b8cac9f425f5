using System;
using System.Windows.Controls;
using System.Windows;
using Velmelia.Windows.UI.Controls;

#if UNITTEST
namespace Velmelia.Affinity.UnitTest.UI.Dialogs
#else
namespace Velmelia.Affinity.UI.Dialogs
#endif
{
   internal sealed class BrushEditorTab
   {
      public static string GetDataTemplateName(BrushEditorTabs tab)
      {
         return string.Format("{0}_DataTemplate",tab);
      }
   }

   public class BrushEditorTemplateSelector : DataTemplateSelector
   {
      public override DataTemplate SelectTemplate(object item, DependencyObject container)
      {
         EnumObject eo = (EnumObject)item;
         if (eo == null)
            return null;

         return GetDataTemplate(container as FrameworkElement,
            BrushEditorTab.GetDataTemplateName((BrushEditorTabs)eo.Value));
      }

      private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
      {
         object resource;
         try
         {
            resource = resourceName != null ?
               control.FindResource(resourceName) : null;
         }
         catch (Exception)
         {
            resource = null;
         }

         return resource as DataTemplate;
      }
   }
}
