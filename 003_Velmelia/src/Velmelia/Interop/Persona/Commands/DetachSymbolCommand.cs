/*
 * Command acting on the focused symbol, with a fixed icon key and a localized label.
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
  /// <summary>
  /// Detaches the focused symbol.
  /// </summary>
  public class DetachSymbolCommand : ViewCommand
  {
    public override bool CanExecute(object parameter)
    {
      return base.CanExecute(parameter);
    }

    public override string IconName
    {
      get { return "detach_symbol"; }
    }

    public override string Text
    {
      // The string service is keyed by the class name, so renaming the class changes which label
      // is found.
      get { return GetService<IStringService>().GetString(nameof(DetachSymbolCommand)); }
    }
  }
}
