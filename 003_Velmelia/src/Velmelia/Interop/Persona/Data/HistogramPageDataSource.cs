/*
 * Exposes histogram statistics for the current document as bindable properties for the histogram
 * page. Each setter stores a value only when it differs from the current one and then raises a
 * change notification. The public setters for the user-editable options first call a matching
 * hook. The refresh goes through Update, which runs once at construction, again when the current
 * document changes, and whenever the interop service reports a histogram change for that same
 * document. Dispose must run to detach the instance from that service.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class HistogramPageDataSource : PageDataSource
    {
        #region Private Members

        /// <summary>
        /// Starts hidden, and only code inside this class can change it because its setter is
        /// private.
        /// </summary>
        private bool m_isCoarseWarningVisible = false;

        private List<string> m_channelNames;

        private bool m_hasHistogram;

        private bool m_hasLevels;

        private bool m_isCurrentLayerOnly;

        private bool m_isClipped;

        /// <summary>
        /// Zero until a channel index is chosen. After that it is derived from SelectedChannelIndex
        /// and m_format, and nothing outside the class can set it.
        /// </summary>
        private int m_channelMask = 0;

        /// <summary>
        /// Stored as an int and cast to Raster.Format only when the channel mask is computed. The
        /// mask therefore uses whatever format is stored at the moment the index changes.
        /// </summary>
        private int m_format;

        private int m_selectedChannelIndex;

        private string m_meanText;

        private string m_pixelCountText;

        private string m_standardDeviationText;

        private string m_medianText;

        private string m_levelText;

        private string m_percentText;

        private string m_pixelsText;

        private string m_layerText;

        private string m_isClippedText;

        private double m_inputMinimum;

        private double m_inputMaximum;


        #endregion


        #region Properties

        public virtual bool IsCoarseWarningVisible
        {
            // U1 marshals the bool as a single byte to native callers. The same attribute is on
            // every bool accessor and parameter in this class.
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_isCoarseWarningVisible;

            [param: MarshalAs(UnmanagedType.U1)]
            private set
            {
                // Equal values return early, so assigning the same value again raises no
                // PropertyChanged.
                if (m_isCoarseWarningVisible != value)
                {
                    m_isCoarseWarningVisible = value;
                    OnPropertyChanged("IsCoarseWarningVisible");
                }
            }
        }

        public virtual List<string> ChannelNames
        {
            get => m_channelNames;

            private set
            {
                // The comparison is by list reference. Assigning a new list with the same contents
                // still notifies, but editing the existing list in place raises nothing.
                if (m_channelNames != value)
                {
                    m_channelNames = value;
                    OnPropertyChanged("ChannelNames");
                }
            }
        }

        public virtual bool HasHistogram
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_hasHistogram;

            [param: MarshalAs(UnmanagedType.U1)]
            private set
            {
                if (m_hasHistogram != value)
                {
                    m_hasHistogram = value;
                    OnPropertyChanged("HasHistogram");
                }
            }
        }

        public virtual bool HasLevels
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_hasLevels;

            [param: MarshalAs(UnmanagedType.U1)]
            private set
            {
                if (m_hasLevels != value)
                {
                    m_hasLevels = value;
                    OnPropertyChanged("HasLevels");
                }
            }
        }

        public virtual bool IsCurrentLayerOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_isCurrentLayerOnly;

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isCurrentLayerOnly != value)
                {
                    m_isCurrentLayerOnly = value;
                    // The hook runs before PropertyChanged, so listeners already see any state the
                    // hook has updated.
                    OnIsCurrentLayerOnlyChanged();
                    OnPropertyChanged("IsCurrentLayerOnly");
                }
            }
        }

        public virtual bool IsClipped
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_isClipped;

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_isClipped != value)
                {
                    m_isClipped = value;
                    OnIsClippedChanged();
                    OnPropertyChanged("IsClipped");
                }
            }
        }

        public virtual double InputMinimum
        {
            get => m_inputMinimum;

            set
            {
                // Equals is used instead of != because of NaN. double.NaN.Equals(double.NaN) is
                // true, so setting NaN twice notifies only once, whereas NaN != NaN would notify
                // on every assignment.
                if (!m_inputMinimum.Equals(value))
                {
                    m_inputMinimum = value;
                    OnInputMinimumChanged();
                    OnPropertyChanged("InputMinimum");
                }
            }
        }

        public virtual double InputMaximum
        {
            get => m_inputMaximum;

            set
            {
                if (!m_inputMaximum.Equals(value))
                {
                    m_inputMaximum = value;
                    OnInputMaximumChanged();
                    OnPropertyChanged("InputMaximum");
                }
            }
        }

        public virtual int ChannelMask
        {
            get => m_channelMask;

            private set
            {
                if (m_channelMask != value)
                {
                    m_channelMask = value;
                    OnPropertyChanged("ChannelMask");
                }
            }
        }

        public virtual int SelectedChannelIndex
        {
            get => m_selectedChannelIndex;

            set
            {
                if (m_selectedChannelIndex != value)
                {
                    m_selectedChannelIndex = value;
                    // ChannelMask is recomputed, and raises its own notification, before
                    // SelectedChannelIndex is announced. A listener reacting to the index
                    // therefore already sees the matching mask.
                    OnSelectedChannelIndexChanged();
                    OnPropertyChanged("SelectedChannelIndex");
                }
            }
        }

        public virtual string MeanText
        {
            get => m_meanText;

            private set
            {
                // Strings compare by value, so a refresh that rebuilds identical text raises no
                // notification.
                if (m_meanText != value)
                {
                    m_meanText = value;
                    OnPropertyChanged("MeanText");
                }
            }
        }

        public virtual string PixelCountText
        {
            get => m_pixelCountText;

            private set
            {
                if (m_pixelCountText != value)
                {
                    m_pixelCountText = value;
                    OnPropertyChanged("PixelCountText");
                }
            }
        }

        public virtual string StandardDeviationText
        {
            get => m_standardDeviationText;

            private set
            {
                if (m_standardDeviationText != value)
                {
                    m_standardDeviationText = value;
                    OnPropertyChanged("StandardDeviationText");
                }
            }
        }

        public virtual string MedianText
        {
            get => m_medianText;

            private set
            {
                if (m_medianText != value)
                {
                    m_medianText = value;
                    OnPropertyChanged("MedianText");
                }
            }
        }

        public virtual string LevelText
        {
            get => m_levelText;

            private set
            {
                if (m_levelText != value)
                {
                    m_levelText = value;
                    OnPropertyChanged("LevelText");
                }
            }
        }

        public virtual string PercentText
        {
            get => m_percentText;

            private set
            {
                if (m_percentText != value)
                {
                    m_percentText = value;
                    OnPropertyChanged("PercentText");
                }
            }
        }

        public virtual string PixelsText
        {
            get => m_pixelsText;

            private set
            {
                if (m_pixelsText != value)
                {
                    m_pixelsText = value;
                    OnPropertyChanged("PixelsText");
                }
            }
        }

        /// <summary>
        /// A plain read-through with no change notification, so bindings see a new value only when
        /// they read the property again.
        /// </summary>
        public virtual string LayerText => m_layerText;

        public virtual string IsClippedText => m_isClippedText;


        // Services
        public bool SupportsLayersAndMarquees
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The service is resolved on every read and the result is never cached or
                // announced. The answer follows whichever workspace is current at call time and is
                // false when there is none.
                Services.IWorkspaceOwnerService workspaceOwnerService = Application.Current.GetService<Services.IWorkspaceOwnerService>();
                if (workspaceOwnerService.CurrentWorkspace != null)
                    return workspaceOwnerService.CurrentWorkspace.SupportsLayersAndMarquees;

                return false;
            }
        }

        #endregion


        #region Construction

        /// <summary>
        /// The page makes one while it is shown: it follows the histogram of the current document
        /// until it is disposed.
        /// </summary>
        public HistogramPageDataSource()
        {
            // The subscription comes first. The first Update then runs immediately instead of
            // waiting for a histogram notification.
            Application.Current.GetService<Services.InteropService>().DocumentHistogramChangedNotification += InteropService_DocumentHistogramChangedNotification;
            Update();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The service's event holds a delegate to this instance. Without this line the
                // instance stays reachable and keeps running Update after the page is gone. The
                // detach happens only when disposing is true, so the finalizer path leaves managed
                // services alone.
                Application.Current.GetService<Services.InteropService>().DocumentHistogramChangedNotification -= InteropService_DocumentHistogramChangedNotification;
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Event Handling

        protected override void OnCurrentDocumentChanged()
        {
            base.OnCurrentDocumentChanged();

            // Runs after the base handler has processed the document switch, then refreshes for
            // the new document.
            Update();
        }

        private void InteropService_DocumentHistogramChangedNotification(object sender, DocumentHistogramChangedNotificationEventArgs e)
        {
            // Notifications about other documents are ignored, so only a change to the followed
            // document triggers Update.
            if (CurrentDocument == e.Document)
                Update();
        }

        private void OnSelectedChannelIndexChanged()
        {
            // The static helper combines the chosen channel index with the stored format to
            // produce the mask. A later change to m_format alone leaves the mask as it was until
            // the index changes again.
            this.ChannelMask = Velmelia.Interop.Persona.Implementation.Document.GetHistogramChannelMask(m_selectedChannelIndex, (Raster.Format) m_format);
        }

        #endregion
    }
}
