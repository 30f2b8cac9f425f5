using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Velmelia.Interop.Persona;
using Velmelia.Windows;

namespace Velmelia.Affinity.UI.Studio.Pages
{
    /// <summary>
    /// One spread (or master spread) on the pages page: its index among the spreads or the masters,
    /// the document pages it holds, its caption, tooltip and thumbnail, which of its pages are
    /// selected, and whether it is the document's current spread.
    /// </summary>
    public class SpreadThumbnailViewModel : NotifyPropertyChanged
    {
        private string caption;
        private string toolTip;
        private bool isMaster;
        private int spreadIndex;
        private IEnumerable<int> pageIndexes = Enumerable.Empty<int>();
        private double ratio = 1.0;
        private HitZone selected;
        private bool isCurrentSpread;
        private bool isEnabled = true;
        private ImageSource thumbnail;

        public string Caption
        {
            get { return caption; }
            set { AssignAndNotify(ref caption, value); }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { AssignAndNotify(ref toolTip, value); }
        }

        public bool IsMaster
        {
            get { return isMaster; }
            set { AssignAndNotify(ref isMaster, value); }
        }

        /// <summary>
        /// The index among the spreads, or among the masters for a master; -1 for no spread.
        /// </summary>
        public int SpreadIndex
        {
            get { return spreadIndex; }
            set { AssignAndNotify(ref spreadIndex, value); }
        }

        /// <summary>
        /// The document page indexes of the spread's pages, first (left) page first.
        /// </summary>
        public IEnumerable<int> PageIndexes
        {
            get { return pageIndexes; }
            set { AssignAndNotify(ref pageIndexes, value ?? Enumerable.Empty<int>()); }
        }

        /// <summary>
        /// The spread's height over its width.
        /// </summary>
        public double Ratio
        {
            get { return ratio; }
            set { AssignAndNotify(ref ratio, value); }
        }

        public HitZone Selected
        {
            get { return selected; }
            set { AssignAndNotify(ref selected, value); }
        }

        public bool IsCurrentSpread
        {
            get { return isCurrentSpread; }
            set { AssignAndNotify(ref isCurrentSpread, value); }
        }

        public bool IsEnabled
        {
            get { return isEnabled; }
            set { AssignAndNotify(ref isEnabled, value); }
        }

        public ImageSource Thumbnail
        {
            get { return thumbnail; }
            set { AssignAndNotify(ref thumbnail, value); }
        }

        /// <summary>
        /// Takes this spread's preview anew from the document's previews.
        /// </summary>
        public void RequestThumbnail(SpreadImageCache imageCache)
        {
            Thumbnail = imageCache.GetSpreadImage(SpreadIndex, IsMaster);
        }
    }
}
