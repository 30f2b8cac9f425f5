using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The data source of the macro page, made when the page is shown and disposed when it is
    /// hidden: the recorded steps of the macro and their properties.
    /// </summary>
    public partial class MacroPageDataSource : DataSource
    {
        public MacroPageDataSource()
        {
        }

        /// <summary>
        /// One property of a recorded step. A favourite property is offered, under its name, when
        /// the macro is played.
        /// </summary>
        public partial class MacroItemProperty : INotifyPropertyChanged
        {
            private readonly IReflectedItem m_property;
            private bool m_isFavourite;

            public event PropertyChangedEventHandler PropertyChanged;

            public MacroItemProperty(IReflectedItem property)
            {
                m_property = property;
            }

            /// <summary>
            /// The step's property; its Name is the name the macro offers it under.
            /// </summary>
            public IReflectedItem Property
            {
                get { return m_property; }
            }

            public bool IsFavourite
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get { return m_isFavourite; }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    if (m_isFavourite != value)
                    {
                        m_isFavourite = value;
                        OnIsFavouriteChanged();
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsFavourite"));
                    }
                }
            }
        }
    }
}
