/*
 * Models one node of a tree of entries whose state changes are reported to listeners through
 * INotifyPropertyChanged. UpdateVisibleSubTree walks the tree depth-first. It sets each child's
 * IsVisible from a predicate, and then each node rebuilds its VisibleChildren from Children and
 * sets ShowExpander. Children and VisibleChildren must both hold lists before that walk, because
 * it dereferences them without null checks. Two entries count as the same selection when they have
 * the same runtime type and their topic handles hold the same native pointer. Dispose tears down
 * the whole subtree and releases the topic handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Tree entry of the index, anchors and reading order pages. Setters raise PropertyChanged only
	/// when the value actually changes.
	/// </summary>
	public class EntryModel : INotifyPropertyChanged, IDisposable
	{
		/// <summary>
		/// The add and remove accessors combine into this field while locked on the instance.
		/// raise_PropertyChanged copies it to a local first, so a handler removed concurrently
		/// cannot turn it null between the check and the call.
		/// </summary>
		private PropertyChangedEventHandler m_listPropertyChanged;

		private List<EntryModel> m_children;

		/// <summary>
		/// This list is cleared and refilled in place by UpdateVisibleChildren. The instance stays
		/// the same, so refilling it raises no VisibleChildren change notification.
		/// </summary>
		private List<EntryModel> m_visibleChildren;

		private bool m_visible;

		private bool m_expanded;

		private bool m_showExpanded;

		private bool m_selected;

		/// <summary>
		/// SelectionEquivalent compares this handle's pointer with another entry's handle pointer.
		/// OnDispose clears it and Dispose then disposes it.
		/// </summary>
		internal readonly IndexTopicHandle m_topic = new IndexTopicHandle();

		private EntryModel m_parent;

		[SpecialName]
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			PropertyChangedEventHandler listPropertyChanged = m_listPropertyChanged;
			if (listPropertyChanged != null)
			{
				listPropertyChanged(value0, value1);
			}
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public virtual List<EntryModel> Children
		{
			get
			{
				return m_children;
			}
			set
			{
				if (m_children != value)
				{
					m_children = value;
					OnPropertyChanged("Children");
				}
			}
		}

		public virtual List<EntryModel> VisibleChildren
		{
			get
			{
				return m_visibleChildren;
			}
			set
			{
				if (m_visibleChildren != value)
				{
					m_visibleChildren = value;
					OnPropertyChanged("VisibleChildren");
				}
			}
		}

		public virtual bool IsVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_visible;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_visible != value)
				{
					m_visible = value;
					OnPropertyChanged("IsVisible");
				}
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

		public virtual bool ShowExpander
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_showExpanded;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_showExpanded != value)
				{
					m_showExpanded = value;
					OnPropertyChanged("ShowExpander");
				}
			}
		}

		public virtual bool IsSelected
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_selected;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_selected != value)
				{
					m_selected = value;
					OnPropertyChanged("IsSelected");
				}
			}
		}

		/// <summary>
		/// Unlike the other setters, this one raises no PropertyChanged and does not check for an
		/// unchanged value.
		/// </summary>
		public virtual EntryModel Parent
		{
			get
			{
				return m_parent;
			}
			set
			{
				m_parent = value;
			}
		}

		public virtual event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_listPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_listPropertyChanged, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_listPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_listPropertyChanged, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Suppose there are three children and only the second is visible. With expand true,
		/// VisibleChildren becomes [second] and ShowExpander is true. With expand false,
		/// VisibleChildren stays empty but ShowExpander is still true. If no child is visible,
		/// ShowExpander is false in both cases.
		/// </summary>
		public void UpdateVisibleChildren([MarshalAs(UnmanagedType.U1)] bool expand)
		{
			// The clear happens before the branch, so a collapsed entry always ends with an empty
			// VisibleChildren.
			VisibleChildren.Clear();
			bool show = false;
			if (expand)
			{
				foreach (EntryModel entryModel in Children)
				{
					if (entryModel.IsVisible)
					{
						VisibleChildren.Add(entryModel);
						show = true;
					}
				}
			}
			else
			{
				foreach (EntryModel entryModel in Children)
				{
					if (entryModel.IsVisible)
					{
						show = true;
						break;
					}
				}
			}
			ShowExpander = show;
		}

		/// <summary>
		/// Works out which entries below this one are shown, children first: each child is shown
		/// when isShown says so, and every entry lists its shown children only while it is
		/// expanded. The index, anchors and reading order pages' trees all go through here.
		/// </summary>
		public void UpdateVisibleSubTree(Predicate<EntryModel> isShown)
		{
			foreach (EntryModel child in Children)
			{
				// Each child's visibility comes only from the predicate, not from its descendants.
				// All of them are settled before this node's own UpdateVisibleChildren reads
				// IsVisible.
				child.IsVisible = isShown(child);
				child.UpdateVisibleSubTree(isShown);
			}
			UpdateVisibleChildren(IsExpanded);
		}

		/// <summary>
		/// Returns false for null or a different runtime type. Two entries of the same type whose
		/// topic handles both hold no pointer compare as equivalent.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool SelectionEquivalent(EntryModel other)
		{
			if (other == null)
			{
				return false;
			}
			Type type = other.GetType();
			Type type2 = GetType();
			bool result;
			if (type2 == type)
			{
				result = m_topic.op_Equality(other.m_topic);
				GC.KeepAlive(this);
			}
			else
			{
				result = false;
				GC.KeepAlive(this);
			}
			return result;
		}

		/// <summary>
		/// Each non-null child is disposed first, and it does the same for its own children, so the
		/// whole subtree goes. Afterwards Children is null, and UpdateVisibleSubTree or
		/// UpdateVisibleChildren would throw on this entry.
		/// </summary>
		internal virtual unsafe void OnDispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			List<EntryModel> list = m_children;
			if (list != null)
			{
				foreach (EntryModel entryModel in list)
				{
					if (entryModel != null)
					{
						entryModel.Dispose();
					}
				}
			}
			m_children?.Clear();
			m_children = null;
			m_visibleChildren?.Clear();
			m_visibleChildren = null;
			m_parent = null;
			m_topic.op_Assign((void*)null);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The topic handle is disposed in the finally block, so it is released even if
					// disposing a child throws.
					OnDispose(disposing: true);
				}
				finally
				{
					m_topic.Dispose();
				}
			}
			else
			{
				OnDispose(disposing: false);
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
