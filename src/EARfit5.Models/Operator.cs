/*
 * Profile of an operator, with contact, company and cloud login fields, plus a Guid Id and a
 * CompanyGuid index. Every string starts empty rather than null. FullName is computed on every
 * read through GetPersonsName and also drives CompareTo, while GetInstanceName builds a separate
 * "First Last" string.
 */
using System;

using EARfit5.Interfaces;

namespace EARfit5.Models
{
	public class Operator : BaseTypedModel<Guid>, IComparable<Operator>, IExposeInstanceName
	{
		public string LastName { get; set; }
		public string FirstName { get; set; }
		public long CountryID { get; set; }
		public string Company { get; set; }
		public long IndustryID { get; set; }
		public string Address { get; set; }
		public string City { get; set; }
		public string StateProvince { get; set; }
		public string PostalZIP { get; set; }
		public string Email { get; set; }
		public string Telephone { get; set; }
		public string Cellphone { get; set; }
		public string Fax { get; set; }
		public string CloudLogin { get; set; }
		public const int CompanyGuidIndex = 7;

		[IndexedBy(CompanyGuidIndex)]
		public Guid CompanyGuid { get; set; }

		public Operator()
		{
			Id = Guid.NewGuid();
			LastName = string.Empty;
			FirstName = string.Empty;
			CountryID = 0;
			Company = string.Empty;
			// IndustryID starts at -1, while CountryID starts at 0.
			IndustryID = -1;
			Address = string.Empty;
			City = string.Empty;
			StateProvince = string.Empty;
			PostalZIP = string.Empty;
			Email = string.Empty;
			Telephone = string.Empty;
			Cellphone = string.Empty;
			Fax = string.Empty;
			CloudLogin = string.Empty;
			AllowAddFromCloud = false;
		}

		public static readonly string FullNamePropertyName = "FullName";

		[Newtonsoft.Json.JsonIgnore]
		public string FullName
		{
			get
			{
				// Not cached: each read formats the current names again.
				return GetPersonsName(LastName, FirstName);
			}
		}

		public int CompareTo(Operator other)
		{
			// Ordinal and case-insensitive, so sort order does not depend on the current culture.
			return string.Compare(FullName, other.FullName, StringComparison.OrdinalIgnoreCase);
		}

		public string GetInstanceName()
		{
			// Always "First Last" joined by one space, whatever FullName's formatting does, so the
			// two can differ.
			return FirstName + " " + LastName;
		}
	}
}
