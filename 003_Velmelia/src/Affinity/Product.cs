/*
 * Three public products that take the values 0 to 2; Photo is the default.
 */
namespace Affinity
{
	public enum Product
	{
		Photo,
		Designer,
		Publisher,
	}
}
