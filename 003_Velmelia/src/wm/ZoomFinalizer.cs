using System;
using System.Windows;

namespace wm
{
  /// <summary>
  /// Delegate type to be called when a Zoom operation has finished.
  /// </summary>
  internal delegate void ZoomFinalizer();
}
