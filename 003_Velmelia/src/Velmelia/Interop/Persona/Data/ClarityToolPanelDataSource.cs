using Velmelia.Interop.Persona.Controls;

// ReSharper disable InconsistentNaming
// ReSharper disable once CheckNamespace
namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// View model for the panel associated with the Clarity Tool
	/// </summary>
	// ReSharper disable once RedundantExtendsListEntry
	public partial class ClarityToolPanelDataSource : EffectToolPanelDataSource
	{
		public ClarityToolPanelDataSource(bool live) : base(live) { }

		#region Member variables

		private double m_radius;

		#endregion

		#region Properties

		public virtual double Radius
		{
			get { return m_radius; }
			set
			{
				// Only a real change updates the field, calls the hook and raises the
				// notification, so bindings do not loop on echoed values.
				if (!Equals(m_radius, value))
				{
					m_radius = value;
					// The hook runs before the notification, so listeners already see any state
					// the hook derives from the new radius.
					OnRadiusChanged();
					OnPropertyChanged("Radius");
				}
			}
		}

		/// <summary>
		/// Preserve-alpha is always hidden for this effect's live preview.
		/// </summary>
		public override bool LivePreserveAlphaIsVisible
		{
			get { return false; }
		}

		#endregion
	}
}
