/*
 * Holds an image reference string and a brush for a label-like item, raising a property-change
 * notification when either stored value changes.
 */
namespace Velmelia.Interop.Persona
{
	using System.Runtime.InteropServices;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Media.TextFormatting;

	public class ImageReflectedItem : ReflectedLabelBase
	{
		public virtual string Image
		{
			get
			{
				return this.m_image;
			}
			set
			{
				if (this.m_image != value)
				{
					this.m_image = value;
					this.OnPropertyChanged("Image");
				}
			}
		}

		public virtual Brush Brush
		{
			get
			{
				return this.m_brush;
			}
			set
			{
				if (this.m_brush != value)
				{
					this.m_brush = value;
					this.OnPropertyChanged("Brush");
				}
			}
		}

		/// <summary>
		/// Is fixed to true with no setter, so every instance reports itself as a label.
		/// </summary>
		public override bool IsLabel
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}
		private string m_image = null;
		private Brush m_brush = null;
	}
}
