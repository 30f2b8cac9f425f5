using System;
using System.Reflection;
using System.Runtime.InteropServices;

using Velmelia.Interop.Persona.Services;


namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Defines a contextbar items container.
    /// </summary>
    public abstract class ContextBarItems
    {
        /// <summary>
        /// Gets the preferred toolbar type for this set of contextbar items.
        /// </summary>
        /// <returns>The preferred ToolType</returns>
        abstract public ToolType GetPreferredToolType();

        /// <summary>
        /// Creates the managed item for one of the engine's toolbar items. A set that makes none of
        /// its own gives null, and the engine's item stands as it is.
        /// </summary>
        internal virtual ContextBarItem CreateItem(Affinity.ContextToolbarItem toolbarItem)
        {
            return null;
        }

        /// <summary>
        /// Initialises the ContextBarItems object with an IServiceProvider.
        /// </summary>
        /// <param name="serviceProvider">The serviceProvider to provide services for this object.</param>
        public virtual void Initialise(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
        {
        }

        /// <summary>
        /// Determines whether the item container is valid for the supplied IDocumentView.
        /// </summary>
        /// <param name="view">The active IDocumentView.</param>
        /// <returns>TRUE if the container is valid for the view, FALSE otherwise.</returns>
        /// <remarks>The default behaviour supplied for a ContextBarItems object is to validate if it handles the ToolType of the view.(See GetPreferredToolType)</remarks>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsValidForView(IDocumentView view)
        {
            // A null view is never valid. Otherwise the tool type alone decides.
            return view != null && view.ToolType == GetPreferredToolType();
        }

        /// <summary>
        /// Registers all classes within an assembly that derive from ContextBarItems
        /// </summary>
        /// <param name="assembly">The assembly to scan for ContextBarItems objects and register them.</param>
        public static void RegisterAssembly(Assembly assembly)
        {
            // This call is outside the try. If any type in the assembly fails to load, the
            // exception ends the whole scan.
            System.Type[] allTypes = assembly.GetTypes();

            foreach (System.Type type in allTypes)
            {
                // IsSubclassOf leaves out ContextBarItems itself but includes indirect subclasses.
                // Abstract ones are skipped because they cannot be created.
                if (type.IsSubclassOf(typeof(ContextBarItems)) && !type.IsAbstract)
                {
                    try
                    {
                        // Needs a public parameterless constructor. If that constructor is
                        // missing, or the constructor or the registration throws, this type is
                        // skipped and the scan moves on.
                        ContextBarItems item = (ContextBarItems) Activator.CreateInstance(type);
                        ContextBarManager.Instance.RegisterItemsContainer(item);                        
                    }
                    catch (Exception) 
                    { 
                        // Don't handle any content creation errors.
                    }
                }
            }
        }

        /// <summary>
        /// Gives the items to show for the view; a set that adds none of its own gives back the
        /// collection it was handed.
        /// </summary>
        internal virtual unsafe NativeLayouts.ItemCollection* GetItemsForView(NativeLayouts.ItemCollection* p0, IDocumentView view)
        {
            return p0;
        }
    }
}
