using System.Linq.Expressions;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Describes which part of a document gets printed: an area type plus an index inside that
    /// area.
    /// </summary>
    public class PrintScope
    {
        /// <summary>
        /// Fields are public and writable, so the helper properties reflect any later change to the
        /// area type.
        /// </summary>
        public string m_strName;
        
        public global::Velmelia.Interop.Persona.Data.PrintAreaType m_areaType;
        
        /// <summary>
        /// -1 in the default instance, which the whole-document scope uses as its index; other area
        /// types take the index passed to the constructor.
        /// </summary>
        public int m_nIndex;
        
        /// <summary>Initializes a new instance of the <see cref = "PrintScope"/> class. </summary>
        /// <param name="strName">The name.</param>
        /// <param name="areaType">The area type.</param>
        /// <param name="nIndex">The index.</param>
        public PrintScope(string strName, global::Velmelia.Interop.Persona.Data.PrintAreaType areaType, int nIndex)
        {
            m_strName = strName;
            m_areaType = areaType;
            m_nIndex = nIndex;
        }

        /// <summary>Initializes a new instance of the <see cref = "PrintScope"/> class. </summary>
        public PrintScope()
        {
            m_areaType = global::Velmelia.Interop.Persona.Data.PrintAreaType.Document;
            // The default scope is the whole document, with -1 as its index and a null name.
            m_nIndex = -1;
        }
        
        /// <summary>
        /// Gets the name of the document scope - i.e. "Entire Document"
        /// </summary>
        public string Name
        {
            get
            {
                // Null for a scope made with the parameterless constructor, since only the other
                // constructor sets the name.
                return m_strName;
            }

        }

        /// <summary>
        /// Gets a value indicating whether the print scope is the entire document
        /// </summary>
        public bool IsDocument
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_areaType == global::Velmelia.Interop.Persona.Data.PrintAreaType.Document;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [is document or spread].
        /// </summary>
        public bool IsDocumentOrSpread
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Document and CurrentSpread are grouped here, while OddPages, EvenPages and
                // Artboards return false.
                return m_areaType == global::Velmelia.Interop.Persona.Data.PrintAreaType.Document ||
                    m_areaType == global::Velmelia.Interop.Persona.Data.PrintAreaType.CurrentSpread;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this print scope is one or more pages
        /// </summary>
        public bool CanPages
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Document counts both here and in IsDocumentOrSpread, so the two flags are not
                // exclusive; CurrentSpread and Artboards return false here.
                return m_areaType == global::Velmelia.Interop.Persona.Data.PrintAreaType.Document ||
                    m_areaType == global::Velmelia.Interop.Persona.Data.PrintAreaType.OddPages ||
                    m_areaType == global::Velmelia.Interop.Persona.Data.PrintAreaType.EvenPages;
            }

        }

        /// <summary>
        /// Gets a value indicating whether this print scope is an artboard
        /// </summary>
        public bool IsArtboards
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_areaType == global::Velmelia.Interop.Persona.Data.PrintAreaType.Artboards;
            }
        }
    }
}
