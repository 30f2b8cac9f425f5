/*
 * Holds performance preferences read from and written to XML, and pushes them into the memory
 * manager and the controller once services exist. Setters store values at any time, but their
 * engine calls happen only after OnServicesInitialised sets m_initialised and runs PostLoad, which
 * re-applies the stored values through those setters. Renderer choice is kept as an index, a name
 * and a hardware flag. Hardware acceleration is decided from a newer nullable setting, then a
 * legacy one, then the system preference, each gated by whether the machine can use it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Velmelia.Interop.Persona.Units;

namespace  Velmelia.Interop.Persona.Settings
{
	public partial class PerformanceSettings : Settings
	{
		public override string Name {get {return "PerformancePreferences";}}

		public UnitValue RAMUsageLimit 
		{
			get
			{
				return m_ramUsageLimit;
			}

			set
			{
				// A zero limit is ignored: the stored value stays, nothing reaches the memory
				// manager and no change is raised.
				if(value.Value != 0)
				{
					m_ramUsageLimit = value;

					if (m_initialised)
					{
						// A pooled manager gets half the limit on each of its two high-water
						// marks, so 8,000,000,000 sets both to 4,000,000,000. Otherwise the whole
						// value goes to the single mark. The double is truncated by the ulong
						// cast.
						if (MemoryManagerWrapper.Get().IsPooled())
						{
							MemoryManagerWrapper.Get().SetHighWaterMark(((ulong)(value.Value * 0.5)));
							MemoryManagerWrapper.Get().SetBufferHighWaterMark(((ulong)(value.Value * 0.5)));
						}
						else
							MemoryManagerWrapper.Get().SetHighWaterMark((ulong)value.Value);
					}

					OnPropertyChanged("RAMUsageLimit");
				}
			}
		}

		public UnitValue DiskWarningLimit 
		{
			get
			{
				return m_diskWarningLimit;
			}

			set
			{
				// As with RAMUsageLimit, zero is ignored and leaves the previous warning limit in
				// place.
				if(value.Value != 0)
				{
					m_diskWarningLimit = value;

					if (m_initialised)
						MemoryManagerWrapper.Get().SetSwapWarningLimit((ulong)value.Value);

					OnPropertyChanged("DiskWarningLimit");
				}
			}
		}

		public double UndoLimit 
		{
			get
			{
				return m_undoLimit;
			}

			set
			{
				m_undoLimit = value;

				if (m_initialised)
					PersonaControllerWrapper.Get().SetMaxUndoSteps((uint)Math.Round(value, MidpointRounding.AwayFromZero));

				OnPropertyChanged("UndoLimit");
			}
		}
		
		public int ViewQuality { get { return m_viewQuality;} set { m_viewQuality = value; } }


		public UnitValue AutoSaveInterval 
		{
			get
			{
				return m_autoSaveInterval;
			}

			set
			{
				// The interval is stored even when null, but the controller is called only for a
				// non-null value, multiplied by 1000 (300 becomes 300000). No PropertyChanged is
				// raised.
				m_autoSaveInterval = value;

				if (m_initialised && value != null)
				{
					PersonaControllerWrapper.Get().SetTemporaryFileTime((int)(value.Value * 1000.0), true);
				}
				
				GC.KeepAlive(this);
			}
		}

		public bool UsePerfectClipping
		{
			get
			{
				return m_usePerfectClipping;
			}
			set
			{
				m_usePerfectClipping = value;
			}
		}
		public bool UseDithering
		{
			get
			{
				return m_useDithering;
			}
			set
			{
				m_useDithering = value;
			}
		}

		public int CurrentRendererIndex 
		{
			get
			{
				// At -1 the index is worked out from the saved name and hardware flag, then
				// cached.
				if (m_currentRendererIndex == -1)
				{
					var list = Renderers;
					// With hardware on, an empty name or a name not found in the list gives index
					// 0. With hardware off, the last entry is chosen; with three renderers that is
					// index 2.
					if (m_hardwareD3D)
					{
						if (string.IsNullOrEmpty(m_rendererName))
							m_currentRendererIndex = 0;
						else
						{
		      				var index = list.IndexOf(m_rendererName);
		      				if (index == -1)
								m_currentRendererIndex = 0;
							else
								m_currentRendererIndex = index;
						}
					}
					else
						m_currentRendererIndex = list.Count - 1;
				}

				GC.KeepAlive(this);
				return m_currentRendererIndex;
			}

			set
			{
				var list = Renderers;
				
				m_currentRendererIndex = value;
				// This reverses the getter. Choosing the last entry turns hardware off. Index 0 or
				// the last entry clears the name, and any other index stores that entry's name.
				// With three renderers, 1 keeps hardware on and stores entry 1's name.
				// RendererChanged flags the choice for later handling.
				m_hardwareD3D = (value != (m_renderers.Count - 1));
				m_rendererName =(value == 0 || !m_hardwareD3D)? "" : m_renderers[value];
				m_rendererChanged = true;		
			}
		}

		public string RendererName
		{
			get
			{
				return m_rendererName;
			}

			set
			{
				m_rendererName = value;
			}
		} 

		public bool UseHardwareD3D 
		{
			get {return m_hardwareD3D;}
			set {m_hardwareD3D = value;}
		}

		public bool RendererChanged				
        {
			get {return m_rendererChanged;}
			set {m_rendererChanged = value;}
		}

		public bool CanUseHardwareAcceleration
		{
			get
			{
				// Asked of a new MemoryManagerWrapper once and cached; the setter can replace the
				// cached answer.
				if (!m_canUseHardwareAcceleration.HasValue)
				{
					m_canUseHardwareAcceleration = new MemoryManagerWrapper().CanUseHardwareAcceleration();
				}
				var result = m_canUseHardwareAcceleration.Value;
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				m_canUseHardwareAcceleration = value;
				GC.KeepAlive(this);
			}
		}

		public unsafe bool PreferHardwareAcceleration
		{
			get
			{
				Affinity.Application* app = ApplicationWrapper.GetApplication();
				// A null application skips the licence check and falls through to
				// Application.Current's preference. A licence that disallows acceleration forces
				// false whatever the system prefers.
				if (app != null && !(*app).GetLicenceProvider()->AllowsHardwareAcceleration())
				{
					GC.KeepAlive(this);
					return false;
				}
				
				var result = Application.Current.PrefersHardwareAcceleration;
				GC.KeepAlive(this);
				return result;
			}
		}

		public bool UseHardwareAcceleration 
		{
			// Every branch is gated by CanUseHardwareAcceleration, so a machine that cannot
			// accelerate reports false whatever was saved.
			get
			{
				// UseHardwareAcceleration2 overrides any UseHardwareAcceleration setting
				if (m_useHardwareAcceleration.HasValue)
				{
					GC.KeepAlive(this);
					return m_useHardwareAcceleration.Value && CanUseHardwareAcceleration; 
				}

				// Reached only when the newer value is absent. ReadNode fills it from the old node
				// name, and WriteNodes never writes it back.
				if (m_useHardwareAccelerationLegacy.HasValue)
				{
					GC.KeepAlive(this);
					return m_useHardwareAccelerationLegacy.Value && CanUseHardwareAcceleration; 
				}
			
				// Default to the system preference if there is no user preference
				return (PreferHardwareAcceleration) && CanUseHardwareAcceleration;
			}
			// Writes the newer nullable field, which then takes precedence over the legacy value
			// on later reads.
			set {m_useHardwareAcceleration = value;}
		}

        public virtual int RetinaPassIndex
        {
            get { return m_retinaPassIndex; }
            set
            {
                if (value != m_retinaPassIndex)
                {
                    m_retinaPassIndex = value;
                    OnPropertyChanged("RetinaPassIndex");
                }
            }
        }

		public override void PostLoad()
		{
			// Before services exist, nothing is pushed to the engine; the values read so far wait
			// here.
			if (!m_initialised)
				return;

			if (m_ramUsageLimit != null)
				RAMUsageLimit = m_ramUsageLimit;
			
			if (m_diskWarningLimit != null)
				DiskWarningLimit = m_diskWarningLimit;
			
			// An undo limit of zero counts as unset and is not re-applied.
			if (m_undoLimit != 0)
				UndoLimit = m_undoLimit;

			if (m_viewQualityInitialised)
				ViewQuality = m_viewQuality;

			if (m_autoSaveInterval != null)
				AutoSaveInterval = m_autoSaveInterval;

			if (m_usePerfectClippingInitialised)
				UsePerfectClipping = m_usePerfectClipping;

			if (m_useDitheringInitialised)
				UseDithering = m_useDithering;
		}

		public override void OnServicesInitialised()
		{
			// The flag must be set before PostLoad, or PostLoad would return at once and nothing
			// would reach the engine.
			m_initialised = true;
			PostLoad();
		}

		protected override void ReadNode(XmlReader reader)
		{
			// Values with engine effects go through their setters, which defer engine calls until
			// initialisation. Renderer fields and both acceleration flags are written straight to
			// fields, and unknown nodes go to XmlReaderUtils.ReadNode.
			if (reader.Name == "RAMUsageLimit")
				RAMUsageLimit = ReadUnitValueNode(reader);
			else if (reader.Name == "DiskWarningLimit")
				DiskWarningLimit = ReadUnitValueNode(reader);
			else if (reader.Name == "UndoLimit")
				UndoLimit = ReadDoubleNode(reader);
			else if (reader.Name == "ViewQuality")
				ViewQuality = ReadIntegerNode(reader);
			else if (reader.Name == "AutoSaveInterval")
				AutoSaveInterval = ReadUnitValueNode(reader);
			else if (reader.Name == "UsePerfectClipping")
				UsePerfectClipping = ReadBooleanNode(reader);
			else if (reader.Name == "UseDithering")
				UseDithering = ReadBooleanNode(reader);
			else if (reader.Name == "RendererName")
				m_rendererName = ReadStringNode(reader);
			else if (reader.Name == "UseHardwareD3D")
				m_hardwareD3D = ReadBooleanNode(reader);
            else if (reader.Name == "RetinaPassIndex")
                RetinaPassIndex = ReadIntegerNode(reader);
			else if (reader.Name == "UseHardwareAcceleration")
				m_useHardwareAccelerationLegacy = ReadBooleanNode(reader);
			else if (reader.Name == "UseHardwareAcceleration2")
				m_useHardwareAcceleration = ReadNullableBooleanNode(reader);
			else
				XmlReaderUtils.ReadNode(reader);
		}

		protected override void WriteNodes(XmlWriter writer)
		{
			WriteUnitValueNode(writer, "RAMUsageLimit",     m_ramUsageLimit);
			WriteUnitValueNode(writer, "DiskWarningLimit",  m_diskWarningLimit);
			WriteDoubleNode(   writer, "UndoLimit",         m_undoLimit);
			WriteIntegerNode(  writer, "ViewQuality",       m_viewQuality);
			WriteUnitValueNode(writer, "AutoSaveInterval",  m_autoSaveInterval);
			WriteBooleanNode(  writer, "UsePerfectClipping",m_usePerfectClipping);
			WriteBooleanNode(  writer, "UseDithering",      m_useDithering);

			// The name is written only when non-empty, and UseHardwareD3D only when false, so
			// values matching the getter's defaults stay out of the file.
			if (!string.IsNullOrEmpty(m_rendererName))
				WriteStringNode(writer, "RendererName", m_rendererName);
			if (m_hardwareD3D != true)
                WriteBooleanNode(writer, "UseHardwareD3D", m_hardwareD3D);
            
            WriteIntegerNode(writer, "RetinaPassIndex", RetinaPassIndex);
			
			// Only the newer key is written, through the nullable writer, so the legacy node never
			// reappears once saved.
			WriteNullableBooleanNode(writer, "UseHardwareAcceleration2", m_useHardwareAcceleration);
		}

		private string			m_rendererName;
		private bool			m_hardwareD3D;
		private bool			m_rendererChanged;
		private List<string>	m_renderers;
		private int				m_currentRendererIndex;
		private bool			m_useHardwareD3D;

		/// <summary>
		/// Set once by OnServicesInitialised; it gates the setters' calls into the memory manager
		/// and controller.
		/// </summary>
		private bool			m_initialised;

		private UnitValue		m_ramUsageLimit;
        private UnitValue		m_diskWarningLimit;
        private UnitValue		m_autoSaveInterval;
		private double			m_undoLimit;

		private bool			m_viewQualityInitialised;
        private int				m_viewQuality;

		private bool			m_usePerfectClippingInitialised;
		private bool			m_usePerfectClipping;

		private bool			m_useDitheringInitialised;
		private bool			m_useDithering;

        private int 			m_retinaPassIndex = 0;
		/// <summary>
		/// Null means not yet known or not saved; the properties above fall back accordingly.
		/// </summary>
		private bool? 			m_canUseHardwareAcceleration = null;
		private bool? 			m_useHardwareAccelerationLegacy = null;
		private bool? 			m_useHardwareAcceleration = null;
	};
}
