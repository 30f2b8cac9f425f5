// Stands in for the native engine: the half of the adjustment layers' panel data sources that
// reaches into the engine. The engine knows the channels of each colour space of the layer's
// raster, reads and infers lookup tables, runs the on-canvas tool of the HSL panel, and takes a
// levels change together with its alert. The engine is not here: no tool, file or raster is
// reached, and a levels change is handed on as a plain send.

namespace Velmelia.Interop.Persona.Data
{
    public partial class HslAdjustmentLayerPanelDataSource
    {
        protected void OnBeginTool(object parameter)
        {
        }
    }

    public partial class LUT3DAdjustmentLayerPanelDataSource
    {
        protected void OnLoadLut(object parameter)
        {
        }

        protected void OnInferLut(object parameter)
        {
        }
    }

    public partial class LevelsAdjustmentLayerPanelDataSource
    {
        protected void OnSelectedColourSpaceChanged()
        {
        }

        private void SendCommand(LevelChangedArgs args)
        {
            SendCommand();
        }
    }
}
