using System;
using System.Windows;
using System.Windows.Controls;

using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Picks the editor template for each settings property by looking up a resource named after
	/// the property's type.
	/// </summary>
	public class PropertyTemplateSelector : DataTemplateSelector
	{
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			// The direct cast throws if the item is not a Property; only a null item reaches the
			// check below.
			Property property = (Property)item;
			if (property == null)
				return null;

			// Assumes the container is a FrameworkElement, since resource lookup starts from it.
			return(GetDataTemplate((FrameworkElement)container, property));
		}

		#region Private internals

		private DataTemplate GetDataTemplate(FrameworkElement control, Property prop)
		{			
			// Pull back a data template named after the type.
			if (prop.Type == null)
				return (DataTemplate)control.FindResource("PropertyTemplate_Separator");

			// For a type such as Boolean this gives the key "PropertyTemplate_Boolean", so each
			// supported type needs a matching resource or FindResource throws.
			string name = prop.Type.Name;

			// If the type is UnitValue and there is a list of values to choose from then use the dropdown.
			if (prop.Type == typeof (UnitValue) && (prop.HasValues))
				name = "IPropertyValuesProvider";

			// An enum of any type without a list of values takes the one enum template.
			if (prop.Type.IsEnum)
				name = "Enum";

			// If its a string, there are some other modifiers.
			if (prop.Type == typeof(string))
			{
				// For strings the sub type alone decides the template, so a string never falls
				// through to the type-named lookup.
				if (prop.SubType == PropertySubType.Password)
					return (DataTemplate)control.FindResource("PropertyTemplate_Password");

				else if (prop.SubType == PropertySubType.Label)
					return (DataTemplate)control.FindResource("PropertyTemplate_Label");
				
				else if (prop.SubType == PropertySubType.LabelWithWarning)
					return (DataTemplate)control.FindResource("PropertyTemplate_LabelWithWarning");
				
				else
					return (DataTemplate)control.FindResource("PropertyTemplate_String");
			}

			// Otherwise, just the default.
			return (DataTemplate)control.FindResource("PropertyTemplate_" + name);
		}
		#endregion
	}
}
