/*
 * Near and far depth values for the sampled-depth selection tool. Each setter stores the value,
 * calls its own change hook, then raises the property notification. Both steps are skipped when
 * the value is unchanged.
 */
using System;

namespace Velmelia.Interop.Persona.Data
{
	public partial class SelectSampledDepthToolPanelDataSource : EffectToolPanelDataSource
	{
		public virtual double Near
		{
			get
			{
				return m_near;
			}
			set
			{
				if (!m_near.Equals(value))
				{
					m_near = value;
					// The hook runs before listeners are notified, so it sees the new value first.
					OnNearChanged();
					OnPropertyChanged("Near");
				}
			}
		}

		public virtual double Far
		{
			get
			{
				return m_far;
			}
			set
			{
				if (!m_far.Equals(value))
				{
					m_far = value;
					OnFarChanged();
					OnPropertyChanged("Far");
				}
			}
		}

		private double m_near;

		private double m_far;
	}
}
