/*
 * Looks up translated text and formats a person's name.
 */
namespace EARfit5.Models
{
	public interface IAmLanguageTranslator
	{
		string GetValue(string text);
		string GetPersonsName(string lastName, string firstName, bool useComma = false);
	}
}
