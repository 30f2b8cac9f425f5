namespace Velmelia.Interop.Persona.Services.CloudServicesHelpers
{
	/// <summary>
	/// A team (brand) of the signed-in account, as the team switcher lists it.
	/// </summary>
	public class BrandSwitcherItem
	{
		public BrandSwitcherItem(string brandId, string name)
		{
			BrandId = brandId;
			Name = name;
		}

		public string BrandId { get; }

		public string Name { get; }

		/// <summary>
		/// Whether the team is the one the account works in now.
		/// </summary>
		public bool IsCurrent { get; set; }

		/// <summary>
		/// The team switcher's list shows the team's name.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
	}
}
