using System.Collections;
using System.Runtime.InteropServices;

using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public partial class ColourProfileValuesProvider : IPropertyValuesProvider
	{
        private ExportOptionsDataSource m_ds;
    	/// <summary>
    	/// The data source is kept for building the list; the list itself is built in CreateValues.
    	/// </summary>
    	public ColourProfileValuesProvider(ExportOptionsDataSource ds)
		{
            m_ds = ds;
        }

		/// <summary>
		/// Gets a value indicating whether this property has a set of values to pick from.
		/// </summary>
		public virtual bool HasValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return(true); }
		}

		/// <summary>
		/// Gets the available colour profile formats as a collection.
		/// </summary>
		public virtual ICollection Values
		{
			// Each read builds the profile list again.
			get { return(CreateValues()); }
		}
    }
}
