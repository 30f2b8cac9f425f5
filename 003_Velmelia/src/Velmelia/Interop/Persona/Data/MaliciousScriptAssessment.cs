/*
 * Holds the outcome of one check on a script: whether the check ran, whether the script was judged
 * malicious, a description and an error message. Each value is a plain field behind a get/set
 * property, with no checks or side effects.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public class MaliciousScriptAssessment
    {
        private bool  m_success;
        private bool  m_isMalicious;
        private string m_description;
        private string m_errorMessage;

        /// <summary>
        /// Success and IsMalicious carry U1 on the getter return and the setter parameter, so
        /// wherever they are marshalled they cross as one-byte booleans rather than four-byte ones.
        /// </summary>
        public bool  Success
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_success;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_success = value;
            }
        }

        public bool  IsMalicious
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isMalicious;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_isMalicious = value;
            }
        }

        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                m_description = value;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return m_errorMessage;
            }
            set
            {
                m_errorMessage = value;
            }
        }
    }
}
