/*
 * Pairs a fill data source with a ContextType. The fill subtypes build one for each edit call they
 * pass on to the editor.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows;

namespace Velmelia.Affinity.UI.Controls
{
	public class FillEditorContext : IFillContext
	{
		#region Properties

		public IFillDataSource Fill
		{
			get;
			set;
		}

		public ContextType Context
		{
			get;
			set;
		}
		
		#endregion

		#region Constructors

		public FillEditorContext(IFillDataSource ds,ContextType type)
		{
			Fill = ds;
			Context = type;
		}

		#endregion
	}
}
