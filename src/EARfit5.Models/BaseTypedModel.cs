namespace EARfit5.Models
{
	public class BaseTypedModel<TId>
	{
		// the program using the library may hand in its own translator
		public static IAmLanguageTranslator Translator { get; set; } = new LanguageTranslator();

		public TId Id { get; set; }
		public bool Reconciled { get; set; }
		public bool AllowAddFromCloud { get; set; }

		/// <summary>
		/// Every name built by any model goes through the shared Translator, so replacing it
		/// changes them all.
		/// </summary>
		public static string GetPersonsName(string lastName, string firstName, bool useComma = false)
		{
			return Translator.GetPersonsName(lastName, firstName, useComma);
		}
	}
}
