/*
 * Checkable command acting on the focused symbol, with a fixed icon key and a localized label.
 */
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
  /// <summary>
  /// Enables/disables syncing of the focused symbol.
  /// </summary>
  public class SyncSymbolCommand : CheckedViewCommand
  {
    public override bool CanExecute(object parameter)
    {
      return base.CanExecute(parameter);
    }

    public override string IconName
    {
      get { return "sync_symbol"; }
    }

    public override string Text
    {
      // The string service is keyed by the class name, so renaming the class changes which label
      // is found.
      get { return GetService<IStringService>().GetString(nameof(SyncSymbolCommand)); }
    }
  }
}
