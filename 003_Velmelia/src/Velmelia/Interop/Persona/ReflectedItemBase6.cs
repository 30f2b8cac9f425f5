/*
 * Base for observable items that wrap a native unit range. Most settable properties store the new
 * value in a backing field and raise PropertyChanged with the property's name only when the value
 * differs from the stored one. Name changes go through SetName, which lets callers mark whether a
 * change came from a user, and Tag changes run an overridable hook before the notification. The
 * parent item is held weakly, so an item does not keep its parent alive. Disposing clears the
 * reference held by the UnitBinding and then disposes the binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows;

namespace Velmelia.Interop.Persona;

public abstract partial class ReflectedItemBase6 : IReflectedItem
{
    private string m_description;

    private uint m_uid;

    private uint m_layoutId;

    private List<int> m_associatedIds;

    private bool m_showName;

    private bool m_canEditName;

    private bool m_enabled;

    private bool m_hidden;

    private TextWrapping m_labelTextWrapping;

    private TextTrimming m_labelTextTrimming;

    private string m_automationId;

    /// <summary>
    /// Counted reference to the native unit range. Dispose first clears it through op_Assign(null)
    /// and then disposes it.
    /// </summary>
    private protected readonly UnitBinding m_reflected;

    private protected string m_name;

    private protected object m_tag;

    /// <summary>
    /// Held weakly, so ParentItem returns null once the parent has been collected. Both accessors
    /// dereference it without a null check, so it must be set before either accessor is used.
    /// </summary>
    private protected readonly WeakReference<IReflectedItem> m_parent;

    /// <summary>
    /// Backing delegate for PropertyChanged. The synchronized accessors combine handlers into it
    /// and remove them from it.
    /// </summary>
    private PropertyChangedEventHandler m_propertyChanged;

    public virtual string Description
    {
        get
        {
            return m_description;
        }
        set
        {
            if (m_description != value)
            {
                m_description = value;
                OnPropertyChanged("Description");
            }
        }
    }

    public virtual uint Uid
    {
        get
        {
            return m_uid;
        }
        set
        {
            if (m_uid != value)
            {
                m_uid = value;
                OnPropertyChanged("Uid");
            }
        }
    }

    public virtual uint LayoutId
    {
        get
        {
            return m_layoutId;
        }
        set
        {
            if (m_layoutId != value)
            {
                m_layoutId = value;
                OnPropertyChanged("LayoutId");
            }
        }
    }

    /// <summary>
    /// The comparison is by list reference. Assigning a different list with the same contents
    /// raises a notification, while adding to or removing from the current list in place raises
    /// none.
    /// </summary>
    public virtual List<int> AssociatedIds
    {
        get
        {
            return m_associatedIds;
        }
        set
        {
            if (m_associatedIds != value)
            {
                m_associatedIds = value;
                OnPropertyChanged("AssociatedIds");
            }
        }
    }

    public virtual bool ShowName
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_showName;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            if (m_showName != value)
            {
                m_showName = value;
                OnPropertyChanged("ShowName");
            }
        }
    }

    public virtual bool CanEditName
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_canEditName;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            if (m_canEditName != value)
            {
                m_canEditName = value;
                OnPropertyChanged("CanEditName");
            }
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
            if (m_enabled != value)
            {
                m_enabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }
    }

    public virtual bool IsHidden
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_hidden;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            if (m_hidden != value)
            {
                m_hidden = value;
                OnPropertyChanged("IsHidden");
            }
        }
    }

    public virtual TextWrapping LabelTextWrapping
    {
        get
        {
            return m_labelTextWrapping;
        }
        set
        {
            if (m_labelTextWrapping != value)
            {
                m_labelTextWrapping = value;
                OnPropertyChanged("LabelTextWrapping");
            }
        }
    }

    public virtual TextTrimming LabelTextTrimming
    {
        get
        {
            return m_labelTextTrimming;
        }
        set
        {
            if (m_labelTextTrimming != value)
            {
                m_labelTextTrimming = value;
                OnPropertyChanged("LabelTextTrimming");
            }
        }
    }

    public virtual object Tag
    {
        get
        {
            return m_tag;
        }
        set
        {
            // object != compares references, so assigning a value type boxed again with the same
            // value still counts as a change. For example, setting Tag to 5 twice raises two
            // notifications, because each 5 is a separate box.
            if (m_tag != value)
            {
                m_tag = value;
                // The hook runs before PropertyChanged, so a subclass has already reacted when
                // listeners are notified.
                OnTagChanged();
                OnPropertyChanged("Tag");
            }
        }
    }

    public virtual string AutomationId
    {
        get
        {
            return m_automationId;
        }
        set
        {
            if (m_automationId != value)
            {
                m_automationId = value;
                OnPropertyChanged("AutomationId");
            }
        }
    }

    /// <summary>
    /// Always false at this level, and it has no setter. Subclasses may override it.
    /// </summary>
    public virtual bool IsLabel
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return false;
        }
    }

    public virtual string Name
    {
        get
        {
            return m_name;
        }
        set
        {
            // The public setter always reports the change as user-made. Code that renames an item
            // itself can call SetName with user set to false.
            SetName(value, user: true);
        }
    }

    public void SetName(string value, [MarshalAs(UnmanagedType.U1)] bool user)
    {
        // Strings compare by value, so setting the same text calls neither OnNameChanged nor
        // PropertyChanged.
        if (m_name != value)
        {
            m_name = value;
            OnNameChanged(user);
            OnPropertyChanged("Name");
        }
    }

    public virtual IReflectedItem ParentItem
    {
        get
        {
            // TryGetTarget fails once the parent has been collected, and the getter then returns
            // null.
            bool flag = !m_parent.TryGetTarget(out var value);
            IReflectedItem result;
            if (flag)
            {
                result = null;
            }
            else
            {
                GC.KeepAlive(this);
                result = value;
            }

            return result;
        }
        set
        {
            // Unlike the other setters, this one neither compares values nor raises
            // PropertyChanged, so bound listeners do not see parent changes.
            m_parent.SetTarget(value);
            GC.KeepAlive(this);
        }
    }

    protected virtual void OnTagChanged()
    {
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
        // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
        // cannot overwrite each other's delegate update.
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
        // With no subscribers the delegate is null and nothing is invoked.
        m_propertyChanged?.Invoke(value0, value1);
    }

    protected virtual void OnPropertyChanged(string propertyName)
    {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    private unsafe void ReleaseReflected()
    {
        // The void* overload resets the binding to null, which drops its native count.
        m_reflected.op_Assign((void*)null);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // When disposing is false nothing is released here.
        if (disposing)
        {
            // The finally block makes sure the binding is disposed even if clearing the reference
            // throws.
            try
            {
                ReleaseReflected();
            }
            finally
            {
                ((IDisposable)m_reflected).Dispose();
            }
        }
    }

    public void Dispose()
    {
        // Dispose(true) releases the binding, and SuppressFinalize then removes the object from
        // the finalization queue.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
