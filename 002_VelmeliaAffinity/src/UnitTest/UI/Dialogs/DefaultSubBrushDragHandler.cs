using Velmelia.Windows.DragDrop;

#if UNITTEST
namespace Velmelia.Affinity.UnitTest.UI.Dialogs
#else
namespace Velmelia.Affinity.UI.Dialogs
#endif
{
   public class DefaultSubBrushDragHandler : DefaultDragHandler
   {
      public override bool IsExternal => false;
      public override bool IsLiveInsert => false;
   }
}
