using System;

namespace Velmelia.Affinity.UI.Studio.Pages
{
    /// <summary>
    /// Which pages of a spread thumbnail a click or a selection covers: the first (left) page,
    /// the last (right) page, or both, which is the whole spread.
    /// </summary>
    [Flags]
    public enum HitZone
    {
        None = 0,
        FirstPage = 1,
        LastPage = 2,
        AllPages = FirstPage | LastPage
    }
}
