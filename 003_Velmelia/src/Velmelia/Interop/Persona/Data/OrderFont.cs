namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Orders the fonts of the package fonts page: 1 name, 2 package, 3 status, 4 install (fonts
	/// not to be installed come before those to be installed).
	/// </summary>
	public class OrderFont : PackageEntryOrder<PackageInfoFont>
	{
		public OrderFont(int sort)
			: base(sort, font => font.Name, font => font.Package, font => font.Status)
		{
		}

		protected override int CompareColumn(int column, PackageInfoFont x, PackageInfoFont y)
		{
			return column == 4 ? x.Install.CompareTo(y.Install) : 0;
		}
	}
}
