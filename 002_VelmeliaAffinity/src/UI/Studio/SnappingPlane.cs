/*
 * Lists three snapping planes, Front, Side and Top; Front has value zero and is the default.
 */
using System.Windows;

namespace Velmelia.Affinity.UI.Studio {
	public enum SnappingPlane
	{
		Front,
		Side,
		Top
	}
}
