/*
 * Backs a metadata panel with seven pages, each an ExifData subclass that exposes document
 * metadata fields as bindable properties. The constructor builds six XMP and strip commands and
 * the page array, and makes the summary EXIF page the current page. UpdatePages refreshes every
 * page in array order and runs when the current document changes. While the panel is visible it
 * also runs when the interop service reports EXIF, spread-dimension or ICC-profile changes.
 * Update(bool isVisible) attaches and detaches those handlers. Each page's Update copies document
 * fields into backing fields and raises PropertyChanged, and most summary-page setters write an
 * edited value back through OnFieldChanged before they notify.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
	public partial class ExifPageDataSource : PageDataSource
	{
		//
		// Construct and destruct
		//
		public ExifPageDataSource()
		{
			// Starts false so that the first UpdatePages after a document opens sees a change and
			// raises CommandsEnabled. Without a document nothing is raised, because the value
			// already matches HasDocument.
			m_commandsEnabled = false;
			// Becomes true only after every command and every page has been built. The finally
			// block reads it to decide whether construction failed part way.
			bool success = false;
			try
			{
				// Each command wraps a private handler that ignores the command parameter. The
				// metadata category is fixed inside the handler, not chosen by the binding.
				m_importFromXmpCommand_user = new DelegateCommand(ImportFromXmp_User);
				m_exportToXmpCommand_all = new DelegateCommand(ExportToXmp_All);
				m_exportToXmpCommand_exif = new DelegateCommand(ExportToXmp_Exif);
				m_exportToXmpCommand_user = new DelegateCommand(ExportToXmp_User);
				m_stripGpsLocationCommand = new DelegateCommand(StripGpsLocation);
				m_stripAllExifCommand = new DelegateCommand(StripAllExif);

				// The order here is the page order callers see through DataCollection. Each page
				// receives this instance so it can read and write document fields through it. Each
				// page constructor also looks up a localized caption, which can throw if the
				// resource is absent.
				m_dataCollection = new ExifData[7];
				m_dataCollection[0] = new SummaryFileData(this);
				m_dataCollection[1] = new SummaryExifData(this);
				m_dataCollection[2] = new SummaryIptcImageData(this);
				m_dataCollection[3] = new SummaryIptcContactData(this);
				m_dataCollection[4] = new SummaryRightsData(this);
				m_dataCollection[5] = new DetailExifData(this);
				m_dataCollection[6] = new RawExifData(this);
				// Assigns the field directly rather than going through the CurrentData setter, so
				// no PropertyChanged is raised while the object is still being built.
				m_currentData = m_dataCollection[1];
				success = true;
			}
			finally
			{
				// If any step above threw, the caller never receives this object and cannot
				// dispose it. The base-class state is therefore released here, and the exception
				// then keeps propagating.
				if (!success)
				{
					base.Dispose(true);
				}
			}
		}

		//
		// Exported methods
		//
		public virtual ExifData[] DataCollection
		{
			// Returns the live array, not a copy. Replacing an element changes which page
			// UpdatePages refreshes and which instances bindings see.
			get
			{
				return m_dataCollection;
			}
		}

		/// <summary>
		/// The setter notifies only when a different page object is assigned. It does not check
		/// that the value is one of the pages in DataCollection, and null is accepted.
		/// </summary>
		public virtual ExifData CurrentData
		{
			get
			{
				return m_currentData;
			}
			set
			{
				if (m_currentData != value)
				{
					m_currentData = value;
					OnPropertyChanged("CurrentData");
				}
			}
		}

		/// <summary>
		/// Has no public setter. UpdatePages keeps it equal to HasDocument and raises
		/// PropertyChanged when that result flips.
		/// </summary>
		public virtual bool CommandsEnabled
		{
			// MarshalAs U1 marshals the bool as a single byte whenever the getter is reached
			// across an interop boundary.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_commandsEnabled;
			}
		}

		/// <summary>
		/// Returns the command built in the constructor. Executing it imports only the user
		/// metadata category.
		/// </summary>
		public virtual System.Windows.Input.ICommand ImportFromXmpCommand_User
		{
			get
			{
				return m_importFromXmpCommand_user;
			}
		}

		/// <summary>
		/// The three export commands differ only in the category they hand to ExportToXmp: all,
		/// EXIF or user.
		/// </summary>
		public virtual System.Windows.Input.ICommand ExportToXmpCommand_All
		{
			get
			{
				return m_exportToXmpCommand_all;
			}
		}

		public virtual System.Windows.Input.ICommand ExportToXmpCommand_Exif
		{
			get
			{
				return m_exportToXmpCommand_exif;
			}
		}

		public virtual System.Windows.Input.ICommand ExportToXmpCommand_User
		{
			get
			{
				return m_exportToXmpCommand_user;
			}
		}

		/// <summary>
		/// Like the other command getters, this one never builds a command itself. It returns the
		/// instance created in the constructor.
		/// </summary>
		public virtual System.Windows.Input.ICommand StripGpsLocationCommand
		{
			get
			{
				return m_stripGpsLocationCommand;
			}
		}

		public virtual System.Windows.Input.ICommand StripAllExifCommand
		{
			get
			{
				return m_stripAllExifCommand;
			}
		}

		/// <summary>
		/// Attaches the interop-service handlers when the panel becomes visible and detaches them
		/// when it is hidden. The equality guard makes a repeated flag a no-op, so a handler is
		/// never added twice. For example, Update(true), Update(true), Update(false) leaves no
		/// handler attached.
		/// </summary>
		public void Update(bool isVisible)
		{
			if (isVisible != m_isVisible)
			{
				m_isVisible = isVisible;
				if (isVisible)
				{
					// The service is looked up again on every line. Removal later finds these
					// handlers only if each lookup returns the same service instance.
					Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>().EXIFDataChangedNotification += new EXIFDataChangedNotificationHandler(InteropService_EXIFDataChangedNotification);
					Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>().CurrentSpreadDimensionsChangedNotification += new CurrentSpreadDimensionsChangedNotificationHandler(InteropService_CurrentSpreadDimensionsChangedNotification);
					Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>().DocumentICCProfileChangedNotification += new DocumentICCProfileChangedNotificationHandler(InteropService_DocumentICCProfileChangedNotification);
					// Refreshes immediately, because notifications raised while the panel was
					// hidden were never received and the pages may hold stale values.
					UpdatePages(false);
				}
				else
				{
					// Removal with a newly built delegate works because delegates compare equal
					// when their target and method match.
					Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>().EXIFDataChangedNotification -= new EXIFDataChangedNotificationHandler(InteropService_EXIFDataChangedNotification);
					Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>().CurrentSpreadDimensionsChangedNotification -= new CurrentSpreadDimensionsChangedNotificationHandler(InteropService_CurrentSpreadDimensionsChangedNotification);
					Application.Current.GetService<Velmelia.Interop.Persona.Services.InteropService>().DocumentICCProfileChangedNotification -= new DocumentICCProfileChangedNotificationHandler(InteropService_DocumentICCProfileChangedNotification);
				}
			}
			// Keeps this instance reachable until the method has finished, including the paths
			// that do not change visibility.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Runs whenever the base class reports a new current document. The page reload does not
		/// depend on visibility, so pages stay in step with the document even while hidden.
		/// </summary>
		protected override void OnCurrentDocumentChanged()
		{
			// The base handler runs first, so HasDocument already reflects the new document when
			// UpdatePages reads it.
			base.OnCurrentDocumentChanged();
			this.UpdatePages(false);
		}

		//
		// Internal methods
		//
		private void ImportFromXmp_User(object parameter)
		{
			// The parameter supplied by the bound control is discarded; the user category is
			// always passed.
			ImportFromXmp(MetadataCategory.MCAT_USER);
		}

		private void ExportToXmp_All(object parameter)
		{
			ExportToXmp(MetadataCategory.MCAT_ALL);
		}

		private void ExportToXmp_Exif(object parameter)
		{
			ExportToXmp(MetadataCategory.MCAT_EXIF);
		}

		private void ExportToXmp_User(object parameter)
		{
			ExportToXmp(MetadataCategory.MCAT_USER);
		}

		/// <summary>
		/// Spread dimension and colour profile changes reload the pages the same way a document
		/// change does.
		/// </summary>
		/// <summary>
		/// Every page reads its fields again; the commands are enabled while a document is open.
		/// </summary>
		private void UpdatePages(bool isUserChange)
		{
			// HasDocument decides whether the commands are enabled. PropertyChanged fires only
			// when the value flips, for example from false to true when the first document opens.
			bool commandsEnabled = HasDocument;
			if (m_commandsEnabled != commandsEnabled)
			{
				m_commandsEnabled = commandsEnabled;
				OnPropertyChanged("CommandsEnabled");
			}
			// Pages refresh in array order, and isUserChange picks each page's read path. If one
			// page's Update throws, for example on unparseable date text, the pages after it keep
			// their old values.
			foreach (ExifData data in m_dataCollection)
			{
				data.Update(isUserChange);
			}
		}

		/// <summary>
		/// All three service notifications funnel into the same non-user refresh and ignore their
		/// event arguments.
		/// </summary>
		private void InteropService_EXIFDataChangedNotification(object sender, EXIFDataChangedNotificationEventArgs e)
		{
			UpdatePages(false);
		}

		private void InteropService_CurrentSpreadDimensionsChangedNotification(object sender, CurrentSpreadDimensionsChangedNotificationEventArgs e)
		{
			UpdatePages(false);
		}

		private void InteropService_DocumentICCProfileChangedNotification(object sender, DocumentICCProfileChangedNotificationEventArgs e)
		{
			UpdatePages(false);
		}

		//
		// Internal classes
		//
		public abstract partial class ExifData : INotifyPropertyChanged
		{
			//
			// Construct and destruct
			//
			protected ExifData(string name, ExifPageDataSource dataSource)
			{
				// Name holds the caption each subclass looks up from application resources. The
				// data source reference is what every field read and write goes through.
				m_name = name;
				m_dataSource = dataSource;
			}

			//
			// Exported methods
			//
			public string Name
			{
				get
				{
					return m_name;
				}
			}

			/// <summary>
			/// Each override rereads all of its page's fields and raises PropertyChanged for each
			/// one. When isUserChange is true, the summary pages use the out-parameter form of
			/// GetFieldValue; otherwise they use the returning form.
			/// </summary>
			public abstract void Update(bool isUserChange);

			//
			// Internal methods
			//
			public void OnFieldChanged(Story.DocumentFieldType field, int value)
			{
				// The integer is formatted with string.Format under the current culture and sent
				// through the string overload. For example, a rating of 4 is written as "4".
				OnFieldChanged(field, string.Format("{0}", value));
				GC.KeepAlive(this);
			}

			public virtual event PropertyChangedEventHandler PropertyChanged;

			protected virtual void OnPropertyChanged(string propertyName)
			{
				{
					// With no subscribers nothing is raised. The backing field has already been
					// updated either way, so page state never depends on a listener.
					if (this.PropertyChanged != null)
					{
						this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
					}
				}
			}

			protected ExifPageDataSource DataSource
			{
				get
				{
					return m_dataSource;
				}
			}

			//
			// Internal member variables
			//
			private string m_name;
			private ExifPageDataSource m_dataSource;
		}

		/// <summary>
		/// Holds document-level descriptive fields. Every setter writes to its mapped document
		/// field before notifying, and CreatedAt writes through OnCreatedAtChanged so the date is
		/// turned into text first.
		/// </summary>
		public class SummaryFileData : ExifData
		{
			//
			// Exported methods
			//
			public virtual string Title
			{
				get
				{
					return m_title;
				}
				set
				{
					// String equality is by value here, so assigning text equal to the current
					// value causes no document write and no notification.
					if (m_title != value)
					{
						m_title = value;
						OnFieldChanged(Story.DocumentFieldType.Title, value);
						OnPropertyChanged("Title");
					}
				}
			}

			public virtual string Author
			{
				get
				{
					return m_author;
				}
				set
				{
					if (m_author != value)
					{
						m_author = value;
						// Author is stored in the Artist document field; there is no separate
						// author field on this page.
						OnFieldChanged(Story.DocumentFieldType.Artist, value);
						OnPropertyChanged("Author");
					}
				}
			}

			public virtual string AuthorPos
			{
				get
				{
					return m_authorPos;
				}
				set
				{
					if (m_authorPos != value)
					{
						m_authorPos = value;
						// AuthorPos maps to its own document field and is independent of Author.
						OnFieldChanged(Story.DocumentFieldType.AuthorPos, value);
						OnPropertyChanged("AuthorPos");
					}
				}
			}

			public virtual DateTime? CreatedAt
			{
				get
				{
					return m_createdAt;
				}
				set
				{
					// Nullable comparison: assigning null over null, or the same instant twice,
					// does nothing. Clearing a set date does trigger a write of empty text.
					if (m_createdAt != value)
					{
						m_createdAt = value;
						// The write happens before PropertyChanged, so listeners are told only
						// after the document has been given the new text.
						OnCreatedAtChanged();
						OnPropertyChanged("CreatedAt");
					}
				}
			}

			public virtual string Description
			{
				get
				{
					return m_description;
				}
				set
				{
					if (m_description != value)
					{
						m_description = value;
						OnFieldChanged(Story.DocumentFieldType.ImageDescription, value);
						OnPropertyChanged("Description");
					}
				}
			}

			public virtual string DescriptionWriter
			{
				get
				{
					return m_descriptionWriter;
				}
				set
				{
					if (m_descriptionWriter != value)
					{
						m_descriptionWriter = value;
						OnFieldChanged(Story.DocumentFieldType.DescriptionWriter, value);
						OnPropertyChanged("DescriptionWriter");
					}
				}
			}

			public virtual string Keywords
			{
				get
				{
					return m_keywords;
				}
				set
				{
					if (m_keywords != value)
					{
						m_keywords = value;
						// Keywords are kept as one string. No splitting or joining happens at this
						// level.
						OnFieldChanged(Story.DocumentFieldType.Keywords, value);
						OnPropertyChanged("Keywords");
					}
				}
			}

			public virtual int Rating
			{
				get
				{
					return m_rating;
				}
				set
				{
					if (m_rating != value)
					{
						m_rating = value;
						// Uses the int overload of OnFieldChanged, which formats the number as
						// text before the string write.
						OnFieldChanged(Story.DocumentFieldType.Rating, value);
						OnPropertyChanged("Rating");
					}
				}
			}

			//
			// Construct and destruct
			//
			public SummaryFileData(ExifPageDataSource dataSource)
				: base((string)Application.Current.FindResource("UI_Panel_EXIF_SummaryCategory_File"), dataSource)
			{
			}

			//
			// Exported methods
			//
			public override void Update(bool isUserChange)
			{
				// Both branches read the same eight fields in the same order. They differ only in
				// which GetFieldValue form supplies the values.
				if (isUserChange)
				{
					// The out form writes straight into the backing field and skips the property
					// setter, so reading never triggers a write back to the document.
					DataSource.GetFieldValue(Story.DocumentFieldType.Title, out m_title);
					OnPropertyChanged("Title");
					DataSource.GetFieldValue(Story.DocumentFieldType.Artist, out m_author);
					OnPropertyChanged("Author");
					DataSource.GetFieldValue(Story.DocumentFieldType.AuthorPos, out m_authorPos);
					OnPropertyChanged("AuthorPos");
					// Starts empty; the out call that follows replaces it.
					string createdAt = string.Empty;
					DataSource.GetFieldValue(Story.DocumentFieldType.CreatedAt, out createdAt);
					// Null or empty date text means no date is stored. Any other text goes through
					// DateTime.Parse, which throws FormatException on text it cannot read and
					// stops the rest of this refresh.
					if (string.IsNullOrEmpty(createdAt))
					{
						m_createdAt = null;
					}
					else
					{
						// The one-argument DateTime.Parse applies the current culture's
						// conventions to the stored text.
						m_createdAt = DateTime.Parse(createdAt);
					}
					OnPropertyChanged("CreatedAt");
					DataSource.GetFieldValue(Story.DocumentFieldType.ImageDescription, out m_description);
					OnPropertyChanged("Description");
					DataSource.GetFieldValue(Story.DocumentFieldType.DescriptionWriter, out m_descriptionWriter);
					OnPropertyChanged("DescriptionWriter");
					DataSource.GetFieldValue(Story.DocumentFieldType.Keywords, out m_keywords);
					OnPropertyChanged("Keywords");
					// Here the rating is read by an out form that yields the int directly, so no
					// parsing step is needed in this branch.
					DataSource.GetFieldValue(Story.DocumentFieldType.Rating, out m_rating);
					OnPropertyChanged("Rating");
				}
				else
				{
					// The returning form yields strings, so the date and the rating are converted
					// below.
					m_title = DataSource.GetFieldValue(Story.DocumentFieldType.Title);
					OnPropertyChanged("Title");
					m_author = DataSource.GetFieldValue(Story.DocumentFieldType.Artist);
					OnPropertyChanged("Author");
					m_authorPos = DataSource.GetFieldValue(Story.DocumentFieldType.AuthorPos);
					OnPropertyChanged("AuthorPos");
					string createdAt = DataSource.GetFieldValue(Story.DocumentFieldType.CreatedAt);
					if (string.IsNullOrEmpty(createdAt))
					{
						m_createdAt = null;
					}
					else
					{
						m_createdAt = DateTime.Parse(createdAt);
					}
					OnPropertyChanged("CreatedAt");
					m_description = DataSource.GetFieldValue(Story.DocumentFieldType.ImageDescription);
					OnPropertyChanged("Description");
					m_descriptionWriter = DataSource.GetFieldValue(Story.DocumentFieldType.DescriptionWriter);
					OnPropertyChanged("DescriptionWriter");
					m_keywords = DataSource.GetFieldValue(Story.DocumentFieldType.Keywords);
					OnPropertyChanged("Keywords");
					// Null or empty rating text gives 0 and "3" gives 3. Non-numeric text makes
					// int.Parse throw, and the fields after it are not refreshed.
					string rating = DataSource.GetFieldValue(Story.DocumentFieldType.Rating);
					if (string.IsNullOrEmpty(rating))
					{
						m_rating = 0;
					}
					else
					{
						m_rating = int.Parse(rating);
					}
					OnPropertyChanged("Rating");
				}
				GC.KeepAlive(this);
			}

			private void OnTitleChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.Title, m_title);
			}

			private void OnAuthorChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.Artist, m_author);
			}

			private void OnAuthorPosChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.AuthorPos, m_authorPos);
			}

			private void OnCreatedAtChanged()
			{
				// A null date is written as empty text, which Update reads back as null, so
				// clearing survives a round trip.
				string createdAt = "";
				if (m_createdAt != null)
				{
					// Invariant-culture output shaped as year-month-day, a literal T, 24-hour
					// time, then the local UTC offset from zzz, such as +01:00. The result does
					// not change with the user's regional settings.
					createdAt = ( m_createdAt ).Value.ToString("yyyy-MM-ddTHH:mm:sszzz", System.Globalization.CultureInfo.InvariantCulture);
				}

				OnFieldChanged(Story.DocumentFieldType.CreatedAt, createdAt);
			}


			private void OnDescriptionChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.ImageDescription, m_description);
			}

			private void OnDescriptionWriterChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.DescriptionWriter, m_descriptionWriter);
			}

			private void OnKeywordsChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.Keywords, m_keywords);
			}

			private void OnRatingChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.Rating, m_rating);
			}

			//
			// Internal member variables
			//
			private string m_title;
			private string m_author;
			private string m_authorPos;
			/// <summary>
			/// Null means no creation date is stored; the setter and Update both keep to that
			/// meaning.
			/// </summary>
			private DateTime? m_createdAt;
			private string m_description;
			private string m_descriptionWriter;
			private string m_keywords;
			/// <summary>
			/// Defaults to 0, the same value Update assigns when the stored rating text is empty.
			/// </summary>
			private int m_rating;
		}

		/// <summary>
		/// Holds camera and capture settings. Only Camera, Maker, Lens and DateShot write back to
		/// the document. The other nine setters only notify, so edits to them stay local and the
		/// next Update overwrites them.
		/// </summary>
		public class SummaryExifData : ExifData
		{
			//
			// Exported methods
			//
			public virtual string Camera
			{
				get
				{
					return m_camera;
				}
				set
				{
					if (m_camera != value)
					{
						m_camera = value;
						// Camera maps to CameraModelName, while Maker below maps to CameraMake, so
						// the two are easy to swap by mistake.
						OnFieldChanged(Story.DocumentFieldType.CameraModelName, value);
						OnPropertyChanged("Camera");
					}
				}
			}

			public virtual string Maker
			{
				get
				{
					return m_maker;
				}
				set
				{
					if (m_maker != value)
					{
						m_maker = value;
						OnFieldChanged(Story.DocumentFieldType.CameraMake, value);
						OnPropertyChanged("Maker");
					}
				}
			}

			public virtual string Lens
			{
				get
				{
					return m_lens;
				}
				set
				{
					if (m_lens != value)
					{
						m_lens = value;
						// Lens maps to the LensModelName document field.
						OnFieldChanged(Story.DocumentFieldType.LensModelName, value);
						OnPropertyChanged("Lens");
					}
				}
			}

			public virtual DateTime? DateShot
			{
				get
				{
					return m_dateShot;
				}
				set
				{
					if (m_dateShot != value)
					{
						m_dateShot = value;
						// OnDateShotChanged turns the value into text and writes it to
						// EXIFDateTimeOriginal before the notification below.
						OnDateShotChanged();
						OnPropertyChanged("DateShot");
					}
				}
			}

			public virtual string Size
			{
				get
				{
					return m_size;
				}
				set
				{
					// Changing Size raises PropertyChanged only. Update fills it from
					// SizeInCharacters, and no document write happens here.
					if (m_size != value)
					{
						m_size = value;
						OnPropertyChanged("Size");
					}
				}
			}

			public virtual string Exposure
			{
				get
				{
					return m_exposure;
				}
				set
				{
					// Like Size, the exposure setters from here to Flash keep their values on this
					// object alone.
					if (m_exposure != value)
					{
						m_exposure = value;
						OnPropertyChanged("Exposure");
					}
				}
			}

			public virtual string Aperture
			{
				get
				{
					return m_aperture;
				}
				set
				{
					if (m_aperture != value)
					{
						m_aperture = value;
						OnPropertyChanged("Aperture");
					}
				}
			}

			public virtual string Iso
			{
				get
				{
					return m_iso;
				}
				set
				{
					if (m_iso != value)
					{
						m_iso = value;
						OnPropertyChanged("Iso");
					}
				}
			}

			public virtual string FocalLength
			{
				get
				{
					return m_focalLength;
				}
				set
				{
					if (m_focalLength != value)
					{
						m_focalLength = value;
						OnPropertyChanged("FocalLength");
					}
				}
			}

			public virtual string ExposureBias
			{
				get
				{
					return m_exposureBias;
				}
				set
				{
					if (m_exposureBias != value)
					{
						m_exposureBias = value;
						OnPropertyChanged("ExposureBias");
					}
				}
			}

			public virtual string ExposureMode
			{
				get
				{
					return m_exposureMode;
				}
				set
				{
					if (m_exposureMode != value)
					{
						m_exposureMode = value;
						OnPropertyChanged("ExposureMode");
					}
				}
			}

			public virtual string MeteringMode
			{
				get
				{
					return m_meteringMode;
				}
				set
				{
					if (m_meteringMode != value)
					{
						m_meteringMode = value;
						OnPropertyChanged("MeteringMode");
					}
				}
			}

			public virtual string Flash
			{
				get
				{
					return m_flash;
				}
				set
				{
					if (m_flash != value)
					{
						m_flash = value;
						OnPropertyChanged("Flash");
					}
				}
			}

			//
			// Construct and destruct
			//
			public SummaryExifData(ExifPageDataSource dataSource)
				: base((string)Application.Current.FindResource("UI_Panel_EXIF_SummaryCategory_Exif"), dataSource)
			{
			}

			//
			// Exported methods
			//
			public override void Update(bool isUserChange)
			{
				// The two branches read thirteen fields in matching order. Only the capture date
				// needs conversion, and the two branches convert it differently.
				if (isUserChange)
				{
					// Out reads fill the backing fields directly, so no setter runs and nothing is
					// written back.
					DataSource.GetFieldValue(Story.DocumentFieldType.CameraModelName, out m_camera);
					OnPropertyChanged("Camera");
					DataSource.GetFieldValue(Story.DocumentFieldType.CameraMake, out m_maker);
					OnPropertyChanged("Maker");
					DataSource.GetFieldValue(Story.DocumentFieldType.LensModelName, out m_lens);
					OnPropertyChanged("Lens");
					string dateShot = string.Empty;
					DataSource.GetFieldValue(Story.DocumentFieldType.EXIFDateTimeOriginal, out dateShot);
					// Null or empty text gives no date. Other text goes through the
					// current-culture DateTime.Parse, which throws FormatException on text it
					// cannot read.
					if (string.IsNullOrEmpty(dateShot))
					{
						m_dateShot = null;
					}
					else
					{
						m_dateShot = DateTime.Parse(dateShot);
					}
					OnPropertyChanged("DateShot");
					// Size is read from the SizeInCharacters field.
					DataSource.GetFieldValue(Story.DocumentFieldType.SizeInCharacters, out m_size);
					OnPropertyChanged("Size");
					DataSource.GetFieldValue(Story.DocumentFieldType.ExposureTime, out m_exposure);
					OnPropertyChanged("Exposure");
					DataSource.GetFieldValue(Story.DocumentFieldType.FNumber, out m_aperture);
					OnPropertyChanged("Aperture");
					DataSource.GetFieldValue(Story.DocumentFieldType.ISO, out m_iso);
					OnPropertyChanged("Iso");
					DataSource.GetFieldValue(Story.DocumentFieldType.FocalLength, out m_focalLength);
					OnPropertyChanged("FocalLength");
					DataSource.GetFieldValue(Story.DocumentFieldType.ExposureBiasValue, out m_exposureBias);
					OnPropertyChanged("ExposureBias");
					DataSource.GetFieldValue(Story.DocumentFieldType.ExposureMode, out m_exposureMode);
					OnPropertyChanged("ExposureMode");
					DataSource.GetFieldValue(Story.DocumentFieldType.MeteringMode, out m_meteringMode);
					OnPropertyChanged("MeteringMode");
					DataSource.GetFieldValue(Story.DocumentFieldType.Flash, out m_flash);
					OnPropertyChanged("Flash");
				}
				else
				{
					m_camera = DataSource.GetFieldValue(Story.DocumentFieldType.CameraModelName);
					OnPropertyChanged("Camera");
					m_maker = DataSource.GetFieldValue(Story.DocumentFieldType.CameraMake);
					OnPropertyChanged("Maker");
					m_lens = DataSource.GetFieldValue(Story.DocumentFieldType.LensModelName);
					OnPropertyChanged("Lens");
					// The returning form supplies the date as text to convert below.
					string dateShot = DataSource.GetFieldValue(Story.DocumentFieldType.EXIFDateTimeOriginal);
					if (string.IsNullOrEmpty(dateShot))
					{
						m_dateShot = null;
					}
					else
					{
						// This branch parses with the invariant culture, so the same stored text
						// can be read differently here than in the out branch when the current
						// culture's date order differs.
						m_dateShot = DateTime.Parse(dateShot, System.Globalization.CultureInfo.InvariantCulture);
					}
					OnPropertyChanged("DateShot");
					m_size = DataSource.GetFieldValue(Story.DocumentFieldType.SizeInCharacters);
					OnPropertyChanged("Size");
					m_exposure = DataSource.GetFieldValue(Story.DocumentFieldType.ExposureTime);
					OnPropertyChanged("Exposure");
					m_aperture = DataSource.GetFieldValue(Story.DocumentFieldType.FNumber);
					OnPropertyChanged("Aperture");
					m_iso = DataSource.GetFieldValue(Story.DocumentFieldType.ISO);
					OnPropertyChanged("Iso");
					m_focalLength = DataSource.GetFieldValue(Story.DocumentFieldType.FocalLength);
					OnPropertyChanged("FocalLength");
					m_exposureBias = DataSource.GetFieldValue(Story.DocumentFieldType.ExposureBiasValue);
					OnPropertyChanged("ExposureBias");
					m_exposureMode = DataSource.GetFieldValue(Story.DocumentFieldType.ExposureMode);
					OnPropertyChanged("ExposureMode");
					m_meteringMode = DataSource.GetFieldValue(Story.DocumentFieldType.MeteringMode);
					OnPropertyChanged("MeteringMode");
					m_flash = DataSource.GetFieldValue(Story.DocumentFieldType.Flash);
					OnPropertyChanged("Flash");
				}
				GC.KeepAlive(this);
			}

			private void OnCameraChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CameraModelName, m_camera);
			}

			private void OnMakerChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CameraMake, m_maker);
			}

			private void OnLensChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.LensModelName, m_lens);
			}

			private void OnDateShotChanged()
			{
				// Empty text stands for no date, matching Update's rule that null or empty text
				// becomes null.
				string dateShot = "";
				if( m_dateShot != null )
				{
					// Same invariant format as the creation date: date, T, 24-hour time and the
					// local UTC offset from zzz.
					dateShot = ( m_dateShot ).Value.ToString("yyyy-MM-ddTHH:mm:sszzz", System.Globalization.CultureInfo.InvariantCulture);
				}
				
				OnFieldChanged(Story.DocumentFieldType.EXIFDateTimeOriginal, dateShot);
			}

			//
			// Internal member variables
			//
			private string m_camera;
			private string m_maker;
			private string m_lens;
			/// <summary>
			/// Null means no original capture date is stored.
			/// </summary>
			private DateTime? m_dateShot;
			private string m_size;
			private string m_exposure;
			private string m_aperture;
			private string m_iso;
			private string m_focalLength;
			private string m_exposureBias;
			private string m_exposureMode;
			private string m_meteringMode;
			private string m_flash;
		}

		/// <summary>
		/// Holds IPTC image fields. All thirteen setters write their value to the mapped document
		/// field before notifying, so every edit reaches the document immediately.
		/// </summary>
		public class SummaryIptcImageData : ExifData
		{
			//
			// Exported methods
			//
			public virtual string Headline
			{
				get
				{
					return m_headline;
				}
				set
				{
					if (m_headline != value)
					{
						m_headline = value;
						OnFieldChanged(Story.DocumentFieldType.Headline, value);
						OnPropertyChanged("Headline");
					}
				}
			}

			public virtual string Location
			{
				get
				{
					return m_location;
				}
				set
				{
					if (m_location != value)
					{
						m_location = value;
						// Location, City, Region and Country below are the image location fields.
						// They are distinct from the creator contact fields on the next page.
						OnFieldChanged(Story.DocumentFieldType.Location, value);
						OnPropertyChanged("Location");
					}
				}
			}

			public virtual string City
			{
				get
				{
					return m_city;
				}
				set
				{
					if (m_city != value)
					{
						m_city = value;
						OnFieldChanged(Story.DocumentFieldType.City, value);
						OnPropertyChanged("City");
					}
				}
			}

			public virtual string Region
			{
				get
				{
					return m_region;
				}
				set
				{
					if (m_region != value)
					{
						m_region = value;
						OnFieldChanged(Story.DocumentFieldType.Region, value);
						OnPropertyChanged("Region");
					}
				}
			}

			public virtual string Country
			{
				get
				{
					return m_country;
				}
				set
				{
					if (m_country != value)
					{
						m_country = value;
						OnFieldChanged(Story.DocumentFieldType.Country, value);
						OnPropertyChanged("Country");
					}
				}
			}

			public virtual string IsoCountryCode
			{
				get
				{
					return m_isoCountryCode;
				}
				set
				{
					if (m_isoCountryCode != value)
					{
						m_isoCountryCode = value;
						// The country code is passed through as entered; nothing here checks its
						// length or case.
						OnFieldChanged(Story.DocumentFieldType.IsoCountryCode, value);
						OnPropertyChanged("IsoCountryCode");
					}
				}
			}

			public virtual string Source
			{
				get
				{
					return m_source;
				}
				set
				{
					if (m_source != value)
					{
						m_source = value;
						OnFieldChanged(Story.DocumentFieldType.Source, value);
						OnPropertyChanged("Source");
					}
				}
			}

			public virtual string Credit
			{
				get
				{
					return m_credit;
				}
				set
				{
					if (m_credit != value)
					{
						m_credit = value;
						OnFieldChanged(Story.DocumentFieldType.Credit, value);
						OnPropertyChanged("Credit");
					}
				}
			}

			public virtual string Genre
			{
				get
				{
					return m_genre;
				}
				set
				{
					if (m_genre != value)
					{
						m_genre = value;
						OnFieldChanged(Story.DocumentFieldType.Genre, value);
						OnPropertyChanged("Genre");
					}
				}
			}

			public virtual string SubjectCodes
			{
				get
				{
					return m_subjectCodes;
				}
				set
				{
					if (m_subjectCodes != value)
					{
						m_subjectCodes = value;
						// SubjectCodes maps to the singular SubjectCode field, and Scenes below
						// maps to Scene. Each is held as a single string.
						OnFieldChanged(Story.DocumentFieldType.SubjectCode, value);
						OnPropertyChanged("SubjectCodes");
					}
				}
			}

			public virtual string Scenes
			{
				get
				{
					return m_scenes;
				}
				set
				{
					if (m_scenes != value)
					{
						m_scenes = value;
						OnFieldChanged(Story.DocumentFieldType.Scene, value);
						OnPropertyChanged("Scenes");
					}
				}
			}

			public virtual string JobId
			{
				get
				{
					return m_jobId;
				}
				set
				{
					if (m_jobId != value)
					{
						m_jobId = value;
						OnFieldChanged(Story.DocumentFieldType.JobId, value);
						OnPropertyChanged("JobId");
					}
				}
			}

			public virtual string Instructions
			{
				get
				{
					return m_instructions;
				}
				set
				{
					if (m_instructions != value)
					{
						m_instructions = value;
						OnFieldChanged(Story.DocumentFieldType.Instructions, value);
						OnPropertyChanged("Instructions");
					}
				}
			}

			//
			// Construct and destruct
			//
			public SummaryIptcImageData(ExifPageDataSource dataSource)
				: base((string)Application.Current.FindResource("UI_Panel_EXIF_SummaryCategory_IPTC_Image"), dataSource)
			{
			}

			//
			// Exported methods
			//
			public override void Update(bool isUserChange)
			{
				// Every field on this page is a plain string, so neither branch parses anything.
				// The branch only decides which GetFieldValue form is used.
				if (isUserChange)
				{
					DataSource.GetFieldValue(Story.DocumentFieldType.Headline, out m_headline);
					OnPropertyChanged("Headline");
					DataSource.GetFieldValue(Story.DocumentFieldType.Location, out m_location);
					OnPropertyChanged("Location");
					DataSource.GetFieldValue(Story.DocumentFieldType.City, out m_city);
					OnPropertyChanged("City");
					DataSource.GetFieldValue(Story.DocumentFieldType.Region, out m_region);
					OnPropertyChanged("Region");
					DataSource.GetFieldValue(Story.DocumentFieldType.Country, out m_country);
					OnPropertyChanged("Country");
					DataSource.GetFieldValue(Story.DocumentFieldType.IsoCountryCode, out m_isoCountryCode);
					OnPropertyChanged("IsoCountryCode");
					DataSource.GetFieldValue(Story.DocumentFieldType.Source, out m_source);
					OnPropertyChanged("Source");
					DataSource.GetFieldValue(Story.DocumentFieldType.Credit, out m_credit);
					OnPropertyChanged("Credit");
					DataSource.GetFieldValue(Story.DocumentFieldType.Genre, out m_genre);
					OnPropertyChanged("Genre");
					DataSource.GetFieldValue(Story.DocumentFieldType.SubjectCode, out m_subjectCodes);
					OnPropertyChanged("SubjectCodes");
					DataSource.GetFieldValue(Story.DocumentFieldType.Scene, out m_scenes);
					OnPropertyChanged("Scenes");
					DataSource.GetFieldValue(Story.DocumentFieldType.JobId, out m_jobId);
					OnPropertyChanged("JobId");
					DataSource.GetFieldValue(Story.DocumentFieldType.Instructions, out m_instructions);
					OnPropertyChanged("Instructions");
				}
				else
				{
					// Fields are assigned in the same order as the out branch, and each assignment
					// is followed by its own notification.
					m_headline = DataSource.GetFieldValue(Story.DocumentFieldType.Headline);
					OnPropertyChanged("Headline");
					m_location = DataSource.GetFieldValue(Story.DocumentFieldType.Location);
					OnPropertyChanged("Location");
					m_city = DataSource.GetFieldValue(Story.DocumentFieldType.City);
					OnPropertyChanged("City");
					m_region = DataSource.GetFieldValue(Story.DocumentFieldType.Region);
					OnPropertyChanged("Region");
					m_country = DataSource.GetFieldValue(Story.DocumentFieldType.Country);
					OnPropertyChanged("Country");
					m_isoCountryCode = DataSource.GetFieldValue(Story.DocumentFieldType.IsoCountryCode);
					OnPropertyChanged("IsoCountryCode");
					m_source = DataSource.GetFieldValue(Story.DocumentFieldType.Source);
					OnPropertyChanged("Source");
					m_credit = DataSource.GetFieldValue(Story.DocumentFieldType.Credit);
					OnPropertyChanged("Credit");
					m_genre = DataSource.GetFieldValue(Story.DocumentFieldType.Genre);
					OnPropertyChanged("Genre");
					m_subjectCodes = DataSource.GetFieldValue(Story.DocumentFieldType.SubjectCode);
					OnPropertyChanged("SubjectCodes");
					m_scenes = DataSource.GetFieldValue(Story.DocumentFieldType.Scene);
					OnPropertyChanged("Scenes");
					m_jobId = DataSource.GetFieldValue(Story.DocumentFieldType.JobId);
					OnPropertyChanged("JobId");
					m_instructions = DataSource.GetFieldValue(Story.DocumentFieldType.Instructions);
					OnPropertyChanged("Instructions");
				}
				GC.KeepAlive(this);
			}

			private void OnHeadlineChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.Headline, m_headline);
			}

			private void OnLocationChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.Location, m_location);
			}

			private void OnCityChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.City, m_city);
			}

			private void OnRegionChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.Region, m_region);
			}

			private void OnCountryChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.Country, m_country);
			}

			private void OnIsoCountryCodeChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.IsoCountryCode, m_isoCountryCode);
			}

			private void OnSourceChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.Source, m_source);
			}

			private void OnCreditChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.Credit, m_credit);
			}

			private void OnGenreChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.Genre, m_genre);
			}

			private void OnSubjectCodesChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.SubjectCode, m_subjectCodes);
			}

			private void OnScenesChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.Scene, m_scenes);
			}

			private void OnJobIdChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.JobId, m_jobId);
			}

			private void OnInstructionsChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.Instructions, m_instructions);
			}

			//
			// Internal member variables
			//
			private string m_headline;
			private string m_location;
			private string m_city;
			private string m_region;
			private string m_country;
			private string m_isoCountryCode;
			private string m_source;
			private string m_credit;
			private string m_genre;
			private string m_subjectCodes;
			private string m_scenes;
			private string m_jobId;
			private string m_instructions;
		}

		/// <summary>
		/// Holds creator contact details. Each property maps to the Creator-prefixed document
		/// field, so City here writes CreatorCity and never touches the image page's City.
		/// </summary>
		public class SummaryIptcContactData : ExifData
		{
			//
			// Exported methods
			//
			public virtual string Address
			{
				get
				{
					return m_address;
				}
				set
				{
					if (m_address != value)
					{
						m_address = value;
						// Address maps to CreatorAddress. Like every setter on this page, it
						// writes before notifying.
						OnFieldChanged(Story.DocumentFieldType.CreatorAddress, value);
						OnPropertyChanged("Address");
					}
				}
			}

			public virtual string City
			{
				get
				{
					return m_city;
				}
				set
				{
					if (m_city != value)
					{
						m_city = value;
						OnFieldChanged(Story.DocumentFieldType.CreatorCity, value);
						OnPropertyChanged("City");
					}
				}
			}

			public virtual string Region
			{
				get
				{
					return m_region;
				}
				set
				{
					if (m_region != value)
					{
						m_region = value;
						OnFieldChanged(Story.DocumentFieldType.CreatorRegion, value);
						OnPropertyChanged("Region");
					}
				}
			}

			public virtual string Postcode
			{
				get
				{
					return m_postcode;
				}
				set
				{
					if (m_postcode != value)
					{
						m_postcode = value;
						OnFieldChanged(Story.DocumentFieldType.CreatorPostcode, value);
						OnPropertyChanged("Postcode");
					}
				}
			}

			public virtual string Country
			{
				get
				{
					return m_country;
				}
				set
				{
					if (m_country != value)
					{
						m_country = value;
						OnFieldChanged(Story.DocumentFieldType.CreatorCountry, value);
						OnPropertyChanged("Country");
					}
				}
			}

			public virtual string Phone
			{
				get
				{
					return m_phone;
				}
				set
				{
					if (m_phone != value)
					{
						m_phone = value;
						OnFieldChanged(Story.DocumentFieldType.CreatorPhone, value);
						OnPropertyChanged("Phone");
					}
				}
			}

			public virtual string Email
			{
				get
				{
					return m_email;
				}
				set
				{
					if (m_email != value)
					{
						m_email = value;
						OnFieldChanged(Story.DocumentFieldType.CreatorEmail, value);
						OnPropertyChanged("Email");
					}
				}
			}

			public virtual string Website
			{
				get
				{
					return m_website;
				}
				set
				{
					if (m_website != value)
					{
						m_website = value;
						OnFieldChanged(Story.DocumentFieldType.CreatorWebsite, value);
						OnPropertyChanged("Website");
					}
				}
			}

			//
			// Construct and destruct
			//
			public SummaryIptcContactData(ExifPageDataSource dataSource)
				: base((string)Application.Current.FindResource("UI_Panel_EXIF_SummaryCategory_IPTC_Contact"), dataSource)
			{
			}

			//
			// Exported methods
			//
			public override void Update(bool isUserChange)
			{
				// Reads eight plain string fields. The two branches match field for field and
				// differ only in the GetFieldValue form used.
				if (isUserChange)
				{
					DataSource.GetFieldValue(Story.DocumentFieldType.CreatorAddress, out m_address);
					OnPropertyChanged("Address");
					DataSource.GetFieldValue(Story.DocumentFieldType.CreatorCity, out m_city);
					OnPropertyChanged("City");
					DataSource.GetFieldValue(Story.DocumentFieldType.CreatorRegion, out m_region);
					OnPropertyChanged("Region");
					DataSource.GetFieldValue(Story.DocumentFieldType.CreatorPostcode, out m_postcode);
					OnPropertyChanged("Postcode");
					DataSource.GetFieldValue(Story.DocumentFieldType.CreatorCountry, out m_country);
					OnPropertyChanged("Country");
					DataSource.GetFieldValue(Story.DocumentFieldType.CreatorPhone, out m_phone);
					OnPropertyChanged("Phone");
					DataSource.GetFieldValue(Story.DocumentFieldType.CreatorEmail, out m_email);
					OnPropertyChanged("Email");
					DataSource.GetFieldValue(Story.DocumentFieldType.CreatorWebsite, out m_website);
					OnPropertyChanged("Website");
				}
				else
				{
					m_address = DataSource.GetFieldValue(Story.DocumentFieldType.CreatorAddress);
					OnPropertyChanged("Address");
					m_city = DataSource.GetFieldValue(Story.DocumentFieldType.CreatorCity);
					OnPropertyChanged("City");
					m_region = DataSource.GetFieldValue(Story.DocumentFieldType.CreatorRegion);
					OnPropertyChanged("Region");
					m_postcode = DataSource.GetFieldValue(Story.DocumentFieldType.CreatorPostcode);
					OnPropertyChanged("Postcode");
					m_country = DataSource.GetFieldValue(Story.DocumentFieldType.CreatorCountry);
					OnPropertyChanged("Country");
					m_phone = DataSource.GetFieldValue(Story.DocumentFieldType.CreatorPhone);
					OnPropertyChanged("Phone");
					m_email = DataSource.GetFieldValue(Story.DocumentFieldType.CreatorEmail);
					OnPropertyChanged("Email");
					m_website = DataSource.GetFieldValue(Story.DocumentFieldType.CreatorWebsite);
					OnPropertyChanged("Website");
				}
				GC.KeepAlive(this);
			}

			private void OnAddressChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CreatorAddress, m_address);
			}

			private void OnCityChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CreatorCity, m_city);
			}

			private void OnRegionChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CreatorRegion, m_region);
			}

			private void OnPostcodeChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CreatorPostcode, m_postcode);
			}

			private void OnCountryChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CreatorCountry, m_country);
			}

			private void OnPhoneChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CreatorPhone, m_phone);
			}

			private void OnEmailChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CreatorEmail, m_email);
			}

			private void OnWebsiteChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CreatorWebsite, m_website);
			}

			//
			// Internal member variables
			//
			private string m_address;
			private string m_city;
			private string m_region;
			private string m_postcode;
			private string m_country;
			private string m_phone;
			private string m_email;
			private string m_website;
		}

		public class SummaryRightsData : ExifData
		{
			//
			// Exported methods
			//
			public virtual bool IsPublicDomain
			{
				// MarshalAs U1 keeps the bool one byte wide on both the getter and the setter
				// across interop.
				[return: MarshalAs(UnmanagedType.U1)]
				get
				{
					return m_isPublicDomain;
				}
				[param: MarshalAs(UnmanagedType.U1)]
				set
				{
					if (m_isPublicDomain != value)
					{
						m_isPublicDomain = value;
						OnIsPublicDomainChanged();
						OnPropertyChanged("IsPublicDomain");
					}
				}
			}

			public virtual string CopyrightTerms
			{
				get
				{
					return m_copyrightTerms;
				}
				set
				{
					if (m_copyrightTerms != value)
					{
						m_copyrightTerms = value;
						OnFieldChanged(Story.DocumentFieldType.CopyrightTerms, value);
						OnPropertyChanged("CopyrightTerms");
					}
				}
			}

			public virtual string CopyrightUrl
			{
				get
				{
					return m_copyrightUrl;
				}
				set
				{
					if (m_copyrightUrl != value)
					{
						m_copyrightUrl = value;
						OnFieldChanged(Story.DocumentFieldType.CopyrightUrl, value);
						OnPropertyChanged("CopyrightUrl");
					}
				}
			}

			public virtual string CreativeCommonsLicence
			{
				get
				{
					return m_ccLicence;
				}
				set
				{
					if (m_ccLicence != value)
					{
						m_ccLicence = value;
						// The CreativeCommonsLicence property maps to the CCLicense field. The
						// attribution and more-permissions URLs map to their own CC fields below.
						OnFieldChanged(Story.DocumentFieldType.CCLicense, value);
						OnPropertyChanged("CreativeCommonsLicence");
					}
				}
			}

			public virtual string CreativeCommonsMorePermsUrl
			{
				get
				{
					return m_ccMorePermsUrl;
				}
				set
				{
					if (m_ccMorePermsUrl != value)
					{
						m_ccMorePermsUrl = value;
						OnFieldChanged(Story.DocumentFieldType.CCMorePermsUrl, value);
						OnPropertyChanged("CreativeCommonsMorePermsUrl");
					}
				}
			}

			public virtual string CreativeCommonsAttributionUrl
			{
				get
				{
					return m_ccAttrUrl;
				}
				set
				{
					if (m_ccAttrUrl != value)
					{
						m_ccAttrUrl = value;
						OnFieldChanged(Story.DocumentFieldType.CCAttrUrl, value);
						OnPropertyChanged("CreativeCommonsAttributionUrl");
					}
				}
			}

			public virtual string CreativeCommonsAttributionName
			{
				get
				{
					return m_ccAttrName;
				}
				set
				{
					if (m_ccAttrName != value)
					{
						m_ccAttrName = value;
						OnFieldChanged(Story.DocumentFieldType.CCAttrName, value);
						OnPropertyChanged("CreativeCommonsAttributionName");
					}
				}
			}

			/// <summary>
			/// Pairs a licence name with the text to display. The one-argument constructor reuses
			/// the name as the display text.
			/// </summary>
			public class CreativeCommonsLicenceChoice
			{
				public CreativeCommonsLicenceChoice(string name, string displayName)
				{
					m_name = name;
					m_displayName = displayName;
				}

				public CreativeCommonsLicenceChoice(string name)
				{
					m_name = name;
					m_displayName = name;
				}

				public virtual string Name
				{
					get
					{
						return m_name;
					}
					set
					{
						m_name = value;
					}
				}

				public virtual string DisplayName
				{
					get
					{
						return m_displayName;
					}
					set
					{
						m_displayName = value;
					}
				}

				private string m_name;
				private string m_displayName;
			}

			/// <summary>
			/// A plain replace with no notification and no document write. The backing list stays
			/// null until something assigns it.
			/// </summary>
			public virtual List<CreativeCommonsLicenceChoice> CreativeCommonsLicences
			{
				get
				{
					return m_ccLicences;
				}
				set
				{
					m_ccLicences = value;
				}
			}

			//
			// Construct and destruct
			//
			public SummaryRightsData(ExifPageDataSource dataSource)
				: base((string)Application.Current.FindResource("UI_Panel_EXIF_SummaryCategory_Rights"), dataSource)
			{
			}

			//
			// Exported methods
			//
			public override void Update(bool isUserChange)
			{
				if (isUserChange)
				{
					// N.B. Specifically skipping Copyright Notice here, because we want to show it in the
					// publication creator view rather than here
					DataSource.GetFieldValue(Story.DocumentFieldType.CopyrightTerms, out m_copyrightTerms);
					OnPropertyChanged("CopyrightTerms");
					DataSource.GetFieldValue(Story.DocumentFieldType.CopyrightUrl, out m_copyrightUrl);
					OnPropertyChanged("CopyrightUrl");
					string isPublicDomain = string.Empty;
					DataSource.GetFieldValue(Story.DocumentFieldType.CopyrightStatus, out isPublicDomain);
					// "0" sets public domain and "1" clears it. Any other text, including empty,
					// trips a debug assertion and leaves the previous flag unchanged, yet
					// PropertyChanged still fires below.
					if (isPublicDomain == "0")
					{
						m_isPublicDomain = true;
					}
					else if (isPublicDomain == "1")
					{
						m_isPublicDomain = false;
					}
					else
					{
						Debug.Assert(false, "Unknown copyright status value");
					}
					OnPropertyChanged("IsPublicDomain");
					DataSource.GetFieldValue(Story.DocumentFieldType.CCLicense, out m_ccLicence);
					OnPropertyChanged("CreativeCommonsLicence");
					DataSource.GetFieldValue(Story.DocumentFieldType.CCMorePermsUrl, out m_ccMorePermsUrl);
					OnPropertyChanged("CreativeCommonsMorePermsUrl");
					DataSource.GetFieldValue(Story.DocumentFieldType.CCAttrUrl, out m_ccAttrUrl);
					OnPropertyChanged("CreativeCommonsAttributionUrl");
					DataSource.GetFieldValue(Story.DocumentFieldType.CCAttrName, out m_ccAttrName);
					OnPropertyChanged("CreativeCommonsAttributionName");
				}
				else
				{
					// N.B. Specifically skipping Copyright Notice here, because we want to show it in the
					// publication creator view rather than here
					m_copyrightTerms = DataSource.GetFieldValue(Story.DocumentFieldType.CopyrightTerms);
					OnPropertyChanged("CopyrightTerms");
					m_copyrightUrl = DataSource.GetFieldValue(Story.DocumentFieldType.CopyrightUrl);
					OnPropertyChanged("CopyrightUrl");
					string isPublicDomain = DataSource.GetFieldValue(Story.DocumentFieldType.CopyrightStatus);
					// The same three-way mapping as the out branch, applied to the returned text.
					if (isPublicDomain == "0")
					{
						m_isPublicDomain = true;
					}
					else if (isPublicDomain == "1")
					{
						m_isPublicDomain = false;
					}
					else
					{
						Debug.Assert(false, "Unknown copyright status value");
					}
					OnPropertyChanged("IsPublicDomain");
					m_ccLicence = DataSource.GetFieldValue(Story.DocumentFieldType.CCLicense);
					OnPropertyChanged("CreativeCommonsLicence");
					m_ccMorePermsUrl = DataSource.GetFieldValue(Story.DocumentFieldType.CCMorePermsUrl);
					OnPropertyChanged("CreativeCommonsMorePermsUrl");
					m_ccAttrUrl = DataSource.GetFieldValue(Story.DocumentFieldType.CCAttrUrl);
					OnPropertyChanged("CreativeCommonsAttributionUrl");
					m_ccAttrName = DataSource.GetFieldValue(Story.DocumentFieldType.CCAttrName);
					OnPropertyChanged("CreativeCommonsAttributionName");
				}
				GC.KeepAlive(this);
			}

			private void OnIsPublicDomainChanged()
			{
				string isPublicDomain;
				// The inverse of Update's mapping: true writes "0" and false writes "1", so
				// writing and then rereading yields the same flag.
				if (m_isPublicDomain)
				{
					isPublicDomain = "0";
				}
				else
				{
					isPublicDomain = "1";
				}

				OnFieldChanged(Story.DocumentFieldType.CopyrightStatus, isPublicDomain);
			}

			private void OnCopyrightTermsChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CopyrightTerms, m_copyrightTerms);
			}

			private void OnCopyrightUrlChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CopyrightUrl, m_copyrightUrl);
			}

			private void OnCreativeCommonsLicenceChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CCLicense, m_ccLicence);
			}

			private void OnCreativeCommonsMorePermsUrlChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CCMorePermsUrl, m_ccMorePermsUrl);
			}

			private void OnCreativeCommonsAttributionUrlChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CCAttrUrl, m_ccAttrUrl);
			}

			private void OnCreativeCommonsAttributionNameChanged()
			{
				OnFieldChanged(Story.DocumentFieldType.CCAttrName, m_ccAttrName);
			}

			//
			// Internal member variables
			//
			private bool m_isPublicDomain;
			private string m_copyrightTerms;
			private string m_copyrightUrl;
			private string m_ccLicence;
			private string m_ccMorePermsUrl;
			private string m_ccAttrUrl;
			private string m_ccAttrName;
			private List<CreativeCommonsLicenceChoice> m_ccLicences;
		}

		public partial class DetailExifData : ExifData
		{
			public partial class MetadatumWrapper : IDisposable
			{
				//
				// Exported methods
				//
				public unsafe meta.Metadatum* ptr()
				{
					// Both accessors return the same raw pointer. Neither one checks it for null.
					return m_ptr;
				}

				public unsafe meta.Metadatum* op_MemberSelection()
				{
					return m_ptr;
				}

				//
				// Internal methods
				//
				[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
				protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
				{
					// Calls reset whatever the disposing flag says. The attribute lets this method
					// catch corrupted-state exceptions on .NET Framework.
					reset();
				}

				public void Dispose()
				{
					// Releases first, then tells the garbage collector not to run a finalizer for
					// this object.
					Dispose(true);
					GC.SuppressFinalize(this);
					GC.KeepAlive(this);
				}

				//
				// Internal member variables
				//
				private unsafe meta.Metadatum* m_ptr;
			}

			/// <summary>
			/// A node in the detail tree, built on a combo-box item base. It carries key and value
			/// text and an ordered list of child nodes.
			/// </summary>
			public class MetadataTreeItem : UserInterface.ComboBoxContextBarItem.Item
			{
				public void AddChild(MetadataTreeItem child)
				{
					// No duplicate check: the same child added twice appears twice.
					m_children.Add(child);
					GC.KeepAlive(this);
				}

				public void RemoveChildren()
				{
					// Only the direct children are dropped; the detached nodes keep their own
					// children.
					m_children.Clear();
					GC.KeepAlive(this);
				}

				public virtual List<MetadataTreeItem> Children
				{
					get
					{
						return m_children;
					}
					set
					{
						m_children = value;
					}
				}

				public bool HasChildren
				{
					[return: MarshalAs(UnmanagedType.U1)]
					get
					{
						// Reads through the virtual Children property, so an override is honoured.
						// The list must be non-null; the field starts as an empty list.
						bool hadChildren = (Children.Count > 0) ? true : false;
						GC.KeepAlive(this);
						return hadChildren;
					}
				}


				public virtual string KeyText
				{
					get
					{
						return m_keyText;
					}
					set
					{
						m_keyText = value;
					}
				}

				public virtual string ValueText
				{
					get
					{
						return m_valueText;
					}
					set
					{
						m_valueText = value;
					}
				}

				//
				// Internal member variables
				//
				private List<MetadataTreeItem> m_children = new List<MetadataTreeItem>();
				private string m_keyText;
				private string m_valueText;
			}

			//
			// Construct and destruct
			//
			public DetailExifData(ExifPageDataSource dataSource)
				: base((string)Application.Current.FindResource("UI_Panel_EXIF_DetailCategory"), dataSource)
			{
			}

			//
			// Exported methods
			//
			public virtual MetadataTreeItem Tree
			{
				get
				{
					return m_rootTreeItem;
				}
				private set
				{
					// Notifies only when a different root node is assigned. Changes inside the
					// existing tree raise nothing here.
					if (m_rootTreeItem != value)
					{
						m_rootTreeItem = value;
						OnPropertyChanged("Tree");
					}
				}
			}

			//
			// Internal member variables
			//
			private MetadataTreeItem m_rootTreeItem;
		}

		public partial class RawExifData : ExifData
		{
			//
			// Construct and destruct
			//
			public RawExifData(ExifPageDataSource dataSource)
				: base((string)Application.Current.FindResource("UI_Panel_EXIF_RawCategory"), dataSource)
			{
			}

			//
			// Exported methods
			//
			public virtual string Text
			{
				get
				{
					return m_text;
				}
				set
				{
					// Raises PropertyChanged only; this page writes nothing back to the document.
					if (m_text != value)
					{
						m_text = value;
						OnPropertyChanged("Text");
					}
				}
			}

			//
			// Internal member variables
			//
			private string m_text;
		}

		//
		// Internal member variables
		//
		private bool m_isVisible;
		/// <summary>
		/// Set to the summary EXIF page in the constructor and replaced through CurrentData.
		/// </summary>
		private ExifData m_currentData;
		/// <summary>
		/// Holds the seven pages, which UpdatePages walks in order.
		/// </summary>
		private ExifData[] m_dataCollection;
		/// <summary>
		/// Cached HasDocument result, used so CommandsEnabled notifies only on a real change.
		/// </summary>
		private bool m_commandsEnabled;
		/// <summary>
		/// The six command fields are assigned in the constructor and returned unchanged by their
		/// getters.
		/// </summary>
		private System.Windows.Input.ICommand m_importFromXmpCommand_user;
		private System.Windows.Input.ICommand m_exportToXmpCommand_all;
		private System.Windows.Input.ICommand m_exportToXmpCommand_exif;
		private System.Windows.Input.ICommand m_exportToXmpCommand_user;
		private System.Windows.Input.ICommand m_stripGpsLocationCommand;
		private System.Windows.Input.ICommand m_stripAllExifCommand;
	}
}
