namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// An item containing a localised name and a MB value.
	/// </summary>
	public class AutoContentDownloadLimitItem
	{
		public AutoContentDownloadLimitItem(string title, int valueMB)
		{
			m_title = title;
			// The cast does not check its input: a negative value wraps to a large number, so -1
			// becomes 4294967295.
			m_valueMB = (uint)valueMB;
		}

		/// <summary>
		/// The localised item name.
		/// </summary>
		public virtual string Title
		{
			get { return m_title; }
		}

		/// <summary>
		/// The limit in MB.
		/// </summary>
		public virtual uint ValueMB
		{
			get { return m_valueMB; }
		}

		string m_title;

		uint m_valueMB;
	}
}
