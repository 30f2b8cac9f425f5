namespace Velmelia.Interop.Persona.Services
{
    /// <summary>
    /// What the item-name-with-categories dialog gives back: the category chosen and the name
    /// typed.
    /// </summary>
    public class CategoryAndItemName
    {
    }

    /// <summary>
    /// A category that the item-name-with-categories dialog offers.
    /// </summary>
    public class CategoryWithData
    {
    }

    /// <summary>
    /// The name that the item name dialog asks its validator about.
    /// </summary>
    public class ItemNameValidationArgs
    {
        public ItemNameValidationArgs(string newName)
        {
            NewName = newName;
        }

        public string NewName { get; }
    }

    /// <summary>
    /// An item that the replace item dialog offers to be replaced.
    /// </summary>
    public class ReplaceItem
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// The kinds of context menu shown over a selection. The engine gives the value.
    /// </summary>
    public enum ContextMenuType
    {
    }
}
