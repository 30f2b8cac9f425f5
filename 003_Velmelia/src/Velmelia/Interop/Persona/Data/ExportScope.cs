/*
 * Describes which part of a document to export: a display name, an area type and an artboard
 * index. Each Is property tests only the area type, and IsDocumentOrSpread accepts both all
 * spreads and the current spread. The fields are public, so writes made after construction change
 * what these properties return.
 */
namespace Velmelia.Interop.Persona.Data {
	public class ExportScope {
		public string Name
		{
		get
			{
				return m_strName;
			}
		}
	
		public bool IsDocument
		{
		// The bool is marshalled as a single byte when passed to unmanaged code.
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
			{
				ExportAreaType areaType = m_areaType;
				return ExportAreaType.AllSpreads == areaType;
			}
		}
		
		public bool IsDocumentOrSpread
		{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
			{
				ExportAreaType areaType = m_areaType;
				return ExportAreaType.AllSpreads == areaType || ExportAreaType.CurrentSpread == areaType;
			}
		}
		
		public bool IsSelection
		{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
			{
				return ExportAreaType.Selection == m_areaType;
			}
		}
		
		public bool IsSelectionWithoutBackground
		{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
			{
				return ExportAreaType.SelectionWithoutBackground == m_areaType;
			}
		}
		
		public bool IsArtboards
		{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
			{
				return ExportAreaType.Artboards == m_areaType;
			}
		}
		

		public string					m_strName;
		public ExportAreaType			m_areaType;
		public int						m_nArtboardIndex;

		public ExportScope(string strName, ExportAreaType areaType, int nArtboardIndex)
		{
			m_strName = strName;
			m_areaType = areaType;
			m_nArtboardIndex = nArtboardIndex;
		}

		/// <summary>
		/// The default scope is the whole document with artboard index -1, and the name stays null.
		/// </summary>
		public ExportScope()
		{
			m_areaType = ExportAreaType.AllSpreads;
			m_nArtboardIndex = -1;
		}
	}
}
