using System.Collections.Generic;
using System.Linq;
using Velmelia.Affinity.UI.Studio.Pages;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Xunit;

namespace Velmelia.Tests
{
    public class PagesPageTests
    {
        private static SpreadThumbnailViewModel Spread(int spreadIndex, bool isMaster, params int[] pageIndexes)
        {
            return new SpreadThumbnailViewModel { SpreadIndex = spreadIndex, IsMaster = isMaster, PageIndexes = pageIndexes };
        }

        /// <summary>
        /// The apply master dialog's data source, made as the pages page makes it. Its commit applies
        /// the placements that Drop gives for each of the engine's spreads (the stand-in has none).
        /// </summary>
        private class ApplyMaster : ApplyMasterDataSource
        {
            public ApplyMaster() : base(new ServiceManager())
            {
            }

            public List<MasterPlacement> Drop(SpreadThumbnailViewModel master, SpreadThumbnailViewModel target, HitZone zone)
            {
                return GetPagesForMasterDrop(master, target, zone).ToList();
            }
        }

        private static List<PagesPageDataSource.MasterPlacement> Drop(SpreadThumbnailViewModel master, SpreadThumbnailViewModel target, HitZone zone)
        {
            return new ApplyMaster().Drop(master, target, zone);
        }

        [Fact]
        public void AMasterDroppedOnASpreadCoversItWholeOrPageByPage()
        {
            SpreadThumbnailViewModel spread = Spread(3, false, 4, 5);

            // A two-page master on the whole spread goes on as one placement.
            PagesPageDataSource.MasterPlacement whole = Assert.Single(Drop(Spread(0, true, 0, 1), spread, HitZone.AllPages));
            Assert.Equal((3, 0, 0, 2), (whole.targetSpreadIndex, whole.targetSpreadPageOffset, whole.masterPageOffset, whole.pageCount));

            // A one-page master goes on each page, always from its only page.
            List<PagesPageDataSource.MasterPlacement> single = Drop(Spread(1, true, 2), spread, HitZone.AllPages);
            Assert.Equal(new[] { (0, 0), (1, 0) }, single.Select(p => (p.targetSpreadPageOffset, p.masterPageOffset)));

            // The last page alone takes the master's last page; no zone, no placement.
            PagesPageDataSource.MasterPlacement last = Assert.Single(Drop(Spread(0, true, 0, 1), spread, HitZone.LastPage));
            Assert.Equal((1, 1, 1), (last.targetSpreadPageOffset, last.masterPageOffset, last.pageCount));
            Assert.Empty(Drop(Spread(0, true, 0, 1), spread, HitZone.None));
        }
    }
}
