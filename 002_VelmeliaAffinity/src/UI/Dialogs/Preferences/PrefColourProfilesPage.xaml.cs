/*
 * Colour profile preferences page. The constructor binds a ColourProfilesPreferencesDataSource,
 * fills Words with the page's labels, and records the OCIO config path so RequiresRestart can
 * later compare against it. Once the page is loaded, the OCIO path label shows the override path,
 * the configured path, or a "no config" string, shortened by TrimToWidth. TrimToWidth and Measure
 * are public statics that the Photoshop plugins page also uses. TrimToWidth replaces middle folder
 * names with an ellipsis until the text, measured in the label's font, fits 300 units.
 */
using Microsoft.Win32;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Velmelia.Affinity.UI.Dialogs.Preferences
{
    /// <summary>
    /// Interaction logic for PrefColourProfilesPage.xaml
    /// </summary>
    public partial class PrefColourProfilesPage : PreferencesPage
    {
        private ColourProfilesPreferencesDataSource DataSource;
        /// <summary>
        /// Captured at construction. Choosing a new path and then choosing the first one again
        /// reports no restart.
        /// </summary>
        private string m_originalOcioConfigPath;

        public PrefColourProfilesPage()
        {
            InitializeComponent();
            DataSource = new ColourProfilesPreferencesDataSource(Application.Current);
            m_originalOcioConfigPath = DataSource.Settings.OcioConfigPath;
            DataContext = DataSource;

            // Preview of words contained on page
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_RGBColourProfile);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_CMYKColourProfile);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_GreyscaleColourProfile);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_LABColourProfile);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_RenderingIntent);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_Perceptual);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_RelativeColorimetric);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_Saturation);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_AbsoluteColorimetric);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_BlackPointCompensation);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_ConvertOpenedFilesToWorkingSpace);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_AndWarn);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_WarnWhenAssigningWorkingProfileToUnprofiledFiles);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_OCIO);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_OCIO_ConvertOnLoad);
            Words.Add(Affinity.Resources.StringTable.PreferencesDialog_OCIO_WarnAfterConvert);

            // Update the file path labels.
            this.Loaded += PrefColourProfilesPage_Loaded;
        }

        /// <summary>
        /// This runs on Loaded because Measure needs the label's presentation source. Before the
        /// label is in a visual tree, that source is null and a fallback of 96 is used.
        /// </summary>
        private void PrefColourProfilesPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Update the OCIO path preview.
            string path = null;
            if (!string.IsNullOrEmpty(DataSource.Settings.OcioConfigPathOverride))
            {
                path = DataSource.Settings.OcioConfigPathOverride;
            }
            else if (!string.IsNullOrEmpty(DataSource.Settings.OcioConfigPath))
            {
                path = DataSource.Settings.OcioConfigPath;
            } 
            else
            {
                path = Affinity.Resources.StringTable.PreferencesDialog_OCIO_NoConfig;
            }

            path = TrimToWidth(path, OcioConfigPathLabel);
            OcioConfigPathLabel.Content = path;
        }

        public static Size Measure(string text, Label label)
        {
            PresentationSource source = PresentationSource.FromVisual(label);

            double dpiX = 96d;
            if (source != null)
            {
                // This is the horizontal device scale times 96; for example, a scale of 1.5 gives
                // 144.
                double dpiScaleX = 96.0 * source.CompositionTarget.TransformToDevice.M11;

                dpiX = dpiScaleX;
            }

            // get the typeface from the label
            Typeface tf = new Typeface(label.FontFamily, label.FontStyle, label.FontWeight, label.FontStretch);
            // This value is passed as FormattedText's final argument. The returned size covers the
            // text alone, in the label's font, without the label's padding.
            FormattedText ft = new FormattedText(text, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, tf, label.FontSize, Brushes.Black, dpiX);

            return new Size(ft.Width, ft.Height);
        }

        public static string TrimToWidth(string path, Label label)
        {
            // Strings that are null, empty or shorter than 3 characters come back unchanged. This
            // also keeps the scan's start index of 3 within the string.
            if (string.IsNullOrEmpty(path) || path.Length < 3)
            {
                return path;
            }


            // The limit is fixed and does not depend on the label's actual width.
            double maxWidth = 300;

            List<Tuple<int, int>> indices = new List<Tuple<int, int>>();
            string result;

            // A path starting with "\\" is scanned from index 2; any other path is taken to start
            // with a drive prefix such as "C:\". Each tuple holds the start of a folder name and
            // the index of the separator that ends it. The file name after the last separator is
            // never a section, so it is always kept. For "C:\a\bb\c.ocio", the sections are (3,4)
            // and (5,7).
            int lastIndex = path.StartsWith("\\\\") ? 2 : 3;      // Start after initial backslash or drive letter

            // Get list of path sections
            while (true)
            {
                // Only Path.DirectorySeparatorChar splits sections, so other separators stay
                // inside a section.
                int next = path.IndexOf(Path.DirectorySeparatorChar, lastIndex);
                if (next == -1)
                {
                    break;
                }

                indices.Add(new Tuple<int, int>(lastIndex, next));
                lastIndex = next + 1;
            }

            // result is now the untrimmed result
            result = path;

            // Do we have any sections to shorten by?
            while (indices.Count > 0)
            {
                // Measure to see if result is narrow enough to meet specified max width
                Size size = Measure(result, label);
                if (size.Width <= maxWidth)
                {
                    break;
                }

                // The middle section is removed first. For "C:\a\bb\c.ocio", index 1 is (5,7),
                // which gives "C:\a\…\c.ocio". Then (3,4) merges into (3,7), so a further round
                // gives "C:\…\c.ocio". Every result is rebuilt from the full path, with the merged
                // range covering all sections removed so far.
                int index = indices.Count / 2;
                Tuple<int, int> tup = indices[index];

                // Generate trimmed result then measure and repeat
                result = string.Format("{0}…{1}", path.Substring(0, tup.Item1), path.Substring(tup.Item2, path.Length - tup.Item2));

                // Collapse the array (merges item2 of this item into the previous item in the list (if any))
                if (index > 0)
                {
                    Tuple<int, int> prev = indices[index - 1];
                    indices[index - 1] = new Tuple<int, int>(prev.Item1, tup.Item2);
                }

                indices.RemoveAt(index);
            }

            // When the sections run out, the shortest form is returned even if it is still wider
            // than the limit.
            return result;
        }

        public override bool RequiresRestart()
        {
            // Only OcioConfigPath is compared; a change to the override path does not count.
            return m_originalOcioConfigPath != DataSource.Settings.OcioConfigPath;
        }

        private void OCIOConfigPathButton_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = Affinity.Resources.StringTable.FileFilter_OCIO;
            if (dialog.ShowDialog() == true)
            {
                DataSource.Settings.OcioConfigPath = dialog.FileName;
                // The chosen path is shown in full, not trimmed, and takes the place of any
                // override shown at load time.
                OcioConfigPathLabel.Content = dialog.FileName;
            }
        }

    }
}
