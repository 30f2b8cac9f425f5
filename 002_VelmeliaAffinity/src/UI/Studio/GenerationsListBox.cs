/*
 * Lays out GeneratedImage items, each in a fresh ContentControl. Each image's Initialise and
 * Uninitialise are tied to the moment its container is prepared and cleared.
 */
using Velmelia.Interop.Persona.Data.WelvilorAI;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// An ItemsControl that conveniently configures its items as ContentControls, in order to minimize 
    /// virtualization issues with DataTemplate/ContentPresenter re-using GeneratedImages
    /// </summary>
    public class GenerationsListBox : ItemsControl
    {
        public GenerationsListBox()
        {
        }

        /// <summary>
        /// Returns a new ContentControl as the container for every item.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ContentControl();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);

            // Every item must be a GeneratedImage, or the cast throws InvalidCastException.
            var generatedImage = (GeneratedImage)item;

            generatedImage.Initialise();
        }

        protected override void ClearContainerForItemOverride(DependencyObject element, object item)
        {
            base.ClearContainerForItemOverride(element, item);

            var generatedImage = (GeneratedImage)item;

            // Paired with Initialise above, so an image is set up only while a container is
            // holding it.
            generatedImage.Uninitialise();
        }
    }
}
