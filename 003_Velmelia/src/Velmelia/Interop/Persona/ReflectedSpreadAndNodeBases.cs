/*
 * Wraps native objects in disposable managed handles and builds the bindable item bases that hold
 * them. SpreadImageCache owns three image-cache handles. It clears all three when the interop
 * service reports a page-structure or transparency change, and clears only the artboard one on a
 * spread-dimension change. On dispose it unhooks those handlers before emptying and disposing the
 * handles. ReflectedSpreadHandle and ReflectedNodeHandle each hold one native pointer, pairing
 * every stored non-null pointer with Global.AddRef and every replaced one with Global.Release.
 * ReflectedItemBase3 and ReflectedNodeBase expose change-notifying properties over such a handle,
 * keep their parent weakly, and empty the handle when disposed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media.Animation;
using Velmelia.Interop.Persona;

#pragma warning disable
namespace Velmelia.Interop.Persona
{
   public partial class SpreadImageCache : IDisposable
   {
      /// <summary>
      /// One handle per top-level item type; GetCache maps Spread, Page and Artboard onto these
      /// three fields, so adding a type means adding both a field and a case there.
      /// </summary>
      private readonly ImageCacheHandle m_spreadImageCache;
      private readonly ImageCacheHandle m_masterImageCache;
      private readonly ImageCacheHandle m_artboardImageCache;
      /// <summary>
      /// Set to null during disposal so this cache no longer refers to the document.
      /// </summary>
      private Document m_document = null;

      /// <summary>
      /// Runs first in Dispose(true), before the handles' own Dispose calls. With no current WPF
      /// application, or no service returned, unsubscribing is skipped and the handles are still
      /// emptied.
      /// </summary>
      private unsafe void DisposeNontrivialMembers()
      {
         //Remove event subscribers before the caches are cleared
         if (Application.Current != null)
         {
            var interopService = Application.Current.GetService<Services.InteropService>();
            if (interopService != null)
            {
               interopService.DocumentCacheBitmapChangedNotification -= OnDocumentCacheBitmapChangedNotification;
               interopService.PageStructureChangedNotification -= OnPageStructureChangedNotification;
               interopService.DocumentTransparencyChangedNotification -= OnDocumentTransparencyChangedNotification;
               interopService.CurrentSpreadDimensionsChangedNotification -= OnCurrentSpreadDimensionsChangedNotification;
            }
         }
         // Dropped before the handles are emptied.
         m_document = null;

         // op_Assign with a null pointer empties each handle; the handle objects themselves
         // remain, and Dispose still runs on each of them afterwards.
         m_spreadImageCache.op_Assign((void*)null);
         m_masterImageCache.op_Assign((void*)null);
         m_artboardImageCache.op_Assign((void*)null);
         // GC.KeepAlive keeps this instance reachable until the native-backed calls above have
         // returned.
         GC.KeepAlive(this);
      }
      /// <summary>
      /// Clears every cache. Global.ClearCache receives the raw pointer that op_MemberSelection
      /// returns, not the handle.
      /// </summary>
      private unsafe void OnPageStructureChangedNotification(object sender, PageStructureChangedNotificationEventArgs e)
      {
         Global.ClearCache(m_spreadImageCache.op_MemberSelection());
         Global.ClearCache(m_masterImageCache.op_MemberSelection());
         Global.ClearCache(m_artboardImageCache.op_MemberSelection());
         GC.KeepAlive(this);
      }
      /// <summary>
      /// Treated exactly like a page-structure change: all three caches are cleared.
      /// </summary>
      private unsafe void OnDocumentTransparencyChangedNotification(object sender, DocumentTransparencyChangedNotificationEventArgs e)
      {
         Global.ClearCache(m_spreadImageCache.op_MemberSelection());
         Global.ClearCache(m_masterImageCache.op_MemberSelection());
         Global.ClearCache(m_artboardImageCache.op_MemberSelection());
         GC.KeepAlive(this);
      }
      /// <summary>
      /// Only the artboard cache is cleared here; spread and page images are kept across a
      /// spread-dimension change.
      /// </summary>
      private unsafe void OnCurrentSpreadDimensionsChangedNotification(object sender, CurrentSpreadDimensionsChangedNotificationEventArgs e)
      {
         Global.ClearCache(m_artboardImageCache.op_MemberSelection());
         GC.KeepAlive(this);
      }
      /// <summary>
      /// Returns null for any item type other than the three listed, so callers must check the
      /// result. For example, Spread yields m_spreadImageCache and Page yields m_masterImageCache.
      /// </summary>
      private ImageCacheHandle GetCache(Affinity.TopLevelItemType itemType)
      {
         switch (itemType)
         {
            case Affinity.TopLevelItemType.Spread:
               return m_spreadImageCache;
            case Affinity.TopLevelItemType.Page:
               return m_masterImageCache;
            case Affinity.TopLevelItemType.Artboard:
               return m_artboardImageCache;
            default:
               return null;
         }
      }
      /// <summary>
      /// The nested try/finally blocks make sure a throw from DisposeNontrivialMembers or from one
      /// handle's Dispose still lets the remaining handles be disposed. Handles are disposed
      /// artboard, master, spread, the reverse of their declaration. With disposing false nothing
      /// is touched.
      /// </summary>
      protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            try
            {
               DisposeNontrivialMembers();
            }
            finally
            {
               try
               {
                  m_artboardImageCache.Dispose();
               }
               finally
               {
                  try
                  {
                     m_masterImageCache.Dispose();
                  }
                  finally
                  {
                     m_spreadImageCache.Dispose();
                  }
               }
            }
         }
      }
      /// <summary>
      /// Suppresses finalization after the full dispose so the work is not repeated by a finalizer.
      /// </summary>
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
   }

   /// <summary>
   /// Holds one native ReflectedSpread pointer. op_MemberSelection hands out the raw pointer
   /// without adding a reference, so callers must not keep it past this handle's Dispose or its
   /// next op_Assign.
   /// </summary>
   internal unsafe class ReflectedSpreadHandle : IDisposable
   {
      private Affinity.ReflectedSpread* m_ptr;
      /// <summary>
      /// Creates the native object from the given NativeRef and calls AddRef on it only when
      /// creation returned non-null; a null result leaves the handle empty and IsNull true.
      /// </summary>
      public ReflectedSpreadHandle(Kernel.NativeRef* ptr)
      {
         m_ptr = Global.ReflectedSpread__Create(ptr);
         if (m_ptr != null) Global.AddRef((Kernel.Countable*)m_ptr);
         GC.KeepAlive(this);
      }
      [return: MarshalAs(UnmanagedType.U1)]
      public bool IsNull()
      {
         return (m_ptr == null);
      }
      public Affinity.ReflectedSpread* op_MemberSelection()
      {
         return m_ptr;
      }
      /// <summary>
      /// Goes through Reset, so the previous pointer is released and the new one gets AddRef; if
      /// creation returns null the handle ends up empty.
      /// </summary>
      public ReflectedSpreadHandle op_Assign(Kernel.NativeRef* ptr)
      {
         Reset(Global.ReflectedSpread__Create(ptr));
         GC.KeepAlive(this);
         return this;
      }
      public ReflectedSpreadHandle op_Assign(void* _)
      {
         Reset(null);
         return this;
      }
      /// <summary>
      /// Inverse of IsNull: true while a pointer is held.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public bool op_Implicit()
      {
         return (m_ptr != null);
      }
      /// <summary>
      /// The only place that changes m_ptr. The equality check returns early when the same pointer
      /// is reassigned, instead of releasing it first and risking the loss of its last reference
      /// before AddRef. Example: holding A, Reset(B) releases A, stores B and calls AddRef on B;
      /// Reset(null) then releases B; a second Reset(null) does nothing.
      /// </summary>
      private void Reset(Affinity.ReflectedSpread* ptr)
      {
         var old = m_ptr;
         if (old == ptr)
            return;
         if (old != null) Global.Release((Kernel.Countable*)old);
         m_ptr = ptr;
         if (ptr != null) Global.AddRef((Kernel.Countable*)ptr);
         GC.KeepAlive(this);
      }
      /// <summary>
      /// Both paths empty the handle. A second Dispose is harmless because Reset(null) finds m_ptr
      /// already null.
      /// </summary>
      protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         Reset(null);
      }
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
   }

   public abstract partial class ReflectedItemBase3 : IReflectedItem
   {
      /// <summary>
      /// Backing fields for the bindable properties below. Each setter writes only when the value
      /// differs and then raises PropertyChanged with the property's name.
      /// </summary>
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
      /// Native spread this item reflects; emptied and then disposed by Dispose(true).
      /// </summary>
      private protected readonly ReflectedSpreadHandle m_reflected;
      private protected string m_name;
      private protected object m_tag;
      /// <summary>
      /// Held weakly, so a child does not keep its parent alive; ParentItem returns null once the
      /// parent has been collected.
      /// </summary>
      private protected readonly WeakReference<IReflectedItem> m_parent;

      public virtual string Description { get { return m_description; } set { if (m_description != value) { m_description = value; OnPropertyChanged("Description"); } } }
      public virtual uint Uid { get { return m_uid; } set { if (m_uid != value) { m_uid = value; OnPropertyChanged("Uid"); } } }
      public virtual uint LayoutId { get { return m_layoutId; } set { if (m_layoutId != value) { m_layoutId = value; OnPropertyChanged("LayoutId"); } } }
      /// <summary>
      /// Compared by reference: adding to or removing from the same list raises no notification, so
      /// a new list must be assigned for listeners to hear about it.
      /// </summary>
      public virtual List<int> AssociatedIds { get { return m_associatedIds; } set { if (!ReferenceEquals(m_associatedIds, value)) { m_associatedIds = value; OnPropertyChanged("AssociatedIds"); } } }
      public virtual bool ShowName { [return: MarshalAs(UnmanagedType.U1)] get { return m_showName; } [param: MarshalAs(UnmanagedType.U1)] set { if (m_showName != value) { m_showName = value; OnPropertyChanged("ShowName"); } } }
      public virtual bool CanEditName { [return: MarshalAs(UnmanagedType.U1)] get { return m_canEditName; } [param: MarshalAs(UnmanagedType.U1)] set { if (m_canEditName != value) { m_canEditName = value; OnPropertyChanged("CanEditName"); } } }
      public virtual bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return m_enabled; } [param: MarshalAs(UnmanagedType.U1)] set { if (m_enabled != value) { m_enabled = value; OnPropertyChanged("IsEnabled"); } } }
      public virtual bool IsHidden { [return: MarshalAs(UnmanagedType.U1)] get { return m_hidden; } [param: MarshalAs(UnmanagedType.U1)] set { if (m_hidden != value) { m_hidden = value; OnPropertyChanged("IsHidden"); } } }
      public virtual TextWrapping LabelTextWrapping { get { return m_labelTextWrapping; } set { if (m_labelTextWrapping != value) { m_labelTextWrapping = value; OnPropertyChanged("LabelTextWrapping"); } } }
      public virtual TextTrimming LabelTextTrimming { get { return m_labelTextTrimming; } set { if (m_labelTextTrimming != value) { m_labelTextTrimming = value; OnPropertyChanged("LabelTextTrimming"); } } }
      /// <summary>
      /// object != compares references, so two separately boxed equal values, such as two boxed 5s,
      /// count as a change. OnTagChanged runs before PropertyChanged, so subclasses see the new tag
      /// first.
      /// </summary>
      public virtual object Tag { get { return m_tag; } set { if (m_tag != value) { m_tag = value; OnTagChanged(); OnPropertyChanged("Tag"); } } }
      public virtual string AutomationId { get { return m_automationId; } set { if (m_automationId != value) { m_automationId = value; OnPropertyChanged("AutomationId"); } } }
      /// <summary>
      /// Always false in this base; only an override can mark an item as a label.
      /// </summary>
      public virtual bool IsLabel { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
      /// <summary>
      /// Setting Name through the property counts as a user edit; a rename from code can call
      /// SetName with user false.
      /// </summary>
      public virtual string Name { get { return m_name; } set { SetName(value, true); } }
      /// <summary>
      /// Strings compare by value, so an equal name raises neither OnNameChanged nor
      /// PropertyChanged. Otherwise OnNameChanged(user) runs before the notification.
      /// </summary>
      public void SetName(string value, [MarshalAs(UnmanagedType.U1)] bool user)
      {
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
            IReflectedItem target = null;
            if (m_parent.TryGetTarget(out target))
            {
               GC.KeepAlive(this);
               return target;
            }

            return null;
         }
         set
         {
            // Passing null clears the parent; the target is stored weakly, not kept alive.
            m_parent.SetTarget(value);
            GC.KeepAlive(this);
         }
      }
      protected virtual void OnTagChanged() { }
      public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      /// <summary>
      /// The handler is copied to a local first so an unsubscribe on another thread between the
      /// null check and the call cannot lead to invoking null.
      /// </summary>
      protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
      {
         var handler = PropertyChanged;
         if (handler != null) handler(sender, e);
      }
      protected virtual void OnPropertyChanged(string propertyName)
      {
         raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
      /// <summary>
      /// Empties the handle before Dispose runs on it, so the later m_reflected.Dispose finds
      /// nothing to release.
      /// </summary>
      private unsafe void DisposeNontrivialMembers()
      {
         m_reflected.op_Assign((void*)null);
         GC.KeepAlive(this);
      }
      /// <summary>
      /// The finally makes m_reflected.Dispose run even if emptying the handle throws; with
      /// disposing false nothing happens.
      /// </summary>
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            try
            {
               DisposeNontrivialMembers();
            }
            finally { m_reflected.Dispose(); }
         }
      }
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
   }
}

namespace Kernel
{
   /// <summary>
   /// Opaque 8-byte value with sequential layout. Managed code only passes its address to Global
   /// functions, for instance to ReflectedSpread__Create in ReflectedSpreadHandle.
   /// </summary>
   [NativeCppClass]
   [StructLayout(LayoutKind.Sequential, Size = 8)]
   public unsafe struct NativeRef
   {
      private long m_value;
      /// <summary>
      /// A null destination makes CopyInto do nothing; the source pointer is passed through
      /// unchecked.
      /// </summary>
      [SpecialName]
      public static void CopyInto(NativeRef* destination, NativeRef* source)  {  if (destination != null)  Global.NativeRef__Copy(destination, source);  }
      /// <summary>
      /// Hands the value to NativeRef__Release.
      /// </summary>
      [SpecialName]
      public static void Release(NativeRef* this_)  {  Global.NativeRef__Release(this_);  }
   }
}

namespace Velmelia.Interop.Persona
{
   /// <summary>
   /// Node counterpart of ReflectedSpreadHandle, created from a NativeNodeDescriptor and bound by
   /// the same AddRef and Release rules. GetPointer and op_MemberSelection return the same raw
   /// pointer, and neither adds a reference.
   /// </summary>
   internal unsafe class ReflectedNodeHandle : IDisposable
   {
      private Kernel.NativeNode3* m_ptr;
      public ReflectedNodeHandle(Kernel.NativeNodeDescriptor* ptr)
      {
         m_ptr = Global.ReflectedNode__Create(ptr);
         if (m_ptr != null) Global.AddRef((Kernel.Countable*)m_ptr);
         GC.KeepAlive(this);
      }
      public Kernel.NativeNode3* GetPointer()
      {
         return m_ptr;
      }
      [return: MarshalAs(UnmanagedType.U1)]
      public bool IsNull()
      {
         return (m_ptr == null);
      }
      public Kernel.NativeNode3* op_MemberSelection()
      {
         return m_ptr;
      }
      public ReflectedNodeHandle op_Assign(Kernel.NativeNodeDescriptor* ptr)
      {
         Reset(Global.ReflectedNode__Create(ptr));
         GC.KeepAlive(this);
         return this;
      }
      public ReflectedNodeHandle op_Assign(void* _)
      {
         Reset(null);
         return this;
      }
      /// <summary>
      /// Ignores its argument and reports whether the handle is empty, standing in for a comparison
      /// against null.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public bool op_Equality(void* _)
      {
         return (m_ptr == null);
      }
      /// <summary>
      /// Same rule as ReflectedSpreadHandle.Reset: early return on the same pointer, Release on the
      /// old one, AddRef on the new one.
      /// </summary>
      private void Reset(Kernel.NativeNode3* ptr)
      {
         var old = m_ptr;
         if (old == ptr)
            return;
         if (old != null) Global.Release((Kernel.Countable*)old);
         m_ptr = ptr;
         if (ptr != null) Global.AddRef((Kernel.Countable*)ptr);
         GC.KeepAlive(this);
      }
      /// <summary>
      /// Empties the handle; repeated calls are no-ops once m_ptr is null.
      /// </summary>
      protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         Reset(null);
      }
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
   }

   public abstract partial class ReflectedNodeBase : IReflectedItem
   {
      /// <summary>
      /// Same property set and notification rules as ReflectedItemBase3; this base differs in
      /// holding a ReflectedNodeHandle.
      /// </summary>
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
      /// Native node this item reflects; emptied by DisposeNontrivialMembers and then disposed.
      /// </summary>
      private protected readonly ReflectedNodeHandle m_reflected;
      private protected string m_name;
      private protected object m_tag;
      private protected readonly WeakReference<IReflectedItem> m_parent;

      public virtual string Description { get { return m_description; } set { if (m_description != value) { m_description = value; OnPropertyChanged("Description"); } } }
      public virtual uint Uid { get { return m_uid; } set { if (m_uid != value) { m_uid = value; OnPropertyChanged("Uid"); } } }
      public virtual uint LayoutId { get { return m_layoutId; } set { if (m_layoutId != value) { m_layoutId = value; OnPropertyChanged("LayoutId"); } } }
      /// <summary>
      /// Reference comparison, as in ReflectedItemBase3: in-place edits to the list raise nothing.
      /// </summary>
      public virtual List<int> AssociatedIds { get { return m_associatedIds; } set { if (!ReferenceEquals(m_associatedIds, value)) { m_associatedIds = value; OnPropertyChanged("AssociatedIds"); } } }
      public virtual bool ShowName { [return: MarshalAs(UnmanagedType.U1)] get { return m_showName; } [param: MarshalAs(UnmanagedType.U1)] set { if (m_showName != value) { m_showName = value; OnPropertyChanged("ShowName"); } } }
      public virtual bool CanEditName { [return: MarshalAs(UnmanagedType.U1)] get { return m_canEditName; } [param: MarshalAs(UnmanagedType.U1)] set { if (m_canEditName != value) { m_canEditName = value; OnPropertyChanged("CanEditName"); } } }
      public virtual bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return m_enabled; } [param: MarshalAs(UnmanagedType.U1)] set { if (m_enabled != value) { m_enabled = value; OnPropertyChanged("IsEnabled"); } } }
      public virtual bool IsHidden { [return: MarshalAs(UnmanagedType.U1)] get { return m_hidden; } [param: MarshalAs(UnmanagedType.U1)] set { if (m_hidden != value) { m_hidden = value; OnPropertyChanged("IsHidden"); } } }
      public virtual TextWrapping LabelTextWrapping { get { return m_labelTextWrapping; } set { if (m_labelTextWrapping != value) { m_labelTextWrapping = value; OnPropertyChanged("LabelTextWrapping"); } } }
      public virtual TextTrimming LabelTextTrimming { get { return m_labelTextTrimming; } set { if (m_labelTextTrimming != value) { m_labelTextTrimming = value; OnPropertyChanged("LabelTextTrimming"); } } }
      /// <summary>
      /// Reference comparison on object; OnTagChanged runs before the PropertyChanged notification.
      /// </summary>
      public virtual object Tag { get { return m_tag; } set { if (m_tag != value) { m_tag = value; OnTagChanged(); OnPropertyChanged("Tag"); } } }
      public virtual string AutomationId { get { return m_automationId; } set { if (m_automationId != value) { m_automationId = value; OnPropertyChanged("AutomationId"); } } }
      public virtual bool IsLabel { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
      public virtual string Name { get { return m_name; } set { SetName(value, true); } }
      /// <summary>
      /// An equal name is ignored; otherwise OnNameChanged(user) runs before PropertyChanged is
      /// raised.
      /// </summary>
      public void SetName(string value, [MarshalAs(UnmanagedType.U1)] bool user)
      {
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
            IReflectedItem target = null;
            // A collected parent yields null rather than a stale item.
            if (m_parent.TryGetTarget(out target))
            {
               GC.KeepAlive(this);
               return target;
            }

            return null;
         }
         set
         {
            m_parent.SetTarget(value);
            GC.KeepAlive(this);
         }
      }
      protected virtual void OnTagChanged() { }
      public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      /// <summary>
      /// Copies the delegate before the null check so a concurrent unsubscribe cannot cause a null
      /// invocation.
      /// </summary>
      protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
      {
         var handler = PropertyChanged;
         if (handler != null) handler(sender, e);
      }
      protected virtual void OnPropertyChanged(string propertyName)
      {
         raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
      /// <summary>
      /// Empties the node handle so the following m_reflected.Dispose has nothing left to release.
      /// </summary>
      private unsafe void DisposeNontrivialMembers()
      {
         m_reflected.op_Assign((void*)null);
         GC.KeepAlive(this);
      }
      /// <summary>
      /// The finally makes m_reflected.Dispose run even if emptying the handle throws.
      /// </summary>
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            try
            {
               DisposeNontrivialMembers();
            }
            finally { m_reflected.Dispose(); }
         }
      }
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }
   }
}
