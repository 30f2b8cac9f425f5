/*
 * Panel data for a vibrance adjustment layer. Changing either vibrance or saturation raises a
 * notification and then queues the adjustment command.
 */
using System.Security.Claims;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
	public class VibranceAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
	{
		/// <summary>
		/// Both start at zero, the default for an unassigned double field.
		/// </summary>
		double m_vibrance;
		double m_saturation;

		public VibranceAdjustmentLayerPanelDataSource()
		{
			// The title is copied from a temporary add command, which the using block disposes
			// right after.
			using (var cmd = new AddVibranceAdjustmentLayerCommand())
			{
				m_title = cmd.Text;
			}
		}
		public virtual double Vibrance
		{
			get => m_vibrance;
			set
			{
				if (m_vibrance != value)
				{
					m_vibrance = value;
					OnPropertyChanged("Vibrance");
				}
			}
		}

		public virtual double Saturation
		{
			get => m_saturation;
			set
			{
				if (m_saturation != value)
				{
					m_saturation = value;
					OnPropertyChanged("Saturation");
				}
			}
		}

		protected override void OnPropertyChanged(string propertyName)
		{
			// The base handler runs first. Only the two value properties then queue a command, and
			// other names pass through.
			base.OnPropertyChanged(propertyName);

			switch (propertyName)
			{
				case "Vibrance":
				case "Saturation":
					EnqueueCommand();
					break;
			}
		}

		protected override CommonPropertyCollections.AdjustmentIndex.Value GetAdjustmentType()
		{
			return CommonPropertyCollections.AdjustmentIndex.Value.Vibrance;
		}
	}
}
