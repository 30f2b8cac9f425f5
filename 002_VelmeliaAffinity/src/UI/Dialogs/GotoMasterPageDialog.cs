using System.Windows.Controls;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Asks which of the document's masters to go to, from the list the data source gives.
    /// Accepting gives its index to the data source.
    /// </summary>
    public class GotoMasterPageDialog : LabelledRowsDialog
    {
        private readonly GotoMasterPageDataSource m_dataSource;
        private readonly ComboBox m_master;

        public GotoMasterPageDialog(GotoMasterPageDataSource dataSource) : base(StringTable.GotoMasterPage_TitleLabel)
        {
            m_dataSource = dataSource;
            m_master = AddListRow(StringTable.GotoMasterPage_Page, dataSource.MasterPages, dataSource.MasterIndex);
            AddButtons();
        }

        /// <summary>
        /// A master must be chosen; with none listed there is nowhere to go.
        /// </summary>
        protected override bool Validate()
        {
            return m_master.SelectedIndex >= 0;
        }

        protected override void OnAcceptButtonExecute(object param)
        {
            if (Validate())
            {
                m_dataSource.MasterIndex = m_master.SelectedIndex;
            }
            base.OnAcceptButtonExecute(param);
        }
    }
}
