/*
 * Declares a handler signature that receives the sender and one string argument.
 */
using System.Windows;
using System.Windows.Threading;

namespace Velmelia.Affinity.UI.Controls
{
	public delegate void SearchComboSelect(object sender, string s);
}
