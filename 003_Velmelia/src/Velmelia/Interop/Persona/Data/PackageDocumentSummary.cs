using System;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona;
using Velmelia.Interop;

namespace Velmelia.Interop.Persona.Data
{
	public partial class PackageDocumentSummary : PackageDocumentPage
	{
		#region Member Variables

		/// <summary>
		/// The font and image counters below are written only through their properties, so bound
		/// views receive a change notification for every new value.
		/// </summary>
		protected PackageDocumentDataSource.eScope          m_scope;
		protected int                                       m_fontsTotal;
		protected int                                       m_fontsMissing;
		protected int                                       m_fontsRestricted;
		protected int                                       m_fontsModified;
		protected int                                       m_imagesTotal;
		protected int                                       m_imagesLinked;
		protected int                                       m_imagesMissing;
		protected int                                       m_imagesModified;
		protected bool                                      m_includeFontsEnabled;
		protected bool                                      m_includeFonts;
		protected bool                                      m_includeImagesEnabled;
		protected bool                                      m_includeImages;
		protected bool                                      m_openMode;

		#endregion

		#region Event Handlers

		/// <summary>
		/// A font list change rebuilds the whole summary, so all counts and options are refreshed
		/// rather than patched.
		/// </summary>
		public override void OnFontListChanged()
		{
			Initialise();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The the target scope that the summary is showing, e.g. selection or all pages
		/// </summary>
		public virtual PackageDocumentDataSource.eScope Scope
		{
			get
			{
				return m_scope;
			}
			set
			{
				// Every setter in this class compares first and raises PropertyChanged only when
				// the value differs, so repeated writes of the same count cause no UI refresh.
				if(m_scope != value)
				{
					m_scope = value;

					OnPropertyChanged(nameof(Scope));
				}
			}
		}
		/// <summary>
		/// The overall count of fonts used in the target scope
		/// </summary>
		public virtual int FontsTotal
		{
			get
			{
				return m_fontsTotal;
			}
			set
			{
				if( m_fontsTotal != value )
				{
					m_fontsTotal = value;

					OnPropertyChanged( nameof(FontsTotal) );
				}
			}
		}
		/// <summary>
		/// The number of missing fonts in the overall fonts count
		/// </summary>
		public virtual int FontsMissing
		{
			get
			{
				return m_fontsMissing;
			}
			set
			{
				if (m_fontsMissing != value)
				{
					m_fontsMissing = value;

					OnPropertyChanged(nameof(FontsMissing));
				}
			}
		}
		/// <summary>
		/// The number of restricted fonts in the overall fonts count
		/// </summary>
		public virtual int FontsRestricted
		{
			get
			{
				return m_fontsRestricted;
			}
			set
			{
				if (m_fontsRestricted != value)
				{
					m_fontsRestricted = value;

					OnPropertyChanged(nameof(FontsRestricted));
				}
			}
		}
		/// <summary>
		/// The number of modified fonts in the overall fonts count
		/// </summary>
		public virtual int FontsModified
		{
			get
			{
				return m_fontsModified;
			}
			set
			{
				if (m_fontsModified != value)
				{
					m_fontsModified = value;

					OnPropertyChanged(nameof(FontsModified));
				}
			}
		}
		/// <summary>
		/// The overall count of images used in the target scope
		/// </summary>
		public virtual int ImagesTotal
		{
			get
			{
				return m_imagesTotal;
			}
			set
			{
				if( m_imagesTotal != value )
				{
					m_imagesTotal = value;

					OnPropertyChanged( nameof(ImagesTotal) );
				}
			}
		}
		/// <summary>
		/// The number of linked images in the overall images count
		/// </summary>
		public virtual int ImagesLinked
		{
			get
			{
				return m_imagesLinked;
			}
			set
			{
				if (m_imagesLinked != value)
				{
					m_imagesLinked = value;

					OnPropertyChanged(nameof(ImagesLinked));
				}
			}
		}
		/// <summary>
		/// The number of missing images in the overall images count
		/// </summary>
		public virtual int ImagesMissing
		{
			get
			{
				return m_imagesMissing;
			}
			set
			{
				if( m_imagesMissing != value )
				{
					m_imagesMissing = value;

					OnPropertyChanged( nameof(ImagesMissing) );
				}
			}
		}
		/// <summary>
		/// The number of modified images in the overall images count
		/// </summary>
		public virtual int ImagesModified
		{
			get
			{
				return m_imagesModified;
			}
			set
			{
				if( m_imagesModified != value )
				{
					m_imagesModified = value;

					OnPropertyChanged( nameof(ImagesModified) );
				}
			}
		}
		/// <summary>
		/// Is the option to include fonts in the package accessible?
		/// </summary>
		public virtual bool IncludeFontsEnabled
		{
			get
			{
				return m_includeFontsEnabled;
			}
			// Only controls whether the include-fonts option can be used; it does not change
			// IncludeFonts itself.
			set
			{
				if (m_includeFontsEnabled != value)
				{
					m_includeFontsEnabled = value;

					OnPropertyChanged(nameof(IncludeFontsEnabled));
				}
			}
		}
		/// <summary>
		/// Should fonts be included in the package?
		/// </summary>
		public virtual bool IncludeFonts
		{
			get
			{
				return m_includeFonts;
			}
			set
			{
				if (m_includeFonts != value)
				{
					m_includeFonts = value;

					// The native resource info is updated before PropertyChanged is raised, so a
					// listener reacting to IncludeFonts already sees the package settings changed.
					OnIncludeFontsChanged();

					OnPropertyChanged(nameof(IncludeFonts));
				}
			}
		}
		/// <summary>
		/// Is the option to include images in the package accessible?
		/// </summary>
		public virtual bool IncludeImagesEnabled
		{
			get
			{
				return m_includeImagesEnabled;
			}
			// Only controls whether the include-images option can be used; it does not change
			// IncludeImages itself.
			set
			{
				if (m_includeImagesEnabled != value)
				{
					m_includeImagesEnabled = value;

					OnPropertyChanged(nameof(IncludeImagesEnabled));
				}
			}
		}
		/// <summary>
		/// Should images be included in the package?
		/// </summary>
		public virtual bool IncludeImages
		{
			get
			{
				return m_includeImages;
			}
			set
			{
				if (m_includeImages != value)
				{
					m_includeImages = value;

					// As with fonts, the native include flag is pushed before listeners are
					// notified.
					OnIncludeImagesChanged();

					OnPropertyChanged(nameof(IncludeImages));
				}
			}
		}
		/// <summary>
		/// Get whether this document is being opened.
		/// </summary>
		public virtual bool OpenMode
		{
			get
			{
				return m_openMode;
			}
			set
			{
				if (m_openMode != value)
				{
					m_openMode = value;

					OnPropertyChanged(nameof(OpenMode));
				}
			}
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Called when then include fonts property changes
		/// </summary>
		protected unsafe void OnIncludeFontsChanged()
		{
			// Passes the current include-fonts flag to the native resource info of the data
			// source.
			Module1.duhs( m_dataSource.GetResourceInfo(), m_includeFonts );

			// Keeps this object reachable until the native call has returned, so it cannot be
			// collected or finalised while the unmanaged code is still running.
			GC.KeepAlive(this);
			
		}
		/// <summary>
		/// Called when then include images property changes
		/// </summary>
		protected unsafe void OnIncludeImagesChanged()
		{
			// Passes the current include-images flag to the native resource info of the data
			// source.
			Module1.duhr( m_dataSource.GetResourceInfo(), m_includeImages );
			
			// Keeps this object alive until the native call completes, matching the fonts handler.
			GC.KeepAlive(this);
		}

		#endregion
	}
}
