/*
 * Holds the mirror effect panel's settings (mirror count, input angle and output angle) as
 * change-notifying properties on top of EffectToolPanelDataSource. Each setter compares the old
 * and new values as boxed objects and does nothing when they are equal. Otherwise it stores the
 * value, calls that property's change hook, and then raises the property-changed notification by
 * name.
 */
using System;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
	public partial class MirrorToolPanelDataSource : EffectToolPanelDataSource
	{
		/// <summary>
		/// Passes the flag straight to the base constructor and sets nothing else, so all three
		/// settings start at zero.
		/// </summary>
		public MirrorToolPanelDataSource(bool live) : base(live) { }

		//////////////////////////////////////////////////////////////////////
		#region Fields.

		private int m_numberOfMirrors = default (int);

		private double m_inputAngle = default (double);

		private double m_outputAngle = default (double);

		#endregion Fields.
		//////////////////////////////////////////////////////////////////////
		#region Construction and Destruction.

		#endregion Construction and Destruction.
		//////////////////////////////////////////////////////////////////////
		#region Methods.

		#endregion Methods.
		//////////////////////////////////////////////////////////////////////
		#region Callbacks.

		#endregion Callbacks.
		//////////////////////////////////////////////////////////////////////
		#region Events.

		#endregion Events.
		//////////////////////////////////////////////////////////////////////
		#region Properties.

		public virtual int NumberOfMirrors
		{
			get 
			{ 
				return m_numberOfMirrors; 
			}    

			set
			{
				// Boxed Equals on an int compares by value, so assigning the current count again
				// raises neither the hook nor the notification.
				if (!object.Equals((object)m_numberOfMirrors, (object)value))
				{
					m_numberOfMirrors = value;		
					// The hook runs before the notification, so listeners see any state the hook
					// changes.
					OnNumberOfMirrorsChanged ();
					OnPropertyChanged("NumberOfMirrors");

				}
			}    
		} 

		public virtual double InputAngle
		{
			get 
			{ 
				return m_inputAngle; 
			}    

			set
			{
				// Boxed double Equals treats NaN as equal to NaN and 0.0 as equal to -0.0.
				// Assigning NaN over NaN, or -0.0 over 0.0, therefore changes nothing and notifies
				// no one.
				if (!object.Equals((object)m_inputAngle, (object)value))
				{
					m_inputAngle = value;		
					OnInputAngleChanged ();
					OnPropertyChanged("InputAngle");

				}
			}    
		} 

		public virtual double OutputAngle
		{
			get 
			{ 
				return m_outputAngle; 
			}    

			set
			{
				if (!object.Equals((object)m_outputAngle, (object)value))
				{
					m_outputAngle = value;		
					OnOutputAngleChanged ();
					OnPropertyChanged("OutputAngle");

				}
			}    
		} 

		#endregion Properties.
		//////////////////////////////////////////////////////////////////////
	}
}
