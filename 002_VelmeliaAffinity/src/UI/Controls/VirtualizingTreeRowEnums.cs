/*
 * Declares two enums for tree rows, one for position with five values and one for stretch with
 * two.
 */
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls;

public enum VirtualizingTreeRowPosition
{
    Left,
    Right,
    Border,
    Bottom,
    Stretch
}

public enum VirtualizingTreeRowStretch
{
    Auto,
    Fill
}
