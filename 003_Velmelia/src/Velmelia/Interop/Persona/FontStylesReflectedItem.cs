/*
 * Adds disposal to the font style list item. Both the managed and the finalizer path run the same
 * cleanup, which detaches this item from font cache change notifications, and then always hand off
 * to the base class disposal.
 */
namespace Velmelia.Interop.Persona
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using Velmelia.Interop.Persona.Services;

    /// <summary>
    /// A <see cref="EnumReflectedItem"/> for font style lists.
    /// </summary>
    /// <seealso cref="Velmelia.Interop.Persona.Support.EnumReflectedItem" />
    public partial class FontStylesReflectedItem : EnumReflectedItem
    {
        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block ensures base disposal still runs even if the cleanup throws.
                try
                {
                    this.DisposeCore();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    this.DisposeCore();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        private void DisposeCore()
        {
            // If there is no current application or no registered notification service, the result
            // is null and nothing is detached.
            var notificationService = Application.Current?.GetService<INotificationService>();
            if (notificationService != null)
            {
                notificationService.FontCacheChanged -= this.NotificationService_OnFontCacheChanged;
            }
        }
    }
}
