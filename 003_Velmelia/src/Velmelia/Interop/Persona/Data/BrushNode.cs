/*
 * Wraps a native property tree node as a brush, reading its child count, name and UID through
 * Module1 calls on the pointer from m_node. Each native read ends with GC.KeepAlive(this) so the
 * wrapper stays reachable until the call returns. Brushes sort by name, then by UID. Disposal
 * clears and then disposes m_node.
 */
namespace Velmelia.Interop.Persona.Data
{
  using System;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Security;

  public class BrushNode : DisposableObject, IComparable<BrushNode>
  {
    private BrushType m_brushType;
    private readonly PropertyTreeNodeHandle m_node;

    public unsafe int Count
    {
      get
      {
        int result = 0;

        // Only Count checks the handle: a null node yields 0 here, while Name and UID dereference
        // it unchecked.
        if (m_node.op_Inequality(null))
        {
          result = (int)Module1.dotw(Module1.dhbl(m_node.op_MemberSelection()));
        }

        GC.KeepAlive(this);
        return result;
      }
    }

    public unsafe string Name
    {
      get
      {
        string result = Module1.ddfd(Module1.dote(m_node.op_MemberSelection()));

        GC.KeepAlive(this);
        return result;
      }
    }

    public BrushType Type
    {
      get
      {
        return m_brushType;
      }
    }

    public unsafe int UID
    {
      get
      {
        uint uID = Module1.dooy(m_node.op_MemberSelection());

        GC.KeepAlive(this);
        // The native uint is cast unchecked, so 4294967295 becomes -1 and such UIDs sort before
        // small ones.
        return (int)uID;
      }
    }

    public virtual int CompareTo(BrushNode other)
    {
      int order;

      string otherName = other.Name;

      // Names differing only in case, such as "Round" and "round", compare equal and fall through
      // to the UID tiebreak. A null other throws at other.Name.
      order = string.Compare(Name, otherName, StringComparison.CurrentCultureIgnoreCase);
      if (order == 0)
      {
        int uID = UID;
        int otherUID = other.UID;
        int result = uID.CompareTo(otherUID);

        GC.KeepAlive(this);
        return result;
      }
      else
      {
        GC.KeepAlive(this);
        return order;
      }
    }

    protected override unsafe void DisposeManagedResources()
    {
      base.DisposeManagedResources();

      m_node.op_Assign(null);

      GC.KeepAlive(this);
    }

    public void Placeholder()
    {
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          base.Dispose(true);
        }
        finally
        {
          ((IDisposable)m_node).Dispose();
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
