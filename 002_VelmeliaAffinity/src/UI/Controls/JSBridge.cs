/*
 * Exposes a COM-visible object holding a Code string and forwarding OnEditorChange to its Parent
 * CodeView.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Affinity.UI.Controls
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class JSBridge
	{
		public CodeView Parent { get; set; }

		public string Code { get; set; }

		public void OnEditorChange()
		{
			Parent.OnEditorChange();
		}		
	}
}
