/*
 * Code-behind and helper types for a presets manager dialog. The dialog exposes its DataContext as
 * a PresetsManagerDataSource and clears the selection on activation and on clicks outside items
 * and buttons. It hands out drag and drop handlers; the drop handler reads the data source back
 * through the dialog and turns each drop into one of two Drop calls, one moving a preset and one
 * moving a category. PresetDropTargetAdorner draws the insert line or the group outline while
 * dragging. The remaining types supply context-menu command refresh, an icon view, an expander and
 * a template selector that picks between icon and grid templates.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows;
using Velmelia.Windows.DragDrop;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Dialogs
{
	public partial class PresetsManagerDialog : AffinityDialog, IPresetsDataSourceProvider
	{
		#region Constructors

		public PresetsManagerDialog()
		{
			this.InitializeComponent();
		}

		#endregion
		
		#region Properties

		/// <summary>
		/// Each read creates a fresh handler; no instance is cached or shared.
		/// </summary>
		public DefaultPresetDragHandler DefaultDragHandler
		{
			get { return new DefaultPresetDragHandler(); }
		}

		/// <summary>
		/// Passes this dialog as the provider, so the handler fetches DataSource at drop time and
		/// sees whatever DataContext holds then.
		/// </summary>
		public DefaultPresetDropHandler DefaultDropHandler
		{
			get { return new DefaultPresetDropHandler(this); }
		}

		/// <summary>
		/// The 'as' cast yields null when DataContext is not a PresetsManagerDataSource, so
		/// DataContext must be set before the window is activated or clicked.
		/// </summary>
		public PresetsManagerDataSource DataSource
		{
			get { return DataContext as PresetsManagerDataSource; }
			set 
			{
				DataContext = value; 
			}
		}

		#endregion

		#region Event Handlers
		
		/// <inheritdoc/>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			// Each activation of the window clears the current preset selection.
			DataSource.SelectedPreset = null;
		}

		/// <inheritdoc/>
		protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			// The preview event tunnels before child controls handle the click. A click landing
			// inside a ListBoxItem or a Button keeps the selection, and a click anywhere else
			// clears it.
			base.OnPreviewMouseLeftButtonDown(e);

			//  If we didn't click on anything, deselect everything
			if ((e.OriginalSource as DependencyObject).FindVisualAncestorOfType<ListBoxItem>() == null && (e.OriginalSource as DependencyObject).FindVisualAncestorOfType<Button>() == null) 
			{
				DataSource.SelectedPreset = null;
			}
		}

		#endregion
	}

	/// <summary>
	/// A context menu that refreshes its commands' enabled state each time it opens.
	/// </summary>
	public class PresetsContextMenu : ContextMenu
	{
		#region Constructors

		public PresetsContextMenu()
		{
			// Pointing the style key at ContextMenu makes the subclass use the standard
			// ContextMenu style rather than looking up a style keyed on its own type.
			DefaultStyleKey = typeof (ContextMenu);
		}

		#endregion

		#region Event Handlers

		/// <inheritdoc/>
		protected override void OnOpened(RoutedEventArgs e)
		{
			// Re-queries CanExecute just before the menu is shown, so enabled states match the
			// current state instead of the state when the items were built.
			UpdateItems(Items);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Walks the menu tree depth-first and calls RaiseCanExecuteChanged on every
		/// DelegateCommand at every level. Commands of any other type are skipped.
		/// </summary>
		private void UpdateItems(ItemCollection items)
		{
			// The foreach casts each entry to MenuItem, so the collection is expected to hold only
			// MenuItem entries.
			foreach (MenuItem menuItem in items)
			{
				DelegateCommand command = menuItem.Command as DelegateCommand;

				if (command != null)
				{
					command.RaiseCanExecuteChanged();
				}

				if (menuItem.Items != null && menuItem.Items.Count > 0)
				{
					UpdateItems(menuItem.Items);
				}
			}
		}

		#endregion
	}

	/// <summary>
	///	View for displaying presets as a list of buttons/icons.
	/// </summary>
	public class IconView : ViewBase
	{
		#region Dependency Properties

		/// <summary>
		///	Style that is applied to the container (<see cref="T:System.Windows.Controls.ListBoxItem" />) element generated for each item. 
		/// </summary>
		public static readonly DependencyProperty ItemContainerStyleProperty = ItemsControl.ItemContainerStyleProperty.AddOwner(typeof(IconView));
		
		/// <summary>
		///	Gets or sets the <see cref="T:System.Windows.DataTemplate" /> used to display each item. 
		/// </summary>
		public static readonly DependencyProperty ItemTemplateProperty = ItemsControl.ItemTemplateProperty.AddOwner(typeof(IconView));
		
		/// <summary>
		///	A fixed width for discrete item sizing in the wrapping layout direction. A value of Double::NaN specifies that the panel is free to size items based on their width. This is a dependency property. 
		/// </summary>
		public static readonly DependencyProperty ItemWidthProperty = WrapPanel.ItemWidthProperty.AddOwner(typeof(IconView));

		/// <summary>
		///	A fixed Height for discrete item sizing in the wrapping layout direction. A value of Double::NaN specifies that the panel is free to size items based on their Height. This is a dependency property. 
		/// </summary>
		public static readonly DependencyProperty ItemHeightProperty = WrapPanel.ItemHeightProperty.AddOwner(typeof(IconView));

		#endregion

		#region Properties

		/// <inheritdoc cref="IconView.ItemContainerStyleProperty" />
		public Style ItemContainerStyle
		{
			get 
			{
				return (Style) GetValue(ItemContainerStyleProperty);
			}
			set
			{
				SetValue(ItemContainerStyleProperty, value);
			}
		}

		/// <inheritdoc cref="IconView.ItemTemplateProperty"/>
		public DataTemplate ItemTemplate
		{
			get 
			{
				return (DataTemplate) GetValue(ItemTemplateProperty);
			}
			set
			{
				SetValue(ItemTemplateProperty, value);
			}
		}

		/// <inheritdoc cref="IconView.ItemWidthProperty" />
		public double ItemWidth
		{
			get 
			{
				return (double) GetValue(ItemWidthProperty);
			}
			set
			{
				SetValue(ItemWidthProperty, value);
			}
		}
		
		/// <inheritdoc cref="IconView.ItemHeightProperty" />
		public double ItemHeight
		{
			get 
			{
				return (double) GetValue(ItemHeightProperty);
			}
			set
			{
				SetValue(ItemHeightProperty, value);
			}
		}

		/// <summary>
		///	Gets the key used to look up the style for this view.
		/// </summary>
		protected override object DefaultStyleKey
		{
			get { return typeof (IconView); }
		}

		#endregion
	}

	/// <summary>
	/// A drag handler whose IsExternal and IsLiveInsert flags are fixed to false for every drag.
	/// </summary>
	public class DefaultPresetDragHandler : DefaultDragHandler
	{
		#region Properties

		/// <inheritdoc/>
		public override bool IsExternal
		{
			get { return false; }
		}

		/// <inheritdoc/>
		public override bool IsLiveInsert
		{
			get { return false; }
		}

		#endregion
	}

	/// <summary>
	/// Turns preset and category drops into calls on the owner's data source. The owner is read at
	/// drop time, not when the handler is built.
	/// </summary>
	public class DefaultPresetDropHandler : DefaultDropHandler
	{
		#region Fields and Properties

		private IPresetsDataSourceProvider m_owner;

		#endregion

		#region Consructors

		public DefaultPresetDropHandler(IPresetsDataSourceProvider owner)
		{
			m_owner = owner;
		}

		#endregion

		#region Public Methods

		/// <inheritdoc/>
		public override int Drop(IDropInfo dropInfo)
		{
			// With no target group nothing changes. With a source item, a preset is moved. Without
			// a source item, a whole category is moved relative to the target category.
			if (dropInfo.TargetGroup != null)
			{
				if (dropInfo.DragInfo.SourceItem != null)
				{
					// The group name is the category. The Empty category is passed on as null, so
					// the data source gets no category for it.
					PresetCategory targetCategory = (PresetCategory) dropInfo.TargetGroup.Name;

					// InsertIndex -1 means the drop landed on the category itself, so no target
					// preset is passed. Otherwise the preset is placed before or after TargetItem,
					// depending on InsertPosition.
					if (dropInfo.InsertIndex == -1) // Insert into category
					{
						m_owner.DataSource.Drop(
							(PresetItem) dropInfo.DragInfo.SourceItem,
							targetCategory == PresetCategory.Empty ? null : targetCategory,
							null,
							dropInfo.InsertPosition == RelativeInsertPosition.AfterTargetItem
						);
					}
					else
					{
						m_owner.DataSource.Drop(
							(PresetItem) dropInfo.DragInfo.SourceItem,
							targetCategory == PresetCategory.Empty ? null : targetCategory,
							(PresetItem) dropInfo.TargetItem,
							dropInfo.InsertPosition == RelativeInsertPosition.AfterTargetItem
						);
					}
				}
				else
				{
					m_owner.DataSource.Drop(
						(PresetCategory) dropInfo.DragInfo.SourceGroup.Name,
						(PresetCategory) dropInfo.TargetGroup.Name,
						dropInfo.InsertPosition == RelativeInsertPosition.AfterTargetItem
					);
				}
			}

			// Every path returns -1, whichever branch ran.
			return -1;
		}

		/// <inheritdoc/>
		public override void DragOver(IDropInfo dropInfo)
		{
			// Sets the adorner type that is used to draw the drop feedback for this handler.
			dropInfo.DropTargetAdorner = typeof (PresetDropTargetAdorner);
		}

		#endregion
	}

	/// <summary>
	/// Draws drop feedback: a gray line with an arrowhead at each end for inserts, or a rounded
	/// outline around a category group.
	/// </summary>
	public class PresetDropTargetAdorner : DropTargetAdorner
	{
		#region Fields and Properties

		/// <summary>
		/// The pen and the triangle are built once and frozen, which makes them read-only and lets
		/// every adorner instance and render pass share them.
		/// </summary>
		private static readonly System.Windows.Media.Pen m_Pen;
		private static readonly System.Windows.Media.PathGeometry m_Triangle;
		
		/// <summary>
		/// Before or after, as worked out from the mouse position during the last render. OnRender
		/// sets it only on the insert-line paths, not when it outlines a group.
		/// </summary>
		public RelativeInsertPosition InsertPos { get; private set; }

		#endregion

		#region Constructors

		public PresetDropTargetAdorner(UIElement adornedElement) 
			: 
			base(adornedElement)
		{
		}

		/// <summary>
		/// The triangle runs from (5,0) to (0,-5) to (0,5). Its flat base lies on the local y axis
		/// and its tip points along +x, so a rotation of 0 points it right and 180 points it left.
		/// </summary>
		static PresetDropTargetAdorner()
		{
			m_Pen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.Gray, 2);
			m_Pen.Freeze();

			var seg1 = new System.Windows.Media.LineSegment(new Point(0, -5), false);
			seg1.Freeze();
			var seg2 = new System.Windows.Media.LineSegment(new Point(0, 5), false);
			seg2.Freeze();

			var pf = new System.Windows.Media.PathFigure();
			pf.StartPoint = new Point(5, 0);
			pf.Segments.Add(seg1);
			pf.Segments.Add(seg2);
			pf.Freeze();

			m_Triangle = new System.Windows.Media.PathGeometry();
			m_Triangle.Figures.Add(pf);
			m_Triangle.Freeze();
		}

		#endregion

		#region Public Methods
		
		/// <inheritdoc/>
		protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
		{
			// Rendering needs an ItemsControl visual target and a target group. Otherwise nothing
			// is drawn.
			var itemsControl = DropInfo.VisualTarget as ItemsControl;
			
			if (itemsControl != null && DropInfo.TargetGroup != null)
			{
				UIElement element;

				var targetItemsControl = itemsControl;

				// When a container is hovered, the ItemsControl that owns it is used instead, such
				// as a category's own item list. The outer control stays the fallback.
				if (DropInfo.VisualTargetItem != null)
				{
					var tmp = ItemsControl.ItemsControlFromItemContainer(DropInfo.VisualTargetItem);

					if (tmp != null)
					{
						targetItemsControl = tmp;
					}
				}

				// The insert line is drawn for item drags with a real index. Category drags and
				// InsertIndex -1 fall to the group branch below.
				if (DropInfo.DragInfo != null && DropInfo.DragInfo.SourceItem != null && DropInfo.InsertIndex >= 0)
				{
					// draw insert marker
					int index = Math.Min(DropInfo.InsertIndex, targetItemsControl.Items.Count - 1);
					// The index is capped at Count-1 so that an insert past the end still finds a
					// container. For example, with 3 items and InsertIndex 3, the container at
					// index 2 is used.
					element = (UIElement) targetItemsControl.ItemContainerGenerator.ContainerFromIndex(index);
					
					if (element != null)
					{
						var adornerRect = new Rect(element.TranslatePoint(new Point(0, 0), AdornedElement), element.RenderSize);

						Point startPoint, endPoint;
						double triangleRotation = 0;

						if (DropInfo.VisualTargetOrientation == Orientation.Vertical)
						{
							// up / down arrow

							var mousePos = Mouse.GetPosition(element);
							// The top half of the container means before, and the bottom half
							// means after. For example, with height 40, mouse y 15 means before
							// and the line is drawn at the top edge.
							InsertPos = mousePos.Y < (adornerRect.Height / 2) ? RelativeInsertPosition.BeforeTargetItem : RelativeInsertPosition.AfterTargetItem;

							double y = (InsertPos == RelativeInsertPosition.BeforeTargetItem ? adornerRect.Y : adornerRect.Bottom);

							startPoint = new Point(adornerRect.X, y);
							endPoint = new Point(adornerRect.Right, y);
						}
						else
						{
							// left / right arrows

							var mousePos = Mouse.GetPosition(element);
							InsertPos = mousePos.X < (adornerRect.Width / 2) ? RelativeInsertPosition.BeforeTargetItem : RelativeInsertPosition.AfterTargetItem;

							double x = (InsertPos == RelativeInsertPosition.BeforeTargetItem ? adornerRect.Left : adornerRect.Right);

							// In left-to-right flow, when inserting at the end (InsertIndex equals
							// Count, where the container was clamped to the last one), x moves one
							// element width further. In right-to-left flow, the shift applies to
							// every other index instead.
							if (DropInfo.VisualTargetFlowDirection == FlowDirection.LeftToRight 
								&& 
								DropInfo.InsertIndex == targetItemsControl.Items.Count)
							{
								x += element.RenderSize.Width;
							}
							else if (DropInfo.VisualTargetFlowDirection == FlowDirection.RightToLeft 
								&& 
								DropInfo.InsertIndex != targetItemsControl.Items.Count)
							{
								x += element.RenderSize.Width;
							}

							startPoint = new Point(x, adornerRect.Y);
							endPoint = new Point(x, adornerRect.Bottom);
							// Rotating 90 degrees turns the arrowheads to point down from the top
							// end and up from the bottom end of the vertical line.
							triangleRotation = 90;
						}

						drawingContext.DrawLine(m_Pen, startPoint, endPoint);
						this.DrawTriangle(drawingContext, startPoint, triangleRotation);
						this.DrawTriangle(drawingContext, endPoint, 180 + triangleRotation);
					}
				}
				else
				{
					// draw rect around group
					element = itemsControl.ItemContainerGenerator.ContainerFromItem(DropInfo.TargetGroup) as FrameworkElement;
				
					if (element != null)
					{
						var adornerRect = new Rect(element.TranslatePoint(new Point(0, 0), AdornedElement), element.RenderSize);
						
						// A category drag with no source item gets a line above or below the
						// hovered group, chosen by which half of the group the mouse is in. An
						// item dropped into a group gets an outline around it.
						if (DropInfo.DragInfo.SourceItem == null)
						{
							Point startPoint, endPoint;
							double triangleRotation = 0;

							var mousePos = Mouse.GetPosition(element);
							InsertPos = mousePos.Y < (adornerRect.Height / 2) ? RelativeInsertPosition.BeforeTargetItem : RelativeInsertPosition.AfterTargetItem;

							double y = (InsertPos == RelativeInsertPosition.BeforeTargetItem ? adornerRect.Top : adornerRect.Bottom);

							startPoint = new Point(adornerRect.X, y);
							endPoint = new Point(adornerRect.Right, y);

							drawingContext.DrawLine(m_Pen, startPoint, endPoint);
							this.DrawTriangle(drawingContext, startPoint, triangleRotation);
							this.DrawTriangle(drawingContext, endPoint, 180 + triangleRotation);
						}
						else
						{
							drawingContext.DrawRoundedRectangle(
								null, 
								new System.Windows.Media.Pen(System.Windows.Media.Brushes.Gray, 2), 
								adornerRect, 2, 2
							);
						}
					}
				}
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Translate first and then rotate, so the triangle turns about its base midpoint and is
		/// then placed at origin. The two Pops undo both transforms.
		/// </summary>
		private void DrawTriangle(System.Windows.Media.DrawingContext drawingContext, Point origin, double rotation)
		{
			drawingContext.PushTransform(new System.Windows.Media.TranslateTransform(origin.X, origin.Y));
			drawingContext.PushTransform(new System.Windows.Media.RotateTransform(rotation));
			drawingContext.DrawGeometry(m_Pen.Brush, null, m_Triangle);
			drawingContext.Pop();
			drawingContext.Pop();
		}

		#endregion
	}

	public class PresetsExpander : Expander
	{
		#region Dependency Properties

		/// <summary>
		/// A Visibility dependency property that defaults to Visible.
		/// </summary>
		public static readonly DependencyProperty HeaderVisibilityProperty = DependencyProperty.Register("HeaderVisibility", typeof (Visibility), typeof (PresetsExpander), new PropertyMetadata(Visibility.Visible));

		#endregion

		#region Properties

		public Visibility HeaderVisibility
		{
			get 
			{
				return (Visibility) GetValue(HeaderVisibilityProperty);
			}
			set
			{
				SetValue(HeaderVisibilityProperty, value);
			}
		}

		#endregion
	}

	/// <summary>
	/// Picks the "Icon_Template" resource when the item's IsThumbnailsView is true, and
	/// "Grid_Template" otherwise.
	/// </summary>
	public class ListSelector : DataTemplateSelector
	{
		#region Public Methods

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			// A hard cast: a null item passes through and returns null, while a non-PresetsBase
			// item throws.
			var dataContext = (PresetsBase) item;

			if(dataContext == null)
			{
				return null;
			}

			var result = dataContext.IsThumbnailsView ? GetDataTemplate(container as FrameworkElement, "Icon_Template") : GetDataTemplate(container as FrameworkElement, "Grid_Template");
			
			return result;
		}

		/// <summary>
		/// FindResource searches up the resource tree from the container. A missing key, or a
		/// container that is not a FrameworkElement, throws; the exception is caught here and null
		/// is returned.
		/// </summary>
		private DataTemplate GetDataTemplate(FrameworkElement control, string resourceName)
		{
			object resource = null;

			try
			{
				resource = resourceName != null ? control.FindResource(resourceName) : null;
			}
			catch (Exception)
			{

			}

			return resource as DataTemplate;
		}

		#endregion
	}
}
