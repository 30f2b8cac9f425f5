using System;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// The parent of a text style's variant items: a change to the state of any item is passed on
	/// through VariantChanged.
	/// </summary>
	public class TextStyleVariants
	{
		public event EventHandler<VariantListItem> VariantChanged;

		public TextStyleVariants()
		{
		}

		public void OnVariantChanged(VariantListItem item)
		{
			EventHandler<VariantListItem> handler = VariantChanged;
			if (handler != null)
				handler(this, item);
		}
	}
}
