using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Velmelia.Interop.Persona
{
    /// <summary>
    /// An item that the engine's reflection describes to the ui (a field, label, button, group, ...),
    /// known by its uid within its layout.
    /// </summary>
    public interface IReflectedItem : INotifyPropertyChanged, IDisposable
    {
        string Name { get; set; }

        uint Uid { get; set; }

        uint LayoutId { get; set; }

        object Tag { get; set; }

        /// <summary>
        /// The uids of the items that belong with this one.
        /// </summary>
        List<int> AssociatedIds { get; set; }

        /// <summary>
        /// True when the item is only a label.
        /// </summary>
        bool IsLabel { get; }

        /// <summary>
        /// The item that holds this one, or null.
        /// </summary>
        IReflectedItem ParentItem { get; set; }
    }
}
