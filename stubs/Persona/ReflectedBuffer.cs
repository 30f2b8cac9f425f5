// Stands in for the native engine's buffer of reflected items, which the engine fills with the
// properties that a data source reflects. The stand-in engine reflects no properties, so the
// buffer holds no items.
using Velmelia.Interop.Persona;

public partial struct ReflectedBuffer
{
	internal IReflectedItem[] GetItems()
	{
		return new IReflectedItem[0];
	}
}
