/// <summary>
/// Node selection command that is always executable and notifies a Description change whenever its
/// text changes.
/// </summary>
public class QRCodePayloadCommand : Velmelia.Interop.Persona.Commands.NodeSelectionCommand
{
	public QRCodePayloadCommand()
	{
	}

	protected override void OnTextChanged()
	{
		base.OnTextChanged();

		OnPropertyChanged("Description");
	}

	public override bool CanExecute(object parameter)
	{
		// Each CanExecute query reruns the text-change path, raising the Description notification
		// again.
		OnTextChanged();
		return true;
	}
}
