using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Dialogs.Export
{
	/// <summary>
	/// Lists the file paths problems: duplicate paths and relative path issues
	/// </summary>
	public partial class ExportListConflictsDialog : AffinityDialog
	{
		List<FileRec> m_recs;

		/// <summary>
		/// Gets the recs
		/// </summary>
		public List<RecExtra> ConflictList { get; private set; }

		/// <summary>
		/// Bound to the 'Export New Items Only' button. Enabled only if there are new items in the export list
		/// </summary>
		public DelegateCommand ExportNewItemsOnlyCommand { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="recs">The file path recs</param>
		public ExportListConflictsDialog(List<FileRec> recs)
		{
			m_recs = recs;

			ExportNewItemsOnlyCommand = new DelegateCommand(OnExportNewItemsOnly, CanExportNewItemsOnly);

            // Built in group order rather than rec order: fixable, then read-only, then
            // duplicates, then must-be-relative. Each entry keeps its original index in m_recs.
            ConflictList = new List<RecExtra>();

            // Can make relative
            for (int i = 0; i < m_recs.Count; i++)
            {
                // Fixable recs with neither flag set; a read-only duplicate goes only to the
                // duplicates group.
                if (m_recs[i].m_ePathResult == PathResult.e_Fixable && !m_recs[i].m_bReadOnly && !m_recs[i].m_bDuplicatePath)
                {
                    ConflictList.Add(new RecExtra(m_recs[i], i));
                } 
            }

			// Read-only
			for (int i = 0; i < m_recs.Count; i++)
			{
				if (m_recs[i].m_ePathResult == PathResult.e_Fixable && m_recs[i].m_bReadOnly && !m_recs[i].m_bDuplicatePath)
				{
					ConflictList.Add(new RecExtra(m_recs[i], i));
				}
			}

			// Duplicates
			for (int i = 0; i < m_recs.Count; i++)
			{
				if (m_recs[i].m_ePathResult == PathResult.e_Fixable && m_recs[i].m_bDuplicatePath)
				{
					ConflictList.Add(new RecExtra(m_recs[i], i));
				}
			}

			// Must make relative
			for (int i = 0; i < m_recs.Count; i++)
			{
				// Listed whatever their flags, so each such rec appears once at the end.
				if (m_recs[i].m_ePathResult == PathResult.e_MustBeRealative)
				{
					ConflictList.Add(new RecExtra(m_recs[i], i));
				}
			}

			// The list and the command are bound by the markup, so they are made first.
			InitializeComponent();
		}

		/// <summary>
		/// Overwrites every user tick: only recs with no path result are exported, and all others
		/// are turned off.
		/// </summary>
		void OnExportNewItemsOnly(object e)
		{
			foreach (var rec in m_recs)
				rec.m_bExport = (rec.m_ePathResult == PathResult.e_Nothing);

			this.Close(true);
		}

		/// <summary>
		/// Enables the button when at least one rec has no path result; with an empty list it stays
		/// disabled.
		/// </summary>
		bool CanExportNewItemsOnly(object o)
		{
			bool can = false;
			foreach (var rec in m_recs)
			{
				if (rec.m_ePathResult == PathResult.e_Nothing)
				{
					can = true;
					break;
				}
			}

			return can;
		}
	}
}
