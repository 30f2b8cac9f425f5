/*
 * Stores five numeric denoise settings for an effect tool panel whose live flag is passed straight
 * to the base class. When a setter gets a different value, it first calls that setting's own
 * On…Changed method and then raises the property-changed notification, so listeners see whatever
 * that method has updated. The panel always reports the live preserve-alpha option as hidden.
 */
namespace Velmelia.Interop.Persona.Data
{
	using System.Runtime.InteropServices;

	public partial class WaveletDenoiseToolPanelDataSource : EffectToolPanelDataSource
	{
		public WaveletDenoiseToolPanelDataSource(bool live) : base(live) { }

		private double m_lumaSigma;
		private double m_chromaSigma;
		private double m_lumaLevels;
		private double m_chromaLevels;
		private double m_detail;

    		public virtual double LumaSigma
        	{
        		get
        		{
        			return m_lumaSigma;
        		}
        
        		set
        		{
        			// Boxed doubles compare through Double.Equals, so assigning NaN when NaN is
        			// already stored counts as no change. Assigning -0.0 over 0.0 also counts as
        			// no change.
        			if (!object.Equals((object)value, m_lumaSigma))
        			{
        				m_lumaSigma = value;
        				// This hook runs before the notification is raised. Reordering the two
        				// would let listeners react before it has run.
        				OnLumaSigmaChanged();
        				OnPropertyChanged("LumaSigma");
        			}
        		}
        	}

		public virtual double ChromaSigma
        	{
        		get
        		{
        			return m_chromaSigma;
        		}
        
        		set
        		{
        			if (!object.Equals((object)value, m_chromaSigma))
        			{
        				m_chromaSigma = value;
        				OnChromaSigmaChanged();
        				OnPropertyChanged("ChromaSigma");
        			}
        		}
        	}

		public virtual double LumaLevels
        	{
        		get
        		{
        			return m_lumaLevels;
        		}
        
        		set
        		{
        			if (!object.Equals((object)value, m_lumaLevels))
        			{
        				m_lumaLevels = value;
        				OnLumaLevelsChanged();
        				OnPropertyChanged("LumaLevels");
        			}
        		}
        	}

		public virtual double ChromaLevels
        	{
        		get
        		{
        			return m_chromaLevels;
        		}
        
        		set
        		{
        			if (!object.Equals((object)value, m_chromaLevels))
        			{
        				m_chromaLevels = value;
        				OnChromaLevelsChanged();
        				OnPropertyChanged("ChromaLevels");
        			}
        		}
        	}

		public virtual double Detail
        	{
        		get
        		{
        			return m_detail;
        		}
        
        		set
        		{
        			if (!object.Equals((object)value, m_detail))
        			{
        				m_detail = value;
        				OnDetailChanged();
        				OnPropertyChanged("Detail");
        			}
        		}
        	}

		public override bool LivePreserveAlphaIsVisible
        	{
        		[return: MarshalAs(UnmanagedType.U1)]
        		get
        		{
        			// The getter returns a constant false and there is no setter, so nothing can
        			// make the option visible for this panel.
        			return false;
        		}
        	}
	}
}
