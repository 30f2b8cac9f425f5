/*
 * Holds a raw pointer to native affine transform parameters so managed code can pass it around and
 * hand it back unchanged; it neither copies nor frees that memory.
 */
namespace Velmelia.Interop.Persona.Data
{
    public class AffineTransformWrapper
    {
        public unsafe AffineTransformWrapper(Raster.AffineTransform.Params* pTransform)
        {
            m_pTransform = pTransform;
        }

        // Get
        public unsafe Raster.AffineTransform.Params* GetTransform()
        {
            return m_pTransform;
        }

        // /////////////////////////////////////////////
        // Private Member Data
        // /////////////////////////////////////////////
        private unsafe Raster.AffineTransform.Params* m_pTransform;
    }
};
