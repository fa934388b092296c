/*
 * Contract for any type that supplies a display name for one instance.
 */
namespace EARfit5.Interfaces
{
	public interface IExposeInstanceName
	{
		string GetInstanceName();
	}
}
