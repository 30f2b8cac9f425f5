/*
 * Adds a layout margin and two image strings, one for the selected and one for the deselected
 * state, to a boolean reflected item; the setters only store values and raise no change
 * notifications.
 */
using System.Windows;

namespace Velmelia.Interop.Persona
{
	public class BoolToggleButtonReflectedItem : BooleanReflectedItem
	{
		private Thickness m_margin;
		private string m_selectedImage;
		private string m_deselectedImage;

		public Thickness Margin
		{
			get { return m_margin; }
			set { m_margin = value; }
		}

		public string SelectedImage
		{
			get
			{
				return m_selectedImage;
			}
			set
			{
				m_selectedImage = value;
			}
		}

		public string DeselectedImage
		{
			get
			{
				return m_deselectedImage;
			}
			set
			{
				m_deselectedImage = value;
			}
		}
	}
}
