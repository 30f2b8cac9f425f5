using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using Velmelia.Interop.Persona.Controls;
using Velmelia;
using NativeLayouts;

namespace Velmelia.Interop.Persona.Data
{
	public class ReflectedBindingSink : IReflectedPropertySink
	{
		private ReflectedDictionary m_properties;

		public ReflectedBindingSink()
		{
			m_properties = new ReflectedDictionary();
		}

		public virtual ReflectedDictionary Properties
		{
			get
			{
				return m_properties;
			}
		}

		public virtual IEnumerable<IReflectedItem> ReflectedItems
		{
			get
			{
				// Returns the live value collection, so callers see later additions and must not
				// enumerate it after disposal.
				Dictionary<int, IReflectedItem>.ValueCollection c1 = Properties.Values;
				// Keeps this sink reachable until the dictionary values have been read.
				GC.KeepAlive(this);
				return c1;
			}
		}

		/// <summary>
		/// Takes the items that the engine's buffer holds, each by its uid: an item the sink already
		/// holds under that uid is replaced and disposed, and an item the buffer no longer holds is
		/// disposed and dropped.
		/// </summary>
		public unsafe void SyncReflecteds(ReflectedBuffer* reflecteds, DataSourceWithReflection dataSource)
		{
			HashSet<int> held = new HashSet<int>();
			foreach (IReflectedItem item in reflecteds->GetItems())
			{
				int uid = (int)item.Uid;
				held.Add(uid);
				if (m_properties.TryGetValue(uid, out IReflectedItem old) && old != item)
				{
					old.Dispose();
				}
				m_properties[uid] = item;
			}
			foreach (int uid in new List<int>(m_properties.Keys))
			{
				if (!held.Contains(uid))
				{
					m_properties[uid].Dispose();
					m_properties.Remove(uid);
				}
			}
		}

		private void DisposeProperties()
		{
			ReflectedDictionary properties = m_properties;
			if(properties != null)
			{
				((IDisposable)properties).Dispose();
			}
			// Nulling the field makes a second Dispose call a no-op.
			m_properties = null;
		}

		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				DisposeProperties();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// No finalizer work is needed once the dictionary has been released here.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
