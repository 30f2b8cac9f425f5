/*
 * Checks GetRasterBlendModes against the RasterBlendModeType enum. Without Unset, the list holds
 * every other enum value exactly once, in any order. With Unset, it is the same list in the same
 * order with Unset put in front.
 */
using System;
using System.Linq;
using Velmelia.Affinity.Collections;
using Velmelia.Interop.Persona.Data;
using Xunit;

namespace Velmelia.Tests
{
    public class BlendModeHelperTests
    {
        [Fact]
        public void RasterBlendModesListEveryModeOnceWithUnsetFirstOnlyWhenAsked()
        {
            RasterBlendModeType[] realModes = Enum.GetValues<RasterBlendModeType>()
                .Where(mode => mode != RasterBlendModeType.Unset)
                .OrderBy(mode => mode)
                .ToArray();

            RasterBlendModeType[] withoutUnset = BlendModeHelper.GetRasterBlendModes(false).Select(item => item.Mode).ToArray();
            // Sorting both sides compares them as multisets, so a missing or doubled mode fails
            // the test while the list's own order does not.
            Assert.Equal(realModes, withoutUnset.OrderBy(mode => mode).ToArray());

            RasterBlendModeType[] withUnset = BlendModeHelper.GetRasterBlendModes(true).Select(item => item.Mode).ToArray();
            Assert.Equal(RasterBlendModeType.Unset, withUnset[0]);
            Assert.Equal(withoutUnset, withUnset.Skip(1).ToArray());
        }
    }
}
