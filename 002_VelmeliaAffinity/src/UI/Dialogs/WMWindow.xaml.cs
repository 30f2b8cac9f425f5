/*
 * Shows a promotional image dialog whose picture, size and clickable area depend on two things:
 * whether the current UTC time is before a fixed cutover instant, and the UI language. The XAML
 * reads ImageWidth, ImageHeight and ImageName from this window. A mouse click on the image is
 * tested against a per-language rectangle. A hit opens a browser through the user interface
 * service and closes the dialog with a false result.
 */
using Velmelia.Interop.Persona.Services;
using System;
using System.Windows;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Dialogs
{
    public partial class WMWindow : Window
    {
        public WMWindow()
        {
            InitializeComponent();

            // Makes the window its own binding source, so the XAML resolves ImageWidth,
            // ImageHeight and ImageName from the properties of this class.
            DataContext = this;
        }

        public double ImageWidth
        {
            get => NowIsPreFlipOverDate ? 618 : 1000;
        }

        public double ImageHeight
        {
            get => NowIsPreFlipOverDate ? 477 : 638;
        }

        public string ImageName
        {
            // Produces names such as wm-pre-en or wm-post-ja. The pre or post half follows the
            // same cutover test that picks the size and the hit rectangles.
            get => string.Format("wm-{0}-{1}", NowIsPreFlipOverDate ? "pre" : "post", LanguageCode);
        }

        private string LanguageCode
        {
            get
            {
                var supportedLanguages = new System.Collections.Generic.List<string>
                {
                    "de",
                    "en",
                    "es",
                    "fr",
                    "it",
                    "ja",
                    "pt"
                };
                var ietfTag = System.Globalization.CultureInfo.CurrentUICulture.IetfLanguageTag;
                // Keeps only the first two characters, so a tag like pt-BR becomes pt. The check
                // below then sends any code outside the list to en.
                if (ietfTag.Length > 2)
                {
                    ietfTag = ietfTag.Substring(0, 2);
                }
                if (!supportedLanguages.Contains(ietfTag))
                {
                    ietfTag = "en";
                }
                return ietfTag;
            }
        }

        private string TargetUri
        {
            get => "https://affin.co/v2-wm-landing";
        }

        private bool NowIsPreFlipOverDate
        {
            get
            {
                var flipOverDate = new DateTime(2025, 10, 30, 17, 0, 0, DateTimeKind.Utc);
                // The cutover is fixed in UTC and compared with UtcNow, so the local time zone has
                // no effect. The test is made again on every read.
                return DateTime.UtcNow < flipOverDate;
            }
        }

        private void Image_ClickedKinda(object sender, MouseButtonEventArgs e)
        {
            // The position is relative to the image element, which is the space HitTest maps onto
            // its rectangles.
            var coords = e.GetPosition(image);
            if (HitTest(coords))
            {
                e.Handled = true;
                Application.Current.GetService<IUserInterfaceService>().ShowBrowser(TargetUri, Application.Current.Name);
                // Setting DialogResult closes a dialog shown with ShowDialog, which then returns
                // false.
                DialogResult = false;
            }
        }

        private bool HitTest(Point coords)
        {
            var languageCode = LanguageCode;
            if (NowIsPreFlipOverDate)
            {
                // Before the cutover the point is doubled, so the rectangles are at twice the
                // scale of the displayed image. For example, a click at (300, 400) with en becomes
                // (600, 800), which lies inside 460 to 775 by 790 to 860, so it hits.
                coords.X *= 2;
                coords.Y *= 2;
                if (languageCode == "de")
                {
                    // Deutsch
                    return new Rect(370, 790, 500, 70).Contains(coords);
                }
                else if (languageCode == "en")
                {
                    // English
                    return new Rect(460, 790, 315, 70).Contains(coords);
                }
                else if (languageCode == "es")
                {
                    // Español
                    return new Rect(390, 790, 460, 70).Contains(coords);
                }
                else if (languageCode == "fr")
                {
                    // Français
                    return new Rect(345, 790, 545, 70).Contains(coords);
                }
                else if (languageCode == "it")
                {
                    // Italiano
                    return new Rect(400, 790, 440, 70).Contains(coords);
                }
                else if (languageCode == "ja")
                {
                    // 日本語
                    return new Rect(390, 790, 450, 70).Contains(coords);
                }
                else if (languageCode == "pt")
                {
                    // Português
                    return new Rect(455, 790, 330, 70).Contains(coords);
                }
            }
            else
            {
                // After the cutover the point is compared unscaled.
                if (languageCode == "de")
                {
                    // Deutsch
                    return new Rect(385, 505, 235, 43).Contains(coords);
                }
                else if (languageCode == "en")
                {
                    // English
                    return new Rect(400, 505, 195, 43).Contains(coords);
                }
                else if (languageCode == "es")
                {
                    // Español
                    return new Rect(385, 505, 230, 43).Contains(coords);
                }
                else if (languageCode == "fr")
                {
                    // Français
                    return new Rect(335, 505, 335, 43).Contains(coords);
                }
                else if (languageCode == "it")
                {
                    // Italiano
                    return new Rect(370, 505, 225, 43).Contains(coords);
                }
                else if (languageCode == "ja")
                {
                    // 日本語
                    return new Rect(400, 505, 200, 43).Contains(coords);
                }
                else if (languageCode == "pt")
                {
                    // Português
                    return new Rect(400, 505, 230, 43).Contains(coords);
                }
            }
            // Reached only when no branch matches. LanguageCode returns one of the seven listed
            // codes, and each code has a branch in both cases.
            return false;
        }
    }
}
