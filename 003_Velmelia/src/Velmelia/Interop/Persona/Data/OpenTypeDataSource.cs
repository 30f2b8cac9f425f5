/*
 * Keeps a list of OpenType item view models in step with a native binding held by an owning
 * handle, alongside an observer held by a second handle. Property setters and SetScale pass values
 * straight to that binding. A binding change starts a 50 ms dispatcher timer, and the tick stops
 * it and rebuilds the categories once, so a burst of changes leads to a single rebuild. The timer
 * exists only while the view is visible. Toggle items record collapsed categories by index and
 * rebuild at once. Disposal clears the list and then frees the observer before the binding, inside
 * nested finally blocks so that a step that throws does not skip the later steps.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.DataBinding;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Threading;

namespace Velmelia.Interop.Persona.Data
{
	public partial class OpenTypeDataSource : BindingDataSource
	{
		/// <summary>
		/// Replaced as a whole only through Items; ReleaseResources shrinks it to zero items.
		/// </summary>
		private ObservableCollection<OpenTypeListItemViewModel> m_items;

		private readonly DataBindingHandle m_dataBinding;

		private readonly ObserverHandle m_observer;

		private bool m_hideIrrelevantFeatures;

		/// <summary>
		/// Category indices of toggle items whose Value is false; as a set, toggling to the same
		/// state twice adds or removes nothing more.
		/// </summary>
		private HashSet<int> m_collapsedCategories;

		/// <summary>
		/// Null while hidden, so OnDataBindingChanged and OnTick do nothing then.
		/// </summary>
		private DispatcherTimer m_timer;

		/// <summary>
		/// Starts with an empty list, no category collapsed and empty handles; the engine attaches
		/// its binding and observer to the handles.
		/// </summary>
		public OpenTypeDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
			this.m_dataBinding = new DataBindingHandle();
			this.m_observer = new ObserverHandle();
			this.m_items = new ObservableCollection<OpenTypeListItemViewModel>();
			this.m_collapsedCategories = new HashSet<int>();
		}

		public virtual ObservableCollection<OpenTypeListItemViewModel> Items
		{
			get
			{
				return this.m_items;
			}
			set
			{
				// Reference comparison: assigning the same collection raises no change
				// notification.
				if (this.m_items != value)
				{
					this.m_items = value;
					base.OnPropertyChanged("Items");
				}
			}
		}

		public unsafe bool HideIrrelevantFeatures
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_hideIrrelevantFeatures;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// The field is stored before the native call, so the getter reports the new value
				// even if that call throws.
				this.m_hideIrrelevantFeatures = value;
				OpenTypeDataBinding* ptr = this.m_dataBinding.Get();
				Module1.dtfw(ptr, value);
				// Keeps this object alive until the native call returns, since after Get only the
				// raw pointer is in use.
				GC.KeepAlive(this);
			}
		}

		private unsafe void ReleaseResources()
		{
			// Dropping the timer first means a pending tick finds no timer and cannot rebuild into
			// the list being cleared.
			this.OnIsVisibleChanged(false);
			ObservableCollectionExtensions.ShrinkTo<OpenTypeListItemViewModel>(this.m_items, 0);
			// The observer is freed before the binding.
			this.m_observer.op_Assign((DataBindingObserver*)null);
			this.m_dataBinding.op_Assign((OpenTypeDataBinding*)null);
			GC.KeepAlive(this);
		}

		public unsafe void OnIsVisibleChanged([MarshalAs(UnmanagedType.U1)] bool isVisible)
		{
			if (!isVisible)
			{
				DispatcherTimer dispatcherTimer = this.m_timer;
				if (dispatcherTimer != null)
				{
					dispatcherTimer.Stop();
					this.m_timer.Tick -= new EventHandler(this.OnTick);
					this.m_timer = null;
				}
			}
			else
			{
				this.m_timer = new DispatcherTimer();
				// OnDataBindingChanged starts the timer and OnTick stops it, so each tick does one
				// rebuild.
				this.m_timer.Interval = TimeSpan.FromMilliseconds(50);
				this.m_timer.Tick += new EventHandler(this.OnTick);
				OpenTypeDataBinding* ptr = this.m_dataBinding.Get();
				// Only the visible branch calls into the native binding; the hidden branch just
				// drops the timer.
				Module1.dtga(ptr);
			}
		}

		public void OnDataBindingChanged()
		{
			// With no timer, because the view is hidden, a binding change leaves the list
			// untouched.
			DispatcherTimer dispatcherTimer = this.m_timer;
			if (dispatcherTimer != null)
			{
				dispatcherTimer.Start();
			}
			GC.KeepAlive(this);
		}

		public unsafe void SetScale(double scale)
		{
			OpenTypeDataBinding* ptr = this.m_dataBinding.Get();
			Module1.dtfv(ptr, scale);
			GC.KeepAlive(this);
		}

		protected override unsafe Velmelia.Interop.Persona.DataBinding.DataBinding* GetDataBinding()
		{
			OpenTypeDataBinding* ptr = this.m_dataBinding.Get();
			return (Velmelia.Interop.Persona.DataBinding.DataBinding*)ptr;
		}

		private void ConfigureModel(OpenTypeListItemViewModel model)
		{
			model.ValueChanged += new EventHandler(this.OnModelValueChanged);
			GC.KeepAlive(this);
		}

		private void DetachModel(OpenTypeListItemViewModel model)
		{
			model.ValueChanged -= new EventHandler(this.OnModelValueChanged);
			GC.KeepAlive(this);
		}

		private void OnModelValueChanged(object sender, EventArgs args)
		{
			OpenTypeListItemViewModel openTypeListItemViewModel = sender as OpenTypeListItemViewModel;
			// Only toggle items change the collapse state. Example: a toggle with category index 3
			// set to false adds 3 to the set, and setting it back to true removes 3; each change
			// is followed by a rebuild.
			if (openTypeListItemViewModel != null && openTypeListItemViewModel.ControlType == ControlType.Toggle)
			{
				if (!openTypeListItemViewModel.Value)
				{
					this.m_collapsedCategories.Add(openTypeListItemViewModel.m_categoryTypeIndex);
				}
				else
				{
					this.m_collapsedCategories.Remove(openTypeListItemViewModel.m_categoryTypeIndex);
				}
				this.PopulateCategories();
			}
		}

		private void OnTick(object sender, EventArgs e)
		{
			DispatcherTimer dispatcherTimer = this.m_timer;
			if (dispatcherTimer != null)
			{
				// Stopped before the rebuild so that several Start calls in a row give one
				// PopulateCategories call.
				dispatcherTimer.Stop();
				this.PopulateCategories();
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With disposing false only the base is disposed; the handles and the list are not
			// touched.
			if (disposing)
			{
				try
				{
					this.ReleaseResources();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						// The observer handle is disposed before the binding handle, and the
						// binding handle is still reached if disposing the observer throws.
						try
						{
							((IDisposable)this.m_observer).Dispose();
						}
						finally
						{
							((IDisposable)this.m_dataBinding).Dispose();
						}
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}

namespace NativeLayouts
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size=16)]
	public struct NativeIndexParamData
	{
		private long m_value;

		[SpecialName]
		public static unsafe void CopyFrom(NativeIndexParamData* destination, NativeIndexParamData* source)
		{
			// Only the destination is checked for null.
			if (destination != null)
			{
				Module1.cthq(destination, source);
			}
		}

		[SpecialName]
		public static unsafe void Destroy(NativeIndexParamData* data)
		{
			Module1.dtfh(data);
		}
	}
}

namespace Velmelia.Interop.Persona
{
	internal class DataBindingHandle : IDisposable
	{
		/// <summary>
		/// Null until assigned and after release; Get returns it without checks.
		/// </summary>
		protected unsafe OpenTypeDataBinding* m_native;

		public DataBindingHandle()
		{
		}

		private unsafe void ReleaseNative()
		{
			OpenTypeDataBinding* ptr = this.m_native;
			if (ptr != null)
			{
				Module1.ctii(ptr);
				Module1.delete(ptr, 552uL);
			}
			this.m_native = null;
		}

		public unsafe OpenTypeDataBinding* Get()
		{
			return this.m_native;
		}

		[SpecialName]
		public unsafe void op_Assign(OpenTypeDataBinding* ptr)
		{
			// Any pointer already held is released before the new one is stored, so the handle
			// owns at most one native object.
			OpenTypeDataBinding* current = this.m_native;
			if (current != null)
			{
				Module1.ctii(current);
				Module1.delete(current, 552uL);
			}
			this.m_native = ptr;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Releasing twice does nothing more, since the pointer is set to null after the first
			// release.
			this.ReleaseNative();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

	internal class ObserverHandle : IDisposable
	{
		/// <summary>
		/// Null until assigned and after release, like the binding handle's pointer.
		/// </summary>
		protected unsafe DataBindingObserver* m_native;

		public ObserverHandle()
		{
		}

		private unsafe void ReleaseNative()
		{
			DataBindingObserver* ptr = this.m_native;
			if (ptr != null)
			{
				Module1.FreeHandle((NativeObserverStub*)ptr);
				Module1.delete(ptr, 8uL);
			}
			this.m_native = null;
		}

		[SpecialName]
		public unsafe void op_Assign(DataBindingObserver* ptr)
		{
			// Same replace-and-free rule as the binding handle, using FreeHandle in place of the
			// binding's release call.
			DataBindingObserver* current = this.m_native;
			if (current != null)
			{
				Module1.FreeHandle((NativeObserverStub*)current);
				Module1.delete(current, 8uL);
			}
			this.m_native = ptr;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			this.ReleaseNative();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size=8)]
internal struct NativeObserverStub
{
	private long m_value;

	[SpecialName]
	public static unsafe void DestroyObserver(NativeObserverStub* observer)
	{
		// The same FreeHandle call that ObserverHandle makes before deleting its pointer.
		Module1.FreeHandle(observer);
	}
}
