using System.Collections.Generic;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// One brush gallery manager for each kind of brush, made when first asked for, so that every
    /// part of the program edits the same galleries.
    /// </summary>
    public class BrushGalleryService : IBrushGalleryService
    {
        private readonly Dictionary<BrushType, IBrushGalleryManager> m_managers = new Dictionary<BrushType, IBrushGalleryManager>();

        public IBrushGalleryManager GetManager(BrushType type)
        {
            if (!m_managers.TryGetValue(type, out IBrushGalleryManager manager))
            {
                manager = new BrushGalleryManager(type);
                m_managers.Add(type, manager);
            }
            return manager;
        }
    }
}
