/*
 * Panel data for a soft-proof adjustment layer, holding the selected intent and profile values
 * plus black-point and gamut flags. Each setter stores a changed value and raises a notification.
 * The overridden handler passes that notification to the base first, then enqueues the adjustment
 * command for these four properties unless an internal change is in progress. Assigning an equal
 * value does nothing.
 */
using System.Collections.Generic;
using System.Security.Claims;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
	public class SoftProofAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
	{
		// Choices for soft proof
		private List<string> m_intents;
		private List<string> m_profiles;

		private int m_selectedIntent;
		private int m_selectedProfile;

		private bool m_blackPointCompensation;
		private bool m_gamutCheck;

		// prevent circular calls
		private bool m_internalChange;

		public virtual List<string> Intents
		{
			get { return m_intents; }
		}

		public virtual List<string> Profiles
		{
			get { return m_profiles; }
		}

		public virtual int SelectedIntent
		{
			get { return m_selectedIntent; }
			set
			{
				if (m_selectedIntent != value)
				{
					m_selectedIntent = value;
					OnPropertyChanged("SelectedIntent");
				}
			}
		}

		public virtual int SelectedProfile
		{
			get { return m_selectedProfile; }
			set
			{
				if (m_selectedProfile != value)
				{
					m_selectedProfile = value;
					OnPropertyChanged("SelectedProfile");
				}
			}
		}

		public virtual bool BlackPointCompensation
		{
			get { return m_blackPointCompensation; }
			set
			{
				if (m_blackPointCompensation != value)
				{
					m_blackPointCompensation = value;
					OnPropertyChanged("BlackPointCompensation");
				}
			}
		}

		public virtual bool GamutCheck
		{
			get { return m_gamutCheck; }
			set
			{
				if (m_gamutCheck != value)
				{
					m_gamutCheck = value;
					OnPropertyChanged("GamutCheck");
				}
			}
		}

		protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);

			switch (propertyName)
			{
				case "SelectedIntent":
				case "SelectedProfile":						
				case "BlackPointCompensation":
				case "GamutCheck":
					// While m_internalChange is set, the base handler has still run for the
					// change, but no command is queued.
					if (!m_internalChange)
					{
						EnqueueCommand();
					}

					break;
			}
		}

		/// <summary>
		/// Identifies this panel's layer as soft proof to the base class.
		/// </summary>
		protected override CommonPropertyCollections.AdjustmentIndex.Value GetAdjustmentType()
		{
			return CommonPropertyCollections.AdjustmentIndex.Value.SoftProof;
		}
	}
}
