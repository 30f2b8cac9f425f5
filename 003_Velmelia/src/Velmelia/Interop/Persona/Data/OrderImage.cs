using System;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Orders the images of the package images page on a column: 1 name, 2 package, 3 status; a
	/// negative column sorts the same column descending. Text compares ignoring case.
	/// </summary>
	public class OrderImage : IComparer<PackageInfoImage>
	{
		private readonly int m_sort;

		public OrderImage(int sort)
		{
			m_sort = sort;
		}

		public int Compare(PackageInfoImage x, PackageInfoImage y)
		{
			int result;
			switch (Math.Abs(m_sort))
			{
				case 1:
					result = string.Compare(x.Name, y.Name, StringComparison.CurrentCultureIgnoreCase);
					break;
				case 2:
					result = string.Compare(x.Package, y.Package, StringComparison.CurrentCultureIgnoreCase);
					break;
				case 3:
					result = string.Compare(x.Status, y.Status, StringComparison.CurrentCultureIgnoreCase);
					break;
				default:
					result = 0;
					break;
			}

			return m_sort < 0 ? -result : result;
		}
	}
}
