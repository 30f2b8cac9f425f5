using System;
using System.Windows.Media;

namespace Velmelia.Interop.Persona
{
   public partial class SpreadImageCache
   {
      /// <summary>
      /// The previews of the document's spreads, master spreads and artboards, each kind in the
      /// document's own cache, which the notifications clear when the previews go out of date.
      /// </summary>
      public unsafe SpreadImageCache(Document document)
      {
         m_document = document;
         m_spreadImageCache = new ImageCacheHandle();
         m_masterImageCache = new ImageCacheHandle();
         m_artboardImageCache = new ImageCacheHandle();
         m_spreadImageCache.op_Assign(document.GetImageCache(Affinity.TopLevelItemType.Spread));
         m_masterImageCache.op_Assign(document.GetImageCache(Affinity.TopLevelItemType.Page));
         m_artboardImageCache.op_Assign(document.GetImageCache(Affinity.TopLevelItemType.Artboard));
         var interopService = Application.Current?.GetService<Services.InteropService>();
         if (interopService != null)
         {
            interopService.DocumentCacheBitmapChangedNotification += OnDocumentCacheBitmapChangedNotification;
            interopService.PageStructureChangedNotification += OnPageStructureChangedNotification;
            interopService.DocumentTransparencyChangedNotification += OnDocumentTransparencyChangedNotification;
            interopService.CurrentSpreadDimensionsChangedNotification += OnCurrentSpreadDimensionsChangedNotification;
         }
      }

      public Document Document => m_document;

      /// <summary>
      /// The preview of the spread, or of the master spread, at the index, from its cache.
      /// </summary>
      public unsafe ImageSource GetSpreadImage(int spreadIndex, bool isMaster)
      {
         ImageCacheHandle cache = GetCache(isMaster ? Affinity.TopLevelItemType.Page : Affinity.TopLevelItemType.Spread);
         ImageSource image = m_document.GetCachedImage(cache.op_MemberSelection(), spreadIndex);
         GC.KeepAlive(this);
         return image;
      }
   }
}
