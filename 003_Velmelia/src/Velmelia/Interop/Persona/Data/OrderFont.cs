using System;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Orders the fonts of the package fonts page on a column: 1 name, 2 package, 3 status,
	/// 4 install; a negative column sorts the same column descending. Text compares ignoring case;
	/// fonts not to be installed come before those to be installed.
	/// </summary>
	public class OrderFont : IComparer<PackageInfoFont>
	{
		private readonly int m_sort;

		public OrderFont(int sort)
		{
			m_sort = sort;
		}

		public int Compare(PackageInfoFont x, PackageInfoFont y)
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
				case 4:
					result = x.Install.CompareTo(y.Install);
					break;
				default:
					result = 0;
					break;
			}

			return m_sort < 0 ? -result : result;
		}
	}
}
