using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Commands
{
	/// <summary>
	/// Base command for adding a mask layer of the given type.
	/// </summary>
	public class AddMaskLayerCommand : ViewCommand
	{
		// Mask layer type to add when this command is executed
		private MaskLayerType m_type;

		/// <summary>
		/// Protected constructor for mask layer add command types.
		/// </summary>
		/// <param name="type">Type of mask layer to add when the command is executed</param>
		protected AddMaskLayerCommand(MaskLayerType type)
		{
			// Fixed at construction; each subclass passes one type, so one instance always adds
			// the same kind of mask.
			m_type = type;
		}

		/// <summary>
		/// Whether the command can be executed.
		/// </summary>
		/// <param name="parameter">X parameter</param>
		/// <returns>Whether the command can be executed</returns>
		public override bool CanExecute(object parameter)
		{
			// Adds no condition of its own; availability depends only on an active view being
			// present.
			return base.CanExecute(parameter);
		}

		/// <summary>
		/// Execute the command, adding a mask layer of the command's type.
		/// </summary>
		/// <param name="parameter">X parameter</param>
		public override void Execute(object parameter)
		{
			MaskLayerType currentMaskType = m_type;

			// GetCurrentView is read again here rather than cached, because the view may have
			// changed since CanExecute was evaluated.
			MaskLayerPanelDataSource.AddMaskLayerForType(GetCurrentView(), currentMaskType, true);
		}
	}

	/// <summary>
	/// Parameterless subclasses let each mask type be created directly as its own command.
	/// </summary>
	public class AddBandpassMaskLayerCommand : AddMaskLayerCommand
	{
		public AddBandpassMaskLayerCommand() : base(MaskLayerType.Bandpass)
		{
		}
	}

	public class AddHueRangeMaskLayerCommand : AddMaskLayerCommand
	{
		public AddHueRangeMaskLayerCommand() : base(MaskLayerType.HueRange)
		{
		}
	}

	public class AddIntensityRangeMaskLayerCommand : AddMaskLayerCommand
	{
		public AddIntensityRangeMaskLayerCommand() : base(MaskLayerType.IntensityRange)
		{
		}
	}
}
