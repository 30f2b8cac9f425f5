/*
 * Holds what a stroke editor binds to: a width with its unit, a line type and two capability
 * flags, whose setters raise change notifications so bindings refresh. ModifyLineWeight is the one
 * place a width is computed; it either replaces or offsets the current width and assigns through
 * Width so the change is announced.
 */
using Kernel;
using Raster;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Units;
using Velmelia.Interop.Persona.UserInterface;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// The data source of a stroke editor: the line width, type and the options the editor offers.
	/// The line style itself is made and read by the engine (see StrokeDataSource.Engine.cs).
	/// </summary>
	public partial class StrokeDataSource : DataSource, IStrokeDataSource
	{
		private ColourProfiles m_colourProfiles;
		private StrokeSource m_previewBitmap;
		private DelegateCommand m_lineStyleChangedCommand;
		private UnitValue m_width;
		private int m_mask;
		private bool m_requiresCommit;
		private bool m_supportsTexture;
		private bool m_supportsNoChange;
		private LineType m_type;
		private bool m_isVisible;

		public StrokeDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
			// Gives Width a starting value so ModifyLineWeight can read its Value and UnitType
			// before any width is assigned.
			m_width = new UnitValue();
		}

		public virtual ColourProfiles ColourProfiles
		{
			get { return m_colourProfiles; }
		}

		public virtual StrokeSource PreviewBitmap
		{
			get { return m_previewBitmap; }
		}

		public virtual DelegateCommand LineStyleChangedCommand
		{
			get { return m_lineStyleChangedCommand; }
			set
			{
				m_lineStyleChangedCommand = value;
				OnPropertyChanged("LineStyleChangedCommand");
			}
		}

		public virtual UnitValue Width
		{
			get { return m_width; }
			set
			{
				m_width = value;
				OnPropertyChanged("Width");
			}
		}

		public virtual int Mask
		{
			get { return m_mask; }
		}

		/// <summary>
		/// The U1 attributes pass the flag as a single byte across the native boundary; unlike the
		/// other flags, setting this one raises no notification.
		/// </summary>
		public virtual bool RequiresCommit
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_requiresCommit; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_requiresCommit = value; }
		}

		public virtual bool SupportsTexture
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_supportsTexture; }
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_supportsTexture != value) {
					m_supportsTexture = value;
					OnPropertyChanged("SupportsTexture");
					// The combined property below has no field of its own, so it must be announced
					// here too or its bindings would go stale.
					OnPropertyChanged("SupportsTextureOrNoChange");
				}
			}
		}

		public virtual bool SupportsNoChange
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_supportsNoChange; }
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_supportsNoChange != value) {
					m_supportsNoChange = value;
					OnPropertyChanged("SupportsNoChange");
					OnPropertyChanged("SupportsTextureOrNoChange");
				}
			}
		}

		/// <summary>
		/// True when either flag is set, e.g. texture false and no-change true gives true.
		/// </summary>
		public virtual bool SupportsTextureOrNoChange
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_supportsTexture || m_supportsNoChange; }
		}

		public virtual LineType Type
		{
			get { return m_type; }
			set
			{
				if (m_type != value) {
					m_type = value;
					OnPropertyChanged("Type");
				}
			}
		}

		public virtual void SetIsVisible([MarshalAs(UnmanagedType.U1)] bool isVisible)
		{
			m_isVisible = isVisible;
		}

		/// <summary>
		/// Sets the width to the value, or adds the value to it when not absolute. A width below
		/// zero is refused. True when the width changed.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ModifyLineWeight(double value, [MarshalAs(UnmanagedType.U1)] bool absolute)
		{
			// With a width of 2 and absolute false, a value of -0.5 gives 1.5; with absolute true
			// the same value gives -0.5, which is refused.
			double newWidth = absolute ? value : m_width.Value + value;
			if (newWidth < 0.0 || newWidth == m_width.Value)
				return false;
			// Keeps the current unit type, so only the number changes.
			Width = new UnitValue(newWidth, m_width.UnitType);
			return true;
		}
	}
}
