namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Orders the images of the package images page: 1 name, 2 package, 3 status.
	/// </summary>
	public class OrderImage : PackageEntryOrder<PackageInfoImage>
	{
		public OrderImage(int sort)
			: base(sort, image => image.Name, image => image.Package, image => image.Status)
		{
		}
	}
}
