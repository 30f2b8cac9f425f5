/*
 * Dialog data source for editing cross-reference strings. Explicit disposal runs DestroyNative and
 * then the base disposal through a finally block, while finalization calls only the base.
 */
namespace Velmelia.Interop.Persona.Data
{
    public class CrossReferenceStringsEditorDataSource : DialogDataSourceWithReflection
    {
        public CrossReferenceStringsEditorDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
        {
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    // If DestroyNative throws, the finally block still runs the base disposal.
                    this.DestroyNative();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void DestroyNative()
        {
        }
    }
}
