/*
 * WPF controls for showing a reflected category. ReflectedCategoryLayout is an ItemsControl that
 * puts each item in a ReflectedContainer, binds that container's Reflected property to the item
 * itself and places it in the "NameArea" shared size group. ReflectedCategoryContainer only
 * carries a Category dependency property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Velmelia.Interop.Persona
{
	public class ReflectedCategoryContainer : ContentControl
	{
		static ReflectedCategoryContainer()
		{
			FrameworkPropertyMetadata categoryMetadata = new FrameworkPropertyMetadata();
			CategoryProperty = DependencyProperty.Register("Category", typeof(ReflectedCategory), typeof(ReflectedCategoryContainer), categoryMetadata);
		}

		public ReflectedCategory Category
		{
			get { return (ReflectedCategory)GetValue(CategoryProperty); }
			set { SetValue(CategoryProperty, value); }
		}

		public static DependencyProperty CategoryProperty;
	}

	public class ReflectedContainer : Control
	{
		static ReflectedContainer()
		{
			FrameworkPropertyMetadata reflectedMetadata = new FrameworkPropertyMetadata();
			ReflectedProperty = DependencyProperty.Register("Reflected", typeof(IReflectedItem), typeof(ReflectedContainer), reflectedMetadata);

			// The default group is "G"; containers made by ReflectedCategoryLayout replace it with
			// "NameArea".
			FrameworkPropertyMetadata sharedSizeGroupMetadata = new FrameworkPropertyMetadata("G");
			SharedSizeGroupProperty = DependencyProperty.Register("SharedSizeGroup", typeof(string), typeof(ReflectedContainer), sharedSizeGroupMetadata);
		}

		public IReflectedItem Reflected
		{
			get { return (IReflectedItem)GetValue(ReflectedProperty); }
			set { SetValue(ReflectedProperty, value); }
		}

		public string SharedSizeGroup
		{
			get { return (string)GetValue(SharedSizeGroupProperty); }
			set { SetValue(SharedSizeGroupProperty, value); }
		}

		public static DependencyProperty ReflectedProperty;
		public static DependencyProperty SharedSizeGroupProperty;
	}

	public class ReflectedCategoryLayout : ItemsControl
	{
		protected override DependencyObject GetContainerForItemOverride()
		{
			return new ReflectedContainer();
		}

		protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
		{
			if (element is ReflectedContainer r)
			{
				r.DataContext = item;
				// A Binding with no path binds to the DataContext itself. Setting DataContext on
				// the line above is what makes Reflected resolve to this item.
				r.SetBinding(ReflectedContainer.ReflectedProperty, new Binding());
				r.SharedSizeGroup = "NameArea";
			}
			// This runs for every element, including ones that are not a ReflectedContainer, such
			// as a UIElement item that the base ItemsControl uses as its own container.
			base.PrepareContainerForItemOverride(element, item);
		}
	}
}
