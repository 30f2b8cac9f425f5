/*
 * Fills a combo box with six spiral styles and passes the chosen item to SetStyle. The preview
 * item is applied with preview true and the selected item with preview false.
 */
using System.Collections.Generic;
using Velmelia.Interop.Persona.UserInterface;

public partial class SpiralStyleContextBarItem : ComboBoxContextBarItem
{
	protected override void Populate()
	{
		// The list is rebuilt from scratch, so calling Populate again does not duplicate entries,
		// and items keep this insertion order.
		m_items = new List<Item>();
		AddItem(global::Geometry.ShapeSpiral.Style.Normal);
		AddItem(global::Geometry.ShapeSpiral.Style.Inky);
		AddItem(global::Geometry.ShapeSpiral.Style.StarBottom);
		AddItem(global::Geometry.ShapeSpiral.Style.DotBottom);
		AddItem(global::Geometry.ShapeSpiral.Style.StarTop);
		AddItem(global::Geometry.ShapeSpiral.Style.DotTop);
		// Bindings re-read Items only after this notification, once all six entries are added.
		OnPropertyChanged("Items");
	}

	private void AddItem(global::Geometry.ShapeSpiral.Style style)
	{
		m_items.Add(new Item(GetStyleName(style), style));
	}

	protected override void OnPreviewItemChanged()
	{
		SetStyle(m_previewItem, preview: true);
	}

	protected override void OnSelectedItemChanged()
	{
		base.OnSelectedItemChanged();
		// The base handler runs before the style is applied without preview.
		SetStyle(m_selectedItem, preview: false);
	}
}
