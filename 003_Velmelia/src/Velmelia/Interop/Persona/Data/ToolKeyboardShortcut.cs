/*
 * Holds a keyboard shortcut's text together with the function and tool type it belongs to, each as
 * a plain settable property.
 */
namespace Velmelia.Interop.Persona.Data
{
	public class ToolKeyboardShortcut
	{
		private string m_Text;
		private FunctionEnum m_FunctionEnum;
		private ToolType m_ToolType;

		/// <summary>
		/// Each setter stores the value as given, with no checks or change notification.
		/// </summary>
		public virtual string Text
		{
			get
			{
				return m_Text;
			}
			set
			{
				m_Text = value;
			}
		}

		public virtual FunctionEnum FunctionEnum
		{
			get
			{
				return m_FunctionEnum;
			}
			set
			{
				m_FunctionEnum = value;
			}
		}

		public virtual ToolType ToolType
		{
			get
			{
				return m_ToolType;
			}
			set
			{
				m_ToolType = value;
			}
		}
	}
}
