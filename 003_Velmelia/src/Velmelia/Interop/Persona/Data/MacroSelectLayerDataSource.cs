/*
 * Holds the state for selecting a layer by macro: a mode number, an optional node name, one offset
 * per mode, plus label strings and flags for each mode choice. Radio stores the mode as a plain
 * int. Mode and Offset both read that int: Mode narrows it to a known MacroSelectLayerMode value,
 * and Offset picks the offset that belongs to that mode. The boolean getters are marshalled as
 * one-byte values for the unmanaged side.
 */
using Velmelia.Interop.Persona;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    // This must match enum MacroSelectLayerMode
    public class MacroSelectLayerDataSource
    {   
        /// <summary>
        /// Shared by Radio, Mode and Offset, so changing it through Radio changes what the other
        /// two report.
        /// </summary>
        private int m_mode;
        private string m_nodeName;
        /// <summary>
        /// Each offset is reported only while m_mode holds its matching mode; the other offsets are
        /// kept but ignored.
        /// </summary>
        private int m_siblingOffset;
        private int m_childOffset;
        private int m_absoluteTopOffset;
        private int m_absoluteBottomOffset;
        /// <summary>
        /// Label text for each mode choice, exposed read-only through the matching *Radio
        /// properties.
        /// </summary>
        private string m_namedRadio;
        private string m_parentRadio;
        private string m_siblingRadio;
        private string m_childRadio;
        private string m_absoluteTopRadio;
        private string m_absoluteBottomRadio;
        /// <summary>
        /// Per-mode flags exposed read-only; nothing in this class ties them to m_mode.
        /// </summary>
        private bool m_bNamed;
        private bool m_bParent;
        private bool m_bSibling;
        private bool m_bChild;
        private bool m_bAbsoluteTop;
        private bool m_bAbsoluteBottom;
        private bool m_enableOK;

        /// <summary>
        /// Exposed read-only through ChildListType.
        /// </summary>
        private int m_childListType;

        /// <summary>
        /// Raw access to the mode with no range check, so any int can be stored here, including
        /// values that match no enum member.
        /// </summary>
        public virtual int Radio
        {
            get { return m_mode; }
            set { m_mode = value; }
        }

        /// <summary>
        /// Returns the stored value unchanged for each of the six listed modes, so a caller gets an
        /// in-range mode even if Radio holds something else.
        /// </summary>
        public int Mode
        {
            get
            {
                switch (m_mode)
                {
                    case (int)MacroSelectLayerMode.NodeNamed:
                        return (int)MacroSelectLayerMode.NodeNamed;

                    case (int)MacroSelectLayerMode.Parent:
                        return (int)MacroSelectLayerMode.Parent;

                    case (int)MacroSelectLayerMode.Child:
                        return (int)MacroSelectLayerMode.Child;

                    case (int)MacroSelectLayerMode.Sibling:
                        return (int)MacroSelectLayerMode.Sibling;

                    case (int)MacroSelectLayerMode.AbsoluteTop:
                        return (int)MacroSelectLayerMode.AbsoluteTop;

                    case (int)MacroSelectLayerMode.AbsoluteBottom:
                        return (int)MacroSelectLayerMode.AbsoluteBottom;

                    // A value outside the listed modes, such as one written through Radio that
                    // matches no case, is reported as NodeNamed rather than passed on.
                    default:
                        return (int)MacroSelectLayerMode.NodeNamed;
                }
            }
        }

        /// <summary>
        /// Chooses the offset by the same mode switch, so Mode and Offset always agree for the six
        /// listed values.
        /// </summary>
        public int Offset
        {
            get
            {
                switch (m_mode)
                {
                    // Named and parent selection have no offset, so both report 0 whatever the
                    // offset fields hold.
                    case (int)MacroSelectLayerMode.NodeNamed:
                    case (int)MacroSelectLayerMode.Parent:
                        return 0;

                    case (int)MacroSelectLayerMode.Child:
                        return m_childOffset;

                    case (int)MacroSelectLayerMode.Sibling:
                        return m_siblingOffset;

                    case (int)MacroSelectLayerMode.AbsoluteTop:
                        return m_absoluteTopOffset;

                    case (int)MacroSelectLayerMode.AbsoluteBottom:
                        return m_absoluteBottomOffset;

                    // An unknown mode gives 0, matching Mode's fallback to NodeNamed, which also
                    // reports 0.
                    default:
                        return 0;
                }
            }
        }

        public virtual int ChildListType
        {
            get { return m_childListType; }
        }

        public virtual string NodeName
        {
            get { return m_nodeName; }
            set { m_nodeName = value; }
        }

        public virtual string NamedRadio
        {
            get { return m_namedRadio; }
        }

        public virtual string ParentRadio
        {
            get { return m_parentRadio; }
        }
        
        public virtual string SiblingRadio
        {
            get { return m_siblingRadio; }
        }

        public virtual string ChildRadio
        {
            get { return m_childRadio; }
        }

        public virtual string AbsoluteTopRadio
        {
            get { return m_absoluteTopRadio; }
        }

        public virtual string AbsoluteBottomRadio
        {
            get { return m_absoluteBottomRadio; }
        }

        public virtual bool EnableOK
        {
            // U1 marshals the bool as a single byte instead of the default four-byte form.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_enableOK; }
        }

        public virtual bool Named
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bNamed; }
        }

        public virtual bool Parent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bParent; }
        }

        public virtual bool Sibling
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bSibling; }
        }

        public virtual bool Child
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bChild; }
        }

        public virtual bool AbsoluteTop
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bAbsoluteTop; }
        }

        public virtual bool AbsoluteBottom
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bAbsoluteBottom; }
        }
    }
}
