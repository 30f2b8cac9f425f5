/*
 * Holds two data types. AppVersionInfo is a data-contract record carrying a schema number, a build
 * version and an error string, and it can compare that version against a FileVersionInfo.
 * StockItem is a bindable record for one stock image entry: its thumbnail and dimensions, preview
 * and purchase URLs, provider, and contributor details. Only the Description and Thumbnail setters
 * raise PropertyChanged; every other property is either read-only or changes silently.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Windows.Media;
namespace Velmelia.Caltelin {


#region AppVersionInfo
    [DataContract]
    public class AppVersionInfo {

        [DataMember(Name = "schema")]
        public int Schema;
        [DataMember(Name = "version")]
        public BuildVersion Version;
        [DataMember(Name = "error")]
        public string Error;

        /// <summary>
        /// Returns false whenever Version is null, as when the payload carried no version field.
        /// Otherwise the comparison is delegated to BuildVersion.IsNewer.
        /// </summary>
        public bool IsNewer(FileVersionInfo ver) {
            return Version != null && Version.IsNewer(ver);
        }
    }
#endregion
}
namespace Velmelia.Caltelin.UI.Studio {
    public class StockItem : INotifyPropertyChanged {
        private int m_index;
        private string m_id;
        private string m_description;
        private ImageSource m_largeThumb;
        private int m_largeThumbW;
        private int m_largeThumbH;
        private string m_previewUrl;
        private string m_purchaseUrl;
        private string m_authorName;
        private string m_userName;
        private string m_userProfile;
        private string m_userDescription;
        private string m_profileUrl;
        private string m_profileImage;
        private string m_providerName;

        public int Index {
            get {
                return m_index;
            }
        }

        public string Id {
            get {
                return m_id;
            }
        }

        public string Description {
            get {
                return m_description;
            }
            set {
                m_description = value;
                OnPropertyChanged("Description");
            }
        }

        public ImageSource LargeThumb {
            get {
                return m_largeThumb;
            }
        }

        public int LargeThumbW {
            get {
                return m_largeThumbW;
            }
        }

        public int LargeThumbH {
            get {
                return m_largeThumbH;
            }
        }

        public string PreviewUrl {
            get {
                return m_previewUrl;
            }
        }

        public string PurchaseUrl {
            get {
                return m_purchaseUrl;
            }
        }

        public string ProviderName {
            get {
                return m_providerName;
            }
        }

        #region Contributor Fields
        // Thumbnail
        public ImageSource Thumbnail {
            // Thumbnail reads and writes the same m_largeThumb field as LargeThumb. Setting it
            // therefore changes LargeThumb too, but only "Thumbnail" is announced, so bindings to
            // LargeThumb are not refreshed.
            get { return m_largeThumb; }
            set {
                m_largeThumb = value;
                OnPropertyChanged("Thumbnail");
            }
        }

        /// <summary>
        /// This setter and the other contributor setters below raise no change notification. Values
        /// assigned after the item is bound will not appear until the binding re-reads them.
        /// </summary>
        public string AuthorName {
            get { return m_authorName; }
            set { m_authorName = value; }
        }

        public string UserName {
            get { return m_userName; }
            set { m_userName = value; }
        }

        public string UserProfile {
            get { return m_userProfile; }
            set { m_userProfile = value; }
        }

        public string UserDescription {
            get { return m_userDescription; }
            set { m_userDescription = value; }
        }

        public string Size {
            // Built from the stored dimensions on each read, for example width 640 and height 480
            // give "640 x 480". Items made with the index-only constructor show "0 x 0".
            get { return string.Format("{0} x {1}", m_largeThumbW, m_largeThumbH); }
        }

        public string ProfileUrl {
            get { return m_profileUrl; }
            set { m_profileUrl = value; }
        }

        public string ProfileImage {
            get { return m_profileImage; }
            set { m_profileImage = value; }
        }

        #endregion

        /// <summary>
        /// Sets only the index. Id, URLs, thumbnail and all text stay null, and both dimensions
        /// stay zero.
        /// </summary>
        public StockItem(int index) {
            m_index = index;
        }

        public StockItem(string id, string description, ImageSource largeThumb, int thumbW, int thumbH, string previewUrl, string purchaseUrl, string providerName) {
            // Items built from full data always report Index as -1.
            m_index = -1;
            m_id = id;
            m_description = description;
            m_previewUrl = previewUrl;
            m_purchaseUrl = purchaseUrl;
            m_largeThumb = largeThumb;
            m_largeThumbW = thumbW;
            m_largeThumbH = thumbH;
            m_providerName = providerName;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached; with no subscribers the
        /// call does nothing.
        /// </summary>
        private void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
