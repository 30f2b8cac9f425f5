/*
 * Exposes the engine's layer states controller as a virtualized, disposable collection of
 * LayerStateItem objects for a UI page. The count comes from a native call on the controller.
 * Selection is read and written by matching the controller's selected index against each item's
 * Index. Both reflected-value notifications are routed into UpdateReflection. The instance owns a
 * controller handle, an observer handle and a dictionary of reflected items:
 * DisposeManagedResources tears down the items and resets the handles, and Dispose later disposes
 * the handle objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Services;
using Affinity;
using Kernel;
using NativeLayouts;

namespace Velmelia.Interop.Persona.Data;

[DefaultMember("Item")]
public partial class LayerStateDataSource : DisposableVirtualizedCollection<LayerStateItem>, INotifyPropertyChanged, IUIControllerDataSource
{
	public delegate void LayerStateAdded(LayerStateItem item);

	/// <summary>
	/// The sections of the layer states page, numbered as the items' categories: the queries
	/// (smart items, category 1) and the captured states (category 2).
	/// </summary>
	public enum LayerStateSections
	{
		Queries = 1,
		CurrentStates = 2
	}

	/// <summary>
	/// The page's collection of layer states; the engine's layer states controller fills it once
	/// the page installs its notifications.
	/// </summary>
	public LayerStateDataSource()
	{
		m_controller = new LayerStatesControllerHandle();
		m_observer = new CallbackHelperHandle();
	}

	/// <summary>
	/// Backing delegate for OnLayerStateAdded; add and remove are synchronized on this instance, so
	/// concurrent subscribers cannot lose each other's handlers.
	/// </summary>
	private LayerStateAdded m_layerStateAdded;

	private PropertyChangedEventHandler m_propertyChanged;

	private readonly LayerStatesControllerHandle m_controller;

	/// <summary>
	/// Reflected items keyed by int; DisposeManagedResources sets this to null, after which
	/// Reflecteds returns null.
	/// </summary>
	private ReflectedDictionary m_items;

	private readonly CallbackHelperHandle m_observer;

	public ReflectedDictionary Reflecteds => m_items;

	public unsafe LayerStateItem SelectedState
	{
		get
		{
			// Without a live controller there is nothing to match, so the getter returns null.
			if (m_controller.op_Implicit())
			{
				// The search compares the native selected index with each item's Index, not its
				// position. With items whose Index values are 4, 7 and 9 and a native value of 7,
				// the second item is returned, and an unmatched value yields null. Count is
				// re-read through the native call on every pass.
				int layerIndex = Module1.dler(m_controller.op_MemberSelection());
				int index = 0;
				if (0 < Count)
				{
					LayerStateItem item;
					do
					{
						item = GetItem(index);
						if (item.Index == layerIndex)
						{
							// Keeps this instance reachable until here, so it cannot be finalized
							// while the native controller pointer taken from its handle is still
							// in use.
							GC.KeepAlive(this);
							return item;
						}
						index++;
					}
					while (index < Count);
				}
			}
			return null;
		}
	}

	public unsafe void SelectionChanged(LayerStateItem item)
	{
		// A null item leaves the native selection unchanged.
		if (item != null)
		{
			LayerStatesController* ptr = m_controller.op_MemberSelection();
			int index = item.Index;
			Module1.dlep(ptr, index);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Changes to single reflected values and to value lists take the same path through
	/// UpdateReflection.
	/// </summary>
	public virtual unsafe void OnReflectedValuesChanged(NativeLayouts.UidList* uids)
	{
		UpdateReflection(uids);
	}

	public virtual unsafe void OnReflectedValueListsChanged(NativeLayouts.UidList* uids)
	{
		UpdateReflection(uids);
	}

	public event LayerStateAdded OnLayerStateAdded
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			m_layerStateAdded = (LayerStateAdded)Delegate.Combine(m_layerStateAdded, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			m_layerStateAdded = (LayerStateAdded)Delegate.Remove(m_layerStateAdded, value);
			GC.KeepAlive(this);
		}
	}

	[SpecialName]
	protected void raise_OnLayerStateAdded(LayerStateItem value0)
	{
		// The delegate field is read once, and with no subscribers nothing is invoked.
		m_layerStateAdded?.Invoke(value0);
	}

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			m_propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_propertyChanged, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			m_propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_propertyChanged, value);
			GC.KeepAlive(this);
		}
	}

	[SpecialName]
	protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
	{
		m_propertyChanged?.Invoke(value0, value1);
	}

	protected virtual void OnPropertyChanged(string propertyName)
	{
		raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}

	internal T GetService<T>() where T : class, IService
	{
		T result = Application.Current.GetService<T>();
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Returns null when no document view service is registered; GetCurrentDocument adds one more
	/// null step, so a missing service or a missing view yields null.
	/// </summary>
	internal IDocumentView GetCurrentView()
	{
		IDocumentViewService service = GetService<IDocumentViewService>();
		IDocumentView result;
		if (service != null)
		{
			result = service.CurrentView;
		}
		else
		{
			result = null;
		}
		GC.KeepAlive(this);
		return result;
	}

	internal Document GetCurrentDocument()
	{
		IDocumentView currentView = GetCurrentView();
		Document result;
		if (currentView != null)
		{
			result = currentView.Document;
		}
		else
		{
			result = null;
		}
		GC.KeepAlive(this);
		return result;
	}

	protected unsafe override void DisposeManagedResources()
	{
		// Base cleanup runs first, and notifications are uninstalled before the reflected items
		// are disposed and the dictionary is dropped.
		base.DisposeManagedResources();
		InstallNotifications(install: false);
		if (m_items != null)
		{
			Dictionary<int, IReflectedItem>.ValueCollection.Enumerator enumerator = m_items.Values.GetEnumerator();
			if (enumerator.MoveNext())
			{
				do
				{
					IReflectedItem current = enumerator.Current;
					// Null entries in the dictionary are skipped.
					current?.Dispose();
				}
				while (enumerator.MoveNext());
			}
			((IDisposable)m_items)?.Dispose();
			m_items = null;
		}
		// Both handles are reset here, after the items are gone; the handle objects themselves are
		// disposed later in Dispose.
		m_observer.op_Assign(null);
		m_controller.op_Assign(null);
		GC.KeepAlive(this);
	}

	protected unsafe override int GetCount()
	{
		// Count is not cached: each read goes through the controller, so it follows the engine's
		// current number of states.
		int result = Module1.dlfc(m_controller.op_MemberSelection());
		GC.KeepAlive(this);
		return result;
	}

	public void ReservedDataHook()
	{
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// On explicit disposal, base disposal runs first, then the observer handle and then the
		// controller handle are disposed. The nested finally blocks make each step run even when
		// an earlier one throws.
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
					try
					{
						((IDisposable)m_observer).Dispose();
					}
					finally
					{
						((IDisposable)m_controller).Dispose();
					}
				}
			}
		}
		// Finalizer path: only the base class is called, and neither handle is touched here.
		base.Dispose(false);
	}
}
