/*
 * Holds a deform panel's master amount and linear-constraint count. Each is stored only when it
 * changes, and its own change hook is called before PropertyChanged is raised.
 */
namespace Velmelia.Interop.Persona.Data
{
    #region 


    #endregion

    public partial class DeformToolPanelDataSource : EffectToolPanelDataSource
    {
        public DeformToolPanelDataSource(bool live) : base(live) { }

        // Properties
        public virtual double Master
        {
            set
            {
                if (this.m_master != value)
                {
                    this.m_master = value;
                    this.OnMasterChanged();
                    this.OnPropertyChanged("Master");
                }
            }
            get
            {
                return this.m_master;
            }
        }
        /// <summary>
        /// Any int is stored without a range check. Because 0 is the field default, assigning 0 to
        /// a new instance raises no notification.
        /// </summary>
        public virtual int LinearConstraints
        {
            set
            {
                if (this.m_linearConstraints != value)
                {
                    this.m_linearConstraints = value;
                    this.OnLinearConstraintsChanged();
                    this.OnPropertyChanged("LinearConstraints");
                }
            }
            get
            {
                return this.m_linearConstraints;
            }
        }

        // Private Data Members
        private double m_master;
        private int m_linearConstraints;
    }
}
