/*
 * Checks that new FitTest objects start with their result blocks and distinct Ids, and that the
 * descending comparer puts the later visit first. It also checks how the two review-list comparers
 * order entries by name and then by visit time.
 */
using System;
using System.Collections.Generic;

using EARfit5.Models;
using Xunit;

namespace EARfit5.Models.Tests
{
	public class FitTestTests
	{
		[Fact]
		public void NewFitTestsHaveResultBlocksAndListNewestFirst()
		{
			FitTest older = new FitTest { VisitDate = new DateTime(2026, 1, 5) };
			FitTest newer = new FitTest { VisitDate = new DateTime(2026, 3, 1) };
			var tests = new List<FitTest> { older, newer };

			// Sorting January 5 and March 1 with the descending comparer must put March 1 first.
			tests.Sort(new FitTest.SortByDescendingFitTestDate());

			Assert.NotNull(older.FilteredResults);
			Assert.NotNull(older.OB_Data);
			Assert.NotEqual(older.Id, newer.Id);
			Assert.Equal(new[] { newer, older }, tests);
		}

		[Fact]
		public void ReviewListIsOrderedByNameThenVisitTime()
		{
			var early = new DateTime(2026, 2, 1, 9, 0, 0);
			var late = early.AddHours(2);
			// The case differences between "silva" and "Silva" and between "Ana" and "ana" show
			// that names are compared ignoring case, which leaves the visit time to break the tie.
			var silvaEarly = new FitTestReviewStorage { EmployeeFirstName = "Ana", EmployeeLastName = "silva", FitTestVisitTime = early };
			var silvaLate = new FitTestReviewStorage { EmployeeFirstName = "ana", EmployeeLastName = "Silva", FitTestVisitTime = late };
			var boSilva = new FitTestReviewStorage { EmployeeFirstName = "Bo", EmployeeLastName = "Silva", FitTestVisitTime = early };
			var anaAlves = new FitTestReviewStorage { EmployeeFirstName = "Ana", EmployeeLastName = "Alves", FitTestVisitTime = late };
			var review = new List<FitTestReviewStorage> { boSilva, silvaEarly, anaAlves, silvaLate };

			// List.Sort is not stable, so each expected order below must be fully decided by the
			// comparer.
			review.Sort(new FitTestReviewStorage.FitTestReviewStorageLastNameSorter());
			// Alves comes first. Among the Silvas, Ana comes before Bo, and of the two Anas the
			// 11:00 visit comes ahead of the 9:00 one.
			Assert.Equal(new[] { anaAlves, silvaLate, silvaEarly, boSilva }, review);

			review.Sort(new FitTestReviewStorage.FitTestReviewStorageFirstNameSorter());
			// Ana comes before Bo. Among the Anas, Alves comes before Silva, and of the two Silvas
			// the 9:00 visit now comes ahead of the 11:00 one.
			Assert.Equal(new[] { anaAlves, silvaEarly, silvaLate, boSilva }, review);
		}
	}
}
