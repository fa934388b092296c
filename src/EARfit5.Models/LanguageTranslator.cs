namespace EARfit5.Models
{
	public class LanguageTranslator : IAmLanguageTranslator
	{
		// the default language has no table to look the text up in
		public string GetValue(string text)
		{
			return text;
		}

		public string GetPersonsName(string lastName, string firstName, bool useComma = false)
		{
			// A blank last name gives the first name alone, or "" when that is null, so no stray
			// comma or space appears.
			if (string.IsNullOrWhiteSpace(lastName))
			{
				return firstName ?? string.Empty;
			}

			if (string.IsNullOrWhiteSpace(firstName))
			{
				return lastName;
			}

			// ("Silva", "Ana") gives "Silva, Ana" with a comma and "Ana Silva" without.
			return useComma ? $"{lastName}, {firstName}" : $"{firstName} {lastName}";
		}
	}
}
