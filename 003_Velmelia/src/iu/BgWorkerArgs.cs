/*
 * Holds a single settable font colour as a WPF Color.
 */
using System.Windows.Media;

namespace iu
{
  internal class BgWorkerArgs
  {
    public Color FontColour { get; set; }
  }
}
