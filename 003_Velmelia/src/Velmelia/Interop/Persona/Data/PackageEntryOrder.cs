using System;
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Orders the entries of a package page on a column: 1 name, 2 package, 3 status, then the
	/// page's own columns; a negative column sorts the same column descending. Text compares
	/// ignoring case.
	/// </summary>
	public abstract class PackageEntryOrder<T> : IComparer<T>
	{
		private readonly int m_sort;
		private readonly Func<T, string>[] m_texts;

		protected PackageEntryOrder(int sort, Func<T, string> name, Func<T, string> package, Func<T, string> status)
		{
			m_sort = sort;
			m_texts = new[] { name, package, status };
		}

		public int Compare(T x, T y)
		{
			int column = Math.Abs(m_sort);
			int result = column >= 1 && column <= m_texts.Length
				? string.Compare(m_texts[column - 1](x), m_texts[column - 1](y), StringComparison.CurrentCultureIgnoreCase)
				: CompareColumn(column, x, y);

			return m_sort < 0 ? -result : result;
		}

		/// <summary>
		/// Compares on a column past the status; no column of the page compares equal.
		/// </summary>
		protected virtual int CompareColumn(int column, T x, T y)
		{
			return 0;
		}
	}
}
