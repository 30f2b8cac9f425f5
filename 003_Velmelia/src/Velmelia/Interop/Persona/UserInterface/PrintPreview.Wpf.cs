using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Velmelia.Interop.Persona.Controls;


namespace Velmelia.Interop.Persona.UserInterface
{
  /// <summary>
  /// Holds the document and page index for a print preview, plus an abort flag that drawing code
  /// can check.
  /// </summary>
  public partial class DocumentPreviewControlHelper: IDisposable
  {
    // Protected member variables.
    //***************************************************************************
    protected Document m_document;
    protected int m_pageIndex;
    /// <summary>
    /// Once set by CancelDrawSpread, nothing shown here clears it again.
    /// </summary>
    protected bool m_bAbort;

    // Constructor.
    // 
    //***************************************************************************
    public DocumentPreviewControlHelper()
    {
      
      // A new helper starts on the first page, index zero.
      m_pageIndex = 0;
    }

    private void ReleaseDocument()
    {
      m_document = null;
    }

    //***********************************************************************************************
    public virtual Document Document
    {
      get { return m_document; }
      // No checks are made here: null and any document are accepted as given.
      set { m_document = value; }
    }

    //***********************************************************************************************
    public virtual int PageIndex
    {
      get { return m_pageIndex; }
      // Any int is stored, negative or past the last page included, with no range check.
      set { m_pageIndex = value; }
    }

    //***********************************************************************************************
    public void CancelDrawSpread()
    {
      m_bAbort = true;
    }

    //***********************************************************************************************
    /// <summary>
    /// Where a bitmap of the inner size is drawn in the outer rectangle: scaled to fit it with its
    /// aspect kept, and centred in it.
    /// </summary>
    public Rect FitRect(Rect outer, Rect inner)
    {
      return FitRectInto(outer, inner);
    }

    internal static Rect FitRectInto(Rect outer, Rect inner)
    {
      if (inner.Width <= 0 || inner.Height <= 0)
      {
        return new Rect(outer.X + outer.Width / 2, outer.Y + outer.Height / 2, 0, 0);
      }
      double scale = Math.Min(outer.Width / inner.Width, outer.Height / inner.Height);
      double width = inner.Width * scale;
      double height = inner.Height * scale;
      return new Rect(outer.X + (outer.Width - width) / 2, outer.Y + (outer.Height - height) / 2, width, height);
    }

    // Implement IDisposable. Do not make this method virtual.
    // A derived class should not be able to override this method.
    // 
    //***************************************************************************
    public void Dispose()
    {
      // Disposing only drops the document reference; the page index and abort flag keep their
      // values.
      Dispose(true);
      // This object will be cleaned up by the Dispose method.
      // Therefore, you should call GC.SupressFinalize to
      // take this object off the finalization queue
      // and prevent finalization code for this object
      // from executing a second time.
      System.GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    // If disposing equals true, dispose all managed
    // and unmanaged resources.
    //***************************************************************************
    protected virtual void Dispose(bool disposing)
    {
      // With disposing false, nothing is released.
      if (disposing)
      {
        // Dispose managed resources.
        m_document = null;
      }
    }
  }
}
