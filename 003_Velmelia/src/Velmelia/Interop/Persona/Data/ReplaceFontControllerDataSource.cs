/*
 * Dialog data source that holds a settable font variations popup source and extends disposal with
 * a managed-resource step.
 */
namespace Velmelia.Interop.Persona.Data {
    public class ReplaceFontControllerDataSource : DialogDataSourceWithReflection {
        private FontVariationsPopupDataSource m_fontVariationsDataSource = null;
        public virtual FontVariationsPopupDataSource FontVariationsDataSource {
            get { return m_fontVariationsDataSource; }
            set { m_fontVariationsDataSource = value; }
        }

        private void ReleaseManagedResources() {
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // The finally block makes base disposal run even if releasing managed resources
                // throws; the finalizer path skips that release.
                try {
                    ReleaseManagedResources();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }

}
