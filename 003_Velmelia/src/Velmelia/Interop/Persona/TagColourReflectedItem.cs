/*
 * Colour item with a list of selectable entries whose check marks follow the current colour. Each
 * colour change re-marks the entries, and disposal clears them before the base cleanup runs.
 */
using System;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Data;
using System.Collections.ObjectModel;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona
{
	public class TagColourReflectedItem : ColourReflectedItem
	{
		private ObservableCollection<TagColourReflectedItemItem> m_items;
		private void ClearItems()
		{
			m_items.Clear<TagColourReflectedItemItem>();

			GC.KeepAlive(this);
		}


		public virtual ObservableCollection<TagColourReflectedItemItem> Items
		{set{if (m_items != value){m_items = value; OnPropertyChanged("Items");}}get{return m_items;}}
		/// <summary>
		/// Entries are compared by WPFColour. With entries red, green and red and Colour set to
		/// red, the first and third are checked and green is unchecked. Replacing Items does not
		/// recompute the checks.
		/// </summary>
		protected override void OnColourChanged([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool user)
		{
			base.OnColourChanged(user);

			foreach (TagColourReflectedItemItem tagColourReflectedItemItem in this.m_items)
			{
				tagColourReflectedItemItem.IsChecked = (tagColourReflectedItemItem.Value.WPFColour == this.Colour.WPFColour);
			}

			GC.KeepAlive(this);
		}
	
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				try
				{
					// Runs before base.Dispose, which then releases the inherited profile and
					// fill.
					ClearItems();
				}
				finally
				{
					base.Dispose(true);
				}
			else
				base.Dispose(false);
		}
	}
}
