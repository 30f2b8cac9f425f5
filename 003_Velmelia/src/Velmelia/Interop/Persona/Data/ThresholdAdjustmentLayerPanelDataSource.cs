/*
 * Panel data for a threshold adjustment layer. Its single Threshold value starts at 0.5 and queues
 * the adjustment command each time it changes.
 */
using System.Security.Claims;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
	public class ThresholdAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
	{
		private float m_threshold;

		public ThresholdAdjustmentLayerPanelDataSource()
		{
			m_threshold = 0.5f;

			// A short-lived add command supplies the panel title and is disposed once its text is
			// copied.
			using (var cmd = new AddThresholdAdjustmentLayerCommand())
			{
				m_title = cmd.Text;
			}
		}

		public virtual float Threshold
		{
			get { return m_threshold; }
			set
			{
				// The comparison is an exact float equality, so writing the same value again
				// raises no notification and queues nothing.
				if (m_threshold != value)
				{
					m_threshold = value;
					OnPropertyChanged("Threshold");
				}
			}
		}

		protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);

			switch (propertyName)
			{
				case "Threshold":
					EnqueueCommand();
					break;
			}
		}

		protected override CommonPropertyCollections.AdjustmentIndex.Value GetAdjustmentType()
		{
			return CommonPropertyCollections.AdjustmentIndex.Value.Threshold;
		}
	}
}
