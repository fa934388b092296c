/*
 * A flat row that pairs an employee's name, number, section and function with one fit test's ID
 * and times. It has two comparers for review lists. Names are compared case-insensitively through
 * the culture-aware string.Compare overload, unlike the ordinal comparison in Employee's sorters.
 */
using System;
using System.Collections.Generic;

namespace EARfit5.Models
{
	public class FitTestReviewStorage
	{
		public Guid EmployeeID { get; set; }
		public Guid FitTestID { get; set; }
		public DateTime SessionVisitDate { get; set; }
		public DateTime FitTestVisitTime { get; set; }
		public string EmployeeFirstName { get; set; }
		public string EmployeeLastName { get; set; }
		public string Number { get; set; }
		public string Section { get; set; }
		public string Function { get; set; }

		// employee list sorters
		public class FitTestReviewStorageLastNameSorter : IComparer<FitTestReviewStorage>
		{
			public int Compare(FitTestReviewStorage x, FitTestReviewStorage y)
			{
				int lastNameCompare = string.Compare(x.EmployeeLastName, y.EmployeeLastName, true);

				if (lastNameCompare == 0)
				{
					lastNameCompare = string.Compare(x.EmployeeFirstName, y.EmployeeFirstName, true);
				}

				if (lastNameCompare == 0)
				{
					// Ties on both names fall back to FitTestVisitTime, newest first.
					lastNameCompare = -DateTime.Compare(x.FitTestVisitTime, y.FitTestVisitTime);
				}

				return lastNameCompare;
			}
		}

		public class FitTestReviewStorageFirstNameSorter : IComparer<FitTestReviewStorage>
		{
			public int Compare(FitTestReviewStorage x, FitTestReviewStorage y)
			{
				int firstNameCompare = string.Compare(x.EmployeeFirstName, y.EmployeeFirstName, true);

				if (firstNameCompare == 0)
				{
					firstNameCompare = string.Compare(x.EmployeeLastName, y.EmployeeLastName, true);
				}

				if (firstNameCompare == 0)
				{
					// Unlike the last-name sorter, the tie-break here is oldest first because the
					// comparison is not negated.
					firstNameCompare = DateTime.Compare(x.FitTestVisitTime, y.FitTestVisitTime);
				}

				return firstNameCompare;
			}
		}
	}
}
