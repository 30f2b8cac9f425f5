using System;

namespace Velmelia.Interop.Persona
{
   public partial class SpreadImageCache
   {
      /// <summary>
      /// The document's cached bitmaps changed, so every preview drawn from them is out of date:
      /// all three caches are cleared, as on a page structure change.
      /// </summary>
      private unsafe void OnDocumentCacheBitmapChangedNotification(object sender, DocumentCacheBitmapChangedNotificationEventArgs e)
      {
         Global.ClearCache(m_spreadImageCache.op_MemberSelection());
         Global.ClearCache(m_masterImageCache.op_MemberSelection());
         Global.ClearCache(m_artboardImageCache.op_MemberSelection());
         GC.KeepAlive(this);
      }
   }
}
