/*
 * Holds the image list, the selected image, two column visibility flags and the sort code for an
 * image browsing page. Settable values raise a property change notification only when they
 * actually change. Images has no setter, so in this class only Sort replaces the list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Current selection when browsing images.
	/// </summary>
	public class PackageDocumentImages : PackageDocumentPage
	{
		// internal data
		protected List<PackageInfoImage> m_images;
		protected PackageInfoImage m_selectedImage;
		/// <summary>
		/// Sort code: 1 Name, 2 Package, 3 Status, and the sign flips when the same column is
		/// chosen again; for example, choosing Status twice gives 3, then -3.
		/// </summary>
		protected int m_sort;

		protected bool m_packageColumnVisible;
		protected bool m_statusColumnVisible;


		public virtual List<PackageInfoImage> Images
		{
			get { return m_images; }
		}

		public virtual PackageInfoImage SelectedImage
		{
			get { return m_selectedImage; }
			set
			{
				if (m_selectedImage != value)
				{
					m_selectedImage = value;

					OnPropertyChanged("SelectedImage");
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

		public virtual bool StatusColumnVisible
		{
			get { return m_statusColumnVisible; }
			set
			{
				if (m_statusColumnVisible != value)
				{
					m_statusColumnVisible = value;

					OnPropertyChanged("StatusColumnVisible");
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
			else if (column == "Package")
				m_sort = m_sort == 2 ? -2 : 2;
			else if (column == "Status")
				m_sort = m_sort == 3 ? -3 : 3;

			// sort
			List<PackageInfoImage> sorted = new List<PackageInfoImage>(m_images);
			// Any other column keeps the previous code but still re-sorts, and m_images must be
			// non-null because the copy is built from it.
			OrderImage order = new OrderImage(m_sort);
			sorted.Sort(order);

			// assign
			m_images = sorted;

			// The list is assigned directly rather than through a setter, so both notifications
			// are raised here.
			OnPropertyChanged("Images");
			OnPropertyChanged("SortField");
			
		}


	} // class
} // namespace
