/*
 * Lists the product filter kinds: none, integral or cartridge.
 */
namespace EARfit5.Models
{
	public enum FactoryProductFilterTypes
	{
		None		= 0,
		Integral	= 1,
		Cartridge	= 2
	}
}
