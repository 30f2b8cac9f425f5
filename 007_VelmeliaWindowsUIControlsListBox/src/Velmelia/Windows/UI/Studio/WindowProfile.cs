namespace Velmelia.Windows.UI.Studio
{
    /// <summary>
    /// The whole layout of a studio: the main site with its dock roots, and a float site for
    /// each floating window. A workspace keeps one as its current layout and others as presets.
    /// </summary>
    public class WindowProfile : StudioGroup
    {
        /// <summary>The name the profile is saved and listed under.</summary>
        public string Name { get; set; }

        /// <summary>The site of the main window, or null when the profile has none yet.</summary>
        public StudioMainSite MainSite
        {
            get
            {
                foreach (StudioObject child in Children)
                {
                    if (child is StudioMainSite mainSite)
                    {
                        return mainSite;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Floats the object in a window of its own: it goes into a new float site of this profile.
        /// </summary>
        public StudioFloatSite AddAsFloat(StudioObject ob)
        {
            StudioFloatSite site = new StudioFloatSite
            {
                FloatingSize = ob.FloatingSize,
                FloatingLeft = ob.FloatingLeft,
                FloatingTop = ob.FloatingTop,
                Display = ob.Display
            };
            site.Add(ob);
            Add(site);
            return site;
        }
    }
}
