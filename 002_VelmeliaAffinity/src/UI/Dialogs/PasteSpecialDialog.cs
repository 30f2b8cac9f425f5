using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Win32;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Asks which of the formats on the clipboard is pasted, each by its registered name (the
    /// standard formats, which have none, by their own). Accepting gives it to the data source.
    /// </summary>
    public class PasteSpecialDialog : LabelledRowsDialog
    {
        private readonly PasteSpecialDataSource m_dataSource;
        private readonly List<int> m_formats;
        private readonly ComboBox m_format;

        public PasteSpecialDialog(PasteSpecialDataSource dataSource) : base(StringTable.PasteSpecialDialog_TitleLabel)
        {
            m_dataSource = dataSource;
            Clipboard clipboard = Clipboard.Instance;
            m_formats = clipboard.GetFormats();
            List<string> names = m_formats.Select(format => clipboard.GetFormatName(format) ?? ((ClipboardFormat)format).ToString()).ToList();
            m_format = AddListRow(StringTable.PasteAs, names, m_formats.IndexOf(dataSource.ClipFormat));
            AddButtons();
        }

        protected override bool Validate()
        {
            return m_format.SelectedIndex >= 0;
        }

        protected override void OnAcceptButtonExecute(object param)
        {
            if (Validate())
            {
                m_dataSource.ClipFormat = m_formats[m_format.SelectedIndex];
            }
            base.OnAcceptButtonExecute(param);
        }
    }
}
