using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	///     Typed dictionary containing reflected items, indexed by integer.
	/// </summary>
	public class ReflectedDictionary : Dictionary<int, IReflectedItem>
	{
		/// <summary>
		///     Indexer to retrieve a reflected item based on a unique string identifier.
		/// </summary>
		/// <param name="index">Unique string to use for lookup.</param>
		/// <returns>Reflected item stored in the dictionary.</returns>
		[IndexerName("Items")]
		public IReflectedItem this[string index]
		{
			get
			{
				// The index must hold at least four characters. A shorter string throws
				// IndexOutOfRangeException, and a null string throws NullReferenceException.
				char[] chars = index.ToCharArray();
				// The first four characters are packed into one key, most significant first. For
				// example, "ABCD" gives 0x41424344. Any characters after the fourth are ignored.
				int key = (int)((chars[0] << 24) | (chars[1] << 16) | (chars[2] << 8) | (chars[3]));

				IReflectedItem item = null;
				// A missing key returns null instead of throwing, unlike the base integer indexer.
				if (TryGetValue(key, out item))
				{
					return item;
				}

				return null;
			}
		}
	}
}
