using System.Windows.Input;

namespace Velmelia.Affinity.UI;

/// <summary>
/// An object that wants to receive keyboard focus.
/// </summary>
public interface IKeyboardFocusClient
{
    /// <summary>
    /// Whether the keyboard focus client cares about the specified key.
    /// </summary>
    bool HandlesKey(Key key);
}
