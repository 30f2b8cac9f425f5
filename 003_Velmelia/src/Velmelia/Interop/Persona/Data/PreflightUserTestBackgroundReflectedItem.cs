/*
 * Declares a ReflectedCustomPlaceholderItem subtype with only an empty public constructor, so it
 * acts exactly like its base while being a separate type.
 */
using System.Windows;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Data;


namespace Velmelia.Interop.Persona.Data
{
   public class PreflightUserTestBackgroundReflectedItem : ReflectedCustomPlaceholderItem
   {
      public PreflightUserTestBackgroundReflectedItem()
      {
      }
   }
}
