using System;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// The variants of a text style as a list of items; a change to the state of any item is
	/// passed on through VariantChanged.
	/// </summary>
	public class TextStyleVariants
	{
		private readonly List<VariantListItem> m_variants = new List<VariantListItem>();

		public event EventHandler<VariantListItem> VariantChanged;

		public TextStyleVariants()
		{
		}

		public List<VariantListItem> Variants
		{
			get { return m_variants; }
		}

		public void OnVariantChanged(VariantListItem item)
		{
			EventHandler<VariantListItem> handler = VariantChanged;
			if (handler != null)
				handler(this, item);
		}
	}
}
