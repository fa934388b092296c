/*
 * Person record with a Guid Id, name, employee number, exposure value and company link. Setting
 * LastName, FirstName or Number wipes four cached display strings; each one is rebuilt on its next
 * read through the static GetFullName, which formats the name through Translator and can add the
 * number. FullName drives ToString, GetInstanceName and CompareTo. The two nested comparers sort
 * lists by last or first name with the other name as the tie-breaker.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using EARfit5.Interfaces;

namespace EARfit5.Models
{
	public class Employee : BaseTypedModel<Guid>, IComparable<Employee>, IExposeInstanceName
	{
		public const string FullNamePropertyName = "FullName";
		public const string NumberPropertyName = "Number";
		public const string FirstNamePropertyName = "FirstName";
		public const string LastNamePropertyName = "LastName";

		public static readonly double DefaultExposure;

		/// <summary>
		/// Cached outputs of GetFullName; null means stale, and ClearFullNames resets all four
		/// together.
		/// </summary>
		private string _fullName;
		private string _fullNameNoID;
		private string _fullNameWithComma;
		private string _fullNameNoIDWithComma;
		private double _exposure;
		private string _lastName;
		private string _firstName;
		private string _number;

		public Employee()
		{
			// Each new employee gets a fresh Guid, so two default-constructed instances never
			// share an Id.
			Id = Guid.NewGuid();
			LastName = string.Empty;
			FirstName = string.Empty;
			Exposure = 0;
			ExposureDataNotValid = false;
			Number = string.Empty;
			NumberBeforeEditing = string.Empty;
			Section = string.Empty;
			Function = string.Empty;
			AllowAddFromCloud = false;
		}

		public string LastName
		{
			get
			{
				return _lastName;
			}
			set
			{
				_lastName = value;
				// The cached names embed this value, so they must be dropped or they would keep
				// showing the old name.
				ClearFullNames();
			}
		}

		public string FirstName
		{
			get
			{
				return _firstName;
			}
			set
			{
				_firstName = value;
				ClearFullNames();
			}
		}

		public double Exposure
		{
			get
			{
				return _exposure;
			}
			set
			{
				// Whole numbers are stored unchanged. Anything else goes through Math.Round to one
				// decimal with its default banker's rounding, so 85.46 becomes 85.5 and 85.25
				// becomes 85.2.
				if (value % 1 == 0)
				{
					_exposure = value;
				}
				else
				{
					_exposure = System.Math.Round(value, 1);
				}
			}
		}
		[Newtonsoft.Json.JsonIgnore]
		public bool ExposureDataNotValid { get; set; }

		public string Number
		{
			get
			{
				return _number;
			}
			set
			{
				_number = value;
				ClearFullNames();
			}
		}
		[Newtonsoft.Json.JsonIgnore]
		public string NumberBeforeEditing { get; set; }

		public string Section { get; set; }
		public string Function { get; set; }

		[Newtonsoft.Json.JsonIgnore]
		public string FullName
		{
			get
			{
				// Lazy cache: the first read builds the string and later reads reuse it until a
				// name or number setter clears it.
				return _fullName ?? (_fullName = GetFullName(FirstName, LastName, Number, true, false));
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public string FullNameNoID
		{
			get
			{
				return _fullNameNoID ?? (_fullNameNoID = GetFullName(FirstName, LastName, Number, false, false));
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public string FullNameWithComma
		{
			get
			{
				return _fullNameWithComma ?? (_fullNameWithComma = GetFullName(FirstName, LastName, Number, true, true));
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public string FullNameNoIDWithComma
		{
			get
			{
				return _fullNameNoIDWithComma ?? (_fullNameNoIDWithComma = GetFullName(FirstName, LastName, Number, false, true));
			}
		}
		public const int CompanyGuidIndex = 7;

		[IndexedBy(CompanyGuidIndex)]
		public Guid CompanyGuid { get; set; }

		public override string ToString()
		{
			return FullName;
		}

		public int CompareTo(Employee other)
		{
			// The comparison ignores case and uses FullName, so the number suffix only breaks ties
			// between identical names.
			return string.Compare(FullName, other.FullName, true);
		}

		public string GetInstanceName()
		{
			return FullName;
		}

		private void ClearFullNames()
		{
			_fullName = null;
			_fullNameNoID = null;
			_fullNameWithComma = null;
			_fullNameNoIDWithComma = null;
		}

		public static string GetFullName(string firstName, string lastName, string number, bool addID, bool useComma)
		{
			// The number is added only when addID is true and number is non-blank. For example,
			// number "42" yields the translated name followed by " (42)", while null, "" or "  "
			// yield the bare name.
			if ((number != null) && !string.IsNullOrWhiteSpace(number) && addID)
			{
				return $"{Translator.GetPersonsName(lastName, firstName, useComma)} ({number})";
			}

			return Translator.GetPersonsName(lastName, firstName, useComma);
		}

		// employee list sorters
		public class EmployeeLastNameSorter : IComparer<Employee>
		{
			public int Compare(Employee x, Employee y)
			{
				// Ordinal and case-insensitive, so "smith" and "SMITH" tie and the first name
				// decides the order.
				int lastNameCompare = string.Compare(x.LastName, y.LastName, StringComparison.OrdinalIgnoreCase);

				if (lastNameCompare == 0)
				{
					lastNameCompare = string.Compare(x.FirstName, y.FirstName, StringComparison.OrdinalIgnoreCase);
				}

				return lastNameCompare;
			}
		}
		public class EmployeeFirstNameSorter : IComparer<Employee>
		{
			public int Compare(Employee x, Employee y)
			{
				int firstNameCompare = string.Compare(x.FirstName, y.FirstName, StringComparison.OrdinalIgnoreCase);

				if (firstNameCompare == 0)
				{
					firstNameCompare = string.Compare(x.LastName, y.LastName, StringComparison.OrdinalIgnoreCase);
				}

				return firstNameCompare;
			}
		}
	}
}
