/*
 * A non-interactive Grid that draws a colour strip for a chosen spline presentation. It rebuilds
 * its image children whenever Presentation or ColourProfile changes, because both dependency
 * properties share one change callback. The rebuild clears the grid, then adds stretched raster
 * images picked by the presentation mode. Only the saturation-to-saturation mode defines rows, and
 * it defines six of them.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;
using Stretch = System.Windows.Media.Stretch;

namespace Velmelia.Affinity.UI.Controls
{
    public class SplineInputStrip : Grid
    {

        /// <summary>
        /// Standard matches none of the branches in UpdateStrip, so at this default the strip is
        /// empty. The callback runs only on a change, so nothing is built until a property is set.
        /// </summary>
        public static DependencyProperty PresentationProperty = DependencyProperty.Register(
                                                                                            nameof (Presentation),
                                                                                            typeof (SplinePresentation),
                                                                                            typeof (SplineInputStrip),
                                                                                            new FrameworkPropertyMetadata (SplinePresentation.Standard, OnStripInvalidated));

        public SplinePresentation Presentation
        {
            get => (SplinePresentation) GetValue (PresentationProperty);
            set => SetValue (PresentationProperty, value);
        }

        /// <summary>
        /// Defaults to null; UpdateStrip then uses a freshly constructed ColourProfiles instead.
        /// </summary>
        public static DependencyProperty ColourProfileProperty = DependencyProperty.Register(
                                                                                             nameof (ColourProfile),
                                                                                             typeof (ColourProfiles),
                                                                                             typeof (SplineInputStrip),
                                                                                             new FrameworkPropertyMetadata (null, OnStripInvalidated));

        public ColourProfiles ColourProfile
        {
            get => (ColourProfiles) GetValue (ColourProfileProperty);
            set => SetValue (ColourProfileProperty, value);
        }

        public SplineInputStrip()
        {
            // The strip ignores hit testing, so mouse input goes to whatever lies under it.
            IsHitTestVisible = false;
        }

        #region Strip updates

        private static void OnStripInvalidated (DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            ((SplineInputStrip) source).UpdateStrip();
        }

        private void UpdateStrip()
        {
            // Clearing both collections first keeps a rebuild from stacking images or rows left by
            // an earlier mode.
            Children.Clear();
            RowDefinitions.Clear();

            ColourProfiles profile = ColourProfile ?? new ColourProfiles();

            if (Presentation == SplinePresentation.LightnessToSaturation)
            {
                // Two fully opaque stops at x1 = 0 and x1 = 1, passed to the source with the
                // ciee_l_a_b colour space.
                List<RasterColour> colours = new List<RasterColour>
                {
                    new RasterColour { x1 = 0, alpha = 1 },
                    new RasterColour { x1 = 1, alpha = 1 }
                };

                var colourSource = new ColoursSource (profile, colours, RasterImageSource.ColourSpace.ciee_l_a_b);
                AddImage (colourSource, 0);
            }
            else if (Presentation == SplinePresentation.SaturationToSaturation)
            {
                for (int i = 0; i < 6; i++ )
                {
                    RowDefinitions.Add (new RowDefinition());

                    // Luminance falls down the rows: i = 0 gives 5/6 ≈ 0.833 at the top, and i = 5
                    // gives 0 at the bottom.
                    double luminance = (5 - i) / 6.0;

                    // Within a row, x1 holds the row's luminance and the stops differ only in x2,
                    // which runs from 0 to 1.
                    List<RasterColour> colours = new List<RasterColour>
                    {
                        new RasterColour { x1 = luminance, x2 = 0, x3 = 0.5, x4 = 1 },
                        new RasterColour { x1 = luminance, x2 = 1, x3 = 0.5, x4 = 1 }
                    };

                    var colourSource = new ColoursSource (profile, colours, RasterImageSource.ColourSpace.ciee_l_u_v);
                    AddImage (colourSource, i);
                }
            }
            else if (Presentation == SplinePresentation.HueToSaturation)
            {
                // Both hue modes build the same source, so they render the same strip.
                var hueSource = new HueRasterSource (profile, 0, RasterFormat.HSVLog, true);
                AddImage (hueSource, 0);
            }
            else if (Presentation == SplinePresentation.HueToHueShift)
            {
                var hueSource = new HueRasterSource (profile, 0, RasterFormat.HSVLog, true);
                AddImage (hueSource, 0);
            }
        }

        private void AddImage (RasterImageSource source, int row)
        {
            // Stretch.Fill makes the image fill its grid cell whatever the aspect ratio. Each
            // child image is also excluded from hit testing.
            var image = new RasterImage
            {
                Source = source,
                Stretch = Stretch.Fill,
                IsHitTestVisible = false
            };

            Grid.SetRow (image, row);
            Children.Add (image);
        }

        #endregion
    }
}
