/*
 * Keeps the editor-side state of a single effects-list entry: flags for preview, enabled and
 * expanded, a title, its params and the data source that owns it. It reports changes to preview,
 * enabled, expanded and title through INotifyPropertyChanged. The setters compare before storing,
 * so an event is raised only when a value really changes. Each change passes through
 * OnPropertyChanged into the virtual raise_PropertyChanged and then to the handlers held in
 * m_propertyChanged. EndEdit and ClearPreviews run commands assigned by other code, while the
 * UpdateWithEffect overloads and BeginTool are empty so subclasses override only the cases they
 * need.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Kernel;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Abstract, so it is only used through subclasses; which UpdateWithEffect overload runs is
	/// decided by the param's static type, so callers dispatch by param class without casting.
	/// </summary>
	public abstract class EffectItemBase : IEffectsDataSourceItem, IEffectsDataSourceItemParamProvider, INotifyPropertyChanged
	{
		/// <summary>
		/// Holds every subscriber as one combined delegate, or null when there are none, which
		/// raise_PropertyChanged checks before calling.
		/// </summary>
		private PropertyChangedEventHandler m_propertyChanged;

		private bool m_multipleAllowed;

		private int m_index;

		private bool m_preview;

		private bool m_compact;

		private bool m_enabled;

		private bool m_inBlendGroup;

		private bool m_expanded;

		private bool m_hasSelection;

		private double m_effectScale;

		private string m_title;

		private EffectsDataSource m_parent;

		private List<EffectsDataSourceItemParam> m_params;

		private DelegateCommand m_endEditCommand;

		private DelegateCommand m_clearPreviewsCommand;

		public virtual bool IsPreview
		{
			// U1 makes the bool marshal as one byte when this accessor is used across interop.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_preview;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// The early return means an equal value raises no event, so bound views are not
				// refreshed needlessly.
				if (m_preview == value)
				{
					return;
				}
				m_preview = value;
				OnPropertyChanged("IsPreview");
			}
		}

		public virtual bool IsMultipleAllowed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_multipleAllowed;
			}
		}

		public virtual int Index
		{
			get
			{
				return m_index;
			}
			// Setting Index raises no PropertyChanged, so bindings on it will not update.
			set
			{
				m_index = value;
			}
		}

		public bool HasSelection
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_hasSelection;
			}
		}

		public virtual bool IsEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_enabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_enabled == value)
				{
					return;
				}
				m_enabled = value;
				OnPropertyChanged("IsEnabled");
			}
		}

		public double EffectScale => m_effectScale;

		/// <summary>
		/// Yields true unless a subclass overrides the getter.
		/// </summary>
		public virtual bool ShowDialogButtonVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}

		public virtual bool IsExpanded
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_expanded;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_expanded != value)
				{
					m_expanded = value;
					OnPropertyChanged("IsExpanded");
				}
			}
		}

		public string Title
		{
			get
			{
				return m_title;
			}
			set
			{
				// String comparison is by value, so assigning an equal title, or null when already
				// null, raises no event.
				if (m_title != value)
				{
					m_title = value;
					OnPropertyChanged("Title");
				}
			}
		}

		/// <summary>
		/// Set by outside code; EndEdit runs it, and when it is null EndEdit does nothing.
		/// </summary>
		public virtual DelegateCommand EndEditCommand
		{
			get
			{
				return m_endEditCommand;
			}
			set
			{
				m_endEditCommand = value;
			}
		}

		public virtual DelegateCommand ClearPreviewsCommand
		{
			get
			{
				return m_clearPreviewsCommand;
			}
			set
			{
				m_clearPreviewsCommand = value;
			}
		}

		/// <summary>
		/// Hands back the stored list, not a copy, so callers that modify it modify this item's
		/// params.
		/// </summary>
		public virtual List<EffectsDataSourceItemParam> Params
		{
			get
			{
				return m_params;
			}
		}

		public virtual EffectsDataSource Parent
		{
			get
			{
				return m_parent;
			}
		}

		/// <summary>
		/// Passes the edited param on as the command parameter; GC.KeepAlive at the end keeps this
		/// object reachable until after the command has finished.
		/// </summary>
		public virtual void EndEdit(EffectsDataSourceItemParam param)
		{
			if (m_endEditCommand != null)
			{
				m_endEditCommand.Execute(param);
			}
			GC.KeepAlive(this);
		}

		public virtual void ClearPreviews()
		{
			if (m_clearPreviewsCommand != null)
			{
				// Passes null since clearing previews takes no argument.
				m_clearPreviewsCommand.Execute(null);
			}
			GC.KeepAlive(this);
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			// Synchronized takes a lock on the instance, so concurrent add and remove calls cannot
			// drop a handler during the read, combine and write of m_propertyChanged.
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

		/// <summary>
		/// Raise accessor of the event; the null-conditional reads m_propertyChanged only once, so
		/// with no subscribers nothing runs and no NullReferenceException occurs.
		/// </summary>
		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			m_propertyChanged?.Invoke(value0, value1);
		}

		/// <summary>
		/// Empty here; with one overload for each param class, a subclass overrides just the kinds
		/// it handles and the others remain no-ops.
		/// </summary>
		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemLightSourceParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemPhongBevelParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemProfileParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemDirectionParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemRadiusDepthParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemShininessParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemDiffuseParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemSpecularParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemAmbientColourParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemSpecularColourParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemAmbientParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemShadowColourParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemHighlightColourParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemStrokeFillStyleParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemBevelTypeParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemStrokeAlignmentParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemBlendModesParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemSoftenParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemOffsetToolParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemOffsetAngleParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemIsCentreParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemFillKnocksOutShadowParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemPreserveAlphaParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemIntensityParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemRadiusParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemGradientFillParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemContourFillParam param)
		{
		}

		public virtual unsafe void UpdateWithEffect(EffectHandle* effect, EffectsDataSourceItemColourParam param)
		{
		}

		/// <summary>
		/// Empty in the base; a subclass override supplies the behaviour.
		/// </summary>
		public virtual void BeginTool()
		{
		}

		/// <summary>
		/// Builds event args from the name and raises them with this as sender via the virtual
		/// raise_PropertyChanged, so a subclass override observes every change notification.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
			raise_PropertyChanged(this, e);
		}
	}
}
