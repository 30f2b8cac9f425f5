/*
 * Wraps one layer state. It holds the Index that LayerStateDataSource matches against the
 * controller's selected index, a dictionary of reflected items, and a handle to a native item
 * controller that is disposed with the item.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace Velmelia.Interop.Persona.Data;

public class LayerStateItem : DisposableObject
{
	protected int m_index;

	protected ReflectedDictionary m_items;

	private readonly LayerStateItemControllerHandle m_itemController;

	public int Index => m_index;

	public ReflectedDictionary Reflecteds => m_items;

	/// <summary>
	/// Hands out the handle's raw pointer without giving up ownership; the item's Dispose later
	/// disposes that handle.
	/// </summary>
	internal unsafe Affinity.LayerStateItemController* GetItemController()
	{
		Affinity.LayerStateItemController* reference = m_itemController.GetReference();
		GC.KeepAlive(this);
		return reference;
	}

	public void ReservedHook()
	{
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// On explicit disposal the base runs first and the controller handle is disposed in a
		// finally, so it is disposed even if base disposal throws.
		if (disposing)
		{
			try
			{
				return;
			}
			finally
			{
				try
				{
					base.Dispose(true);
				}
				finally
				{
					((IDisposable)m_itemController).Dispose();
				}
			}
		}
		base.Dispose(false);
	}
}
