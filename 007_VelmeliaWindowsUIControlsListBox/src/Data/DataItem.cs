/*
 * Represents a list entry that pairs an index with optional data and a loaded flag. When the entry
 * is loaded, equality and hashing follow the data. Otherwise they follow object identity. Compare
 * orders entries by index.
 */
using System;
using System.Linq;

namespace Velmelia.Windows.UI.Controls.ListBox.Data
{
	public class DataItem
	{
		private readonly bool _loaded;
		private readonly object _data;
		private readonly int _hash;
		private readonly long _index;

		public bool IsLoaded
		{
			get { return _loaded; }
		}

		public object Data
		{
			get { return _data; }
		}

		public long Index
		{
			get { return _index; }
		}

		public DataItem(long index)
			: this(index, null, false)
		{
		}

		public DataItem(long index, object data)
			: this(index, data, true)
		{
		}

		public DataItem(long index, object data, bool isLoaded)
		{
			this._index = index;
			this._loaded = isLoaded;
			this._data = data;

			if (isLoaded)
			{
				// Loaded items hash like their data, so loaded items with equal data share a hash,
				// as Equals requires.
				this._hash = (data != null) ? data.GetHashCode() : 0;
			}
			else
			{
				// Unloaded items use the identity hash, because Equals treats them as equal only
				// to themselves.
				this._hash = base.GetHashCode();
			}
		}

		~DataItem()
		{
		}

		public override int GetHashCode()
		{
			return this._hash;
		}

		public override bool Equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}

			if (obj == null)
			{
				return false;
			}

			if (!this._loaded)
			{
				return false;
			}

			if (this._data == null)
			{
				return false;
			}

			var item = (obj as DataItem);

			if (item == null)
			{
				return false;
			}

			if (!item._loaded)
			{
				return false;
			}

			if (item._data == null)
			{
				return false;
			}

			if (!this._data.Equals(item._data))
			{
				return false;
			}

			return true;
		}

		public static int Compare(DataItem item1, DataItem item2)
		{
			// Equal data yields 0 even when indices differ, e.g. indices 3 and 7 holding equal
			// strings.
			if (item1.Equals(item2))
			{
				return 0;
			}
			else if (item1.Index == item2.Index)
			{
				return 0;
			}
			else if (item1.Index < item2.Index)
			{
				return -1;
			}
			else
			{
				return 1;
			}
		}
	}
}
