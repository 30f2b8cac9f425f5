using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// One page of the package document dialog (summary, fonts, images) over the dialog's data
	/// source.
	/// </summary>
	public abstract class PackageDocumentPage : INotifyPropertyChanged
	{
		protected PackageDocumentDataSource m_dataSource;

		public event PropertyChangedEventHandler PropertyChanged;

		protected PackageDocumentPage()
		{
		}

		protected PackageDocumentPage(PackageDocumentDataSource dataSource)
		{
			m_dataSource = dataSource;
		}

		/// <summary>
		/// Called when the document's font list changes; a page without fonts ignores it.
		/// </summary>
		public virtual void OnFontListChanged()
		{
		}

		/// <summary>
		/// Sorts the page's list on the named column; a page without a list ignores it.
		/// </summary>
		public virtual void Sort(string column)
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
