/*
 * Offers static checks for whether a caption can be added or edited, forwarding both to
 * CaptionControllerModule, on a dialog data source whose disposal runs DestroyNative before the
 * base cleanup.
 */
using Velmelia.Interop.Persona;

namespace Velmelia.Interop.Persona.Data
{
    public class CaptionControllerDataSource : DialogDataSourceWithReflection
    {
        public CaptionControllerDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        public static bool CanAddCaption()
        {
            return Data.CaptionControllerModule.CanAddCaption(false);
        }

        public static bool CanEditCaption()
        {
            return Data.CaptionControllerModule.CanEditCaption();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The finally block makes sure base.Dispose(true) still runs if DestroyNative
                // throws.
                try
                {
                    this.DestroyNative();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // Finalizer path: only the base cleanup runs, because DestroyNative is reached
                // only on explicit disposal.
                base.Dispose(false);
            }
        }

        private void DestroyNative()
        {
        }
    }
}
