namespace Velmelia.Interop.Persona.Data;

/// <summary>
/// One image of a brand kit, as the brand kits page lists it. Id names the image in the kit; an
/// image with an empty Id is not in a kit and is not dragged.
/// </summary>
public class BrandKitImageItem : DisposableObject
{
	private readonly string m_id;

	public BrandKitImageItem(string id)
	{
		m_id = id;
	}

	public string Id => m_id;
}
