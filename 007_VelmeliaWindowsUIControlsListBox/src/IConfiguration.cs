using System.Windows;

namespace Velmelia.Windows.UI.Controls.ListBox
{
    /// <summary>
    /// This interface represents the abstraction of condiguration of
    /// estimation algirithm.
    /// </summary>
    public interface IConfiguration
    {
        /// <summary>
        /// Gets or sets the style for container.
        /// </summary>
        Style ContainerStyle { get; set; }

        /// <summary>
        /// Gets or sets the content template for the container.
        /// </summary>
        DataTemplate ContentTemplate { get; set; }

        /// <summary>
        /// Gets the size to be used for preparing a new item.
        /// </summary>
        Size PrepareSize { get; }

        /// <summary>
        /// Gets the cached size for the container.
        /// </summary>
        Size CachedSize { get; }

        /// <summary>
        /// Clones the instance of this configuration.
        /// </summary>
        /// <returns></returns>
        IConfiguration Clone();

        /// <summary>
        /// Prepares the container for the data.
        /// </summary>
        /// <param name="container"></param>
        /// <param name="item"></param>
        void PrepareContainerForItem(ListBoxItem container, object item);

        /// <summary>
        /// Updates the layout of the container.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        bool UpdateCachedSize(ListBoxItem container);

        /// <summary>
        /// Creates a new container.
        /// </summary>
        /// <returns></returns>
        ListBoxItem CreateContainer();
    }
}
