using System;
using System.Windows.Threading;
namespace Velmelia.Interop.Persona.Data
{
public partial class ExposureAdjustmentLayerPanelDataSource: AdjustmentLayerPanelDataSource
{
            private float m_factor;
     /// <summary>
     /// Initializes a new instance of the <see cref="ExposureAdjustmentLayerPanelDataSource" /> class.
     /// </summary>
     public ExposureAdjustmentLayerPanelDataSource()
     {
         bool alreadyConstructed = false;
         try
         {
             // The title comes from the add-layer command's text, so the panel shows the same
             // wording as the command that creates the layer.
             using (Velmelia.Interop.Persona.Commands.AddExposureAdjustmentLayerCommand command = new Velmelia.Interop.Persona.Commands.AddExposureAdjustmentLayerCommand())
             {
                 m_title = command.Text;
             }
             // Keeps this object reachable until construction has finished.
             GC.KeepAlive(this);
             alreadyConstructed = true;
         }
         finally
         {
             // Only a constructor that threw reaches here with the flag unset, so cleanup runs
             // only on failure.
             if (!alreadyConstructed)
             {
                 // This is to prevent resource leakage if the constructor fails.
                 // (As the destructor won't be invoked when the constructor throws an exception.)
                 base.Dispose(true);
             }
         }
     }
     public virtual float Factor
    {
        get
        {
            return m_factor;
        }
        set
        {
            // float.Equals treats NaN as equal to NaN, so setting NaN twice raises no second
            // notification.
            if (!m_factor.Equals(value))
            {
                m_factor = value;
                OnFactorChanged();
                OnPropertyChanged("Factor");
            }
        }
    }
     protected void OnFactorChanged()
     {
         EnqueueCommand();
     }
  protected override
    Velmelia.Interop.Persona.CommonPropertyCollections.AdjustmentIndex.Value
    GetAdjustmentType() { return Velmelia.Interop.Persona.CommonPropertyCollections.AdjustmentIndex.Value.Exposure; }
  }
}
