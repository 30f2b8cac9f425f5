/*
 * Holds the font list, the selected font, two column visibility flags and the sort code for a font
 * browsing page. Each setter raises a property change notification only when the value actually
 * changes. Sort updates the sort code from the chosen column, sorts a copy of the list with
 * OrderFont and swaps that copy in, then notifies listeners of both Fonts and SortField.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Current selection when browsing fonts.
	/// </summary>
	public partial class PackageDocumentFonts : PackageDocumentPage
	{
		// internal data
		protected List<PackageInfoFont> m_fonts;
		protected PackageInfoFont m_selectedFont;
		/// <summary>
		/// Sort code: the magnitude picks the column (1 Name, 2 Package, 3 Status, 4 Install), and
		/// the sign flips when the same column is chosen again; it stays 0 until the first Sort.
		/// </summary>
		protected int m_sort;

		protected bool m_packageColumnVisible;
		protected bool m_installColumnVisible;

		public override void OnFontListChanged()
		{
			Initialise();
		}

		public virtual List<PackageInfoFont> Fonts
		{
			get { return m_fonts; }
			set 
			{ 
				// This is a reference comparison, so assigning the same list instance raises no
				// notification even if its contents changed.
				if (m_fonts != value)
				{
					m_fonts = value;

					OnPropertyChanged("Fonts");
				}
			}
		}

		public virtual PackageInfoFont SelectedFont
		{
			get { return m_selectedFont; }
			set
			{
				if (m_selectedFont != value)
				{
					m_selectedFont = value;

					OnPropertyChanged("SelectedFont");
				}
			}
		}

		public virtual bool PackageColumnVisible
		{
			get { return m_packageColumnVisible; }
			set
			{
				if (m_packageColumnVisible != value)
				{
					m_packageColumnVisible = value;

					OnPropertyChanged("PackageColumnVisible");
				}
			}
		}

		public virtual bool InstallColumnVisible
		{
			get { return m_installColumnVisible; }
			set
			{
				if (m_installColumnVisible != value)
				{
					m_installColumnVisible = value;

					OnPropertyChanged("InstallColumnVisible");
				}
			}
		}


		/// <summary>
		/// Sorting
		/// </summary>
		public int SortField
		{
			get { return m_sort; }
		}

		// Sorting done here to avoid double conversion of the list
		public override void Sort(string column)
		{
			// change sorting type
			if (column == "Name")
				m_sort = m_sort == 1 ? -1 : 1;
			if (column == "Package")
				m_sort = m_sort == 2 ? -2 : 2;
			else if (column == "Status")
				m_sort = m_sort == 3 ? -3 : 3;
			else if (column == "Install")
				m_sort = m_sort == 4 ? -4 : 4;

			// sort
			List<PackageInfoFont> sorted = new List<PackageInfoFont>(m_fonts);
			// Example: choosing Name three times from 0 gives 1, then -1, then 1. An unrecognised
			// column keeps the old code but still re-sorts, and m_fonts must be non-null because
			// the copy is built from it.
			OrderFont order = new OrderFont(m_sort);
			// Sorting a copy leaves any list already handed out through Fonts in its old order,
			// and the new instance then replaces m_fonts.
			sorted.Sort(order);

			// assign
			m_fonts = sorted;

			// Sort assigns the field directly, bypassing the Fonts setter, so both notifications
			// are raised here.
			OnPropertyChanged("Fonts");
			OnPropertyChanged("SortField");
		}

		/// <summary>
		/// Find a specific font.
		/// </summary>
		public struct FindFont
		{
			private PackageInfoFont m_font;
			public FindFont(PackageInfoFont font)
			{
				m_font = font;
			}
			public bool IsEqual(PackageInfoFont font)
			{
				// The font must come from the constructor, because a default FindFont has no font
				// to call Equals on.
				return m_font.Equals(font);
			}
		}

	} // class
} // namespace
