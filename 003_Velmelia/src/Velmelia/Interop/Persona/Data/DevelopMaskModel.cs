using System;
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Base of the mask models of the develop persona: each kind of mask reacts to the parameters,
	/// a reset and the update of the native mask; the base does nothing for any of them.
	/// </summary>
	public abstract partial class DevelopMaskModel : INotifyPropertyChanged
	{
		private bool m_isPreview;

		public event PropertyChangedEventHandler PropertyChanged;

		protected DevelopMaskModel()
		{
		}

		/// <summary>
		/// True while an edit is under way, so that the parameters sent meanwhile are only previewed.
		/// </summary>
		public bool IsPreview
		{
			get { return m_isPreview; }
			set
			{
				if (m_isPreview != value) {
					m_isPreview = value;
					OnPropertyChanged("IsPreview");
				}
			}
		}

		public virtual void OnParamsChanged()
		{
		}

		public virtual void OnReset(Object parameter)
		{
		}

		public unsafe virtual void OnUpdate(NativeMaskHandle* mask)
		{
		}

		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
