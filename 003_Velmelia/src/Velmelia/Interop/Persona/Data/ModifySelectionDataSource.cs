/*
 * Holds the settings of a selection-modifying tool panel: radius, circular, alignment, slider
 * ranges and the flags that tell which options apply. The constructor sets these up once per
 * ToolType. Each tool type gets its own capability flags, a minimum radius and a single slider
 * range. Every setter skips equal values and raises a property-changed notification by name.
 * Radius, Circular and Alignment also call a change hook first.
 */
using System;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
	public partial class ModifySelectionDataSource : ToolPanelDataSource
	{
		//////////////////////////////////////////////////////////////////////
		#region Fields.

		private UnitValue m_radius;

		private RangeCollection m_ranges;

		private ToolType m_toolType;

		private bool m_circular;

		private int m_alignment = 0;

		private bool m_hasCircular = default (bool);

		private bool m_hasAlignment = default (bool);

		private UnitValue m_minimumRadius;

		#endregion Fields.
		//////////////////////////////////////////////////////////////////////
		#region Construction and Destruction.

		public ModifySelectionDataSource (ToolType toolType)
		{
			// Becomes true only after every setup step finishes. If an exception escapes earlier,
			// the finally block calls base.Dispose(true) and the exception still propagates.
			bool disposing = false;

			try
			{
				m_radius = new UnitValue(0, UnitType.Pixel);
				// Assigns through the property, so a "ToolType" notification is raised during
				// construction.
				this.ToolType = toolType;

				m_ranges = new RangeCollection();
				// A tool type outside these three cases leaves both flags false, MinimumRadius at
				// its default and Ranges empty.
				switch (toolType)
				{
					case ToolType.SmoothSelection:
					case ToolType.FeatherSelection:
						HasCircular = false;
						HasAlignment = false;
						m_minimumRadius = new UnitValue(0, UnitType.Pixel);
						m_ranges.Add(new SliderRange(1024.0, 1));
						break;
            
					case ToolType.GrowShrinkSelection:
						HasCircular = true;
						HasAlignment = false;
						// Grow/shrink is the only case with a negative minimum radius, -1024
						// pixels against 0 for the other cases.
						m_minimumRadius = new UnitValue(-1024, UnitType.Pixel);
						m_ranges.Add(new SliderRange(2048.0, 1));
						break;

					case ToolType.OutlineSelection:
						HasCircular = true;
						HasAlignment = true;
						m_minimumRadius = new UnitValue(0, UnitType.Pixel);
						m_ranges.Add(new SliderRange(1024.0, 1));
						break;
				}
				
				// The range was added to the field's collection rather than assigned through the
				// Ranges setter, so the notification has to be raised here.
				OnPropertyChanged("Ranges");

				disposing = true;
			}
			finally
			{
				if (!disposing)
				{
					base.Dispose (true);
				}
			}
		}

		#endregion Construction and Destruction.
		//////////////////////////////////////////////////////////////////////
		#region Methods.

		#endregion Methods.
		//////////////////////////////////////////////////////////////////////

		#region Properties.

		public virtual ToolType ToolType
		{
			get 
			{ 
				return m_toolType; 
			}    

			set
			{
				if (!object.Equals((object)m_toolType, (object)value))
				{
					m_toolType = value;		
					OnPropertyChanged("ToolType");

				}
			}    
		} 

		public virtual UnitValue Radius
		{
			get 
			{ 
				return m_radius; 
			}    

			set
			{
				if (!object.Equals((object)m_radius, (object)value))
				{
					m_radius = value;		
					OnRadiusChanged ();
					OnPropertyChanged("Radius");
				}
			}    
		} 

		public virtual bool Circular
		{
			// Marshals the bool as a single byte for interop callers, and the setter's parameter
			// does the same.
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				return m_circular; 
			}    

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!object.Equals((object)m_circular, (object)value))
				{
					m_circular = value;		
					OnCircularChanged ();
					OnPropertyChanged("Circular");
				}
			}    
		} 

		public virtual int Alignment
		{
			get 
			{ 
				return m_alignment; 
			}    

			set
			{
				if (!object.Equals((object)m_alignment, (object)value))
				{
					m_alignment = value;		
					OnAlignmentChanged ();
					OnPropertyChanged("Alignment");
				}
			}    
		} 

		public virtual bool HasCircular
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				return m_hasCircular; 
			}    

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Unlike Circular, this flag has no change hook and only raises the notification.
				if (!object.Equals((object)m_hasCircular, (object)value))
				{
					m_hasCircular = value;		
					OnPropertyChanged("HasCircular");
				}
			}    
		} 

		public virtual bool HasAlignment
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{ 
				return m_hasAlignment; 
			}    

			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!object.Equals((object)m_hasAlignment, (object)value))
				{
					m_hasAlignment = value;		
					OnPropertyChanged("HasAlignment");
				}
			}    
		} 

		public virtual UnitValue MinimumRadius
		{
			get 
			{ 
				return m_minimumRadius; 
			}    

			set
			{
				if (!object.Equals((object)m_minimumRadius, (object)value))
				{
					m_minimumRadius = value;		
					OnPropertyChanged("MinimumRadius");
				}
			}    
		} 

		public virtual RangeCollection Ranges
		{
			get 
			{ 
				return m_ranges; 
			}    

			set
			{
				// Only replacing the collection notifies here. Adding or removing items in the
				// existing collection raises no "Ranges" notification from this class.
				if (!object.Equals((object)m_ranges, (object)value))
				{
					m_ranges = value;		
					OnPropertyChanged("Ranges");
				}
			}    
		} 

		#endregion Properties.
		//////////////////////////////////////////////////////////////////////
	}
}
