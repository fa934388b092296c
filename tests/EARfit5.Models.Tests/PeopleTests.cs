/*
 * Checks the display names of Employee and Operator, and that blank parts leave no stray
 * separators. It also checks case-insensitive ordering through the comparers, the default sort and
 * CompareTo, and the rounding of Exposure.
 */
using System.Collections.Generic;
using System.Linq;

using EARfit5.Models;
using Xunit;

namespace EARfit5.Models.Tests
{
	public class PeopleTests
	{
		/// <summary>
		/// The number defaults to empty, so employees built without one show no ID suffix.
		/// </summary>
		private static Employee NewEmployee(string firstName, string lastName, string number = "")
		{
			return new Employee { FirstName = firstName, LastName = lastName, Number = number };
		}

		[Fact]
		public void EmployeeAndOperatorShowTheirNames()
		{
			Employee ana = NewEmployee("Ana", "Silva", "E-17");
			Operator op = new Operator { FirstName = "Ana", LastName = "Silva" };

			Assert.Equal("Ana Silva (E-17)", ana.FullName);
			Assert.Equal("Ana Silva", ana.FullNameNoID);
			Assert.Equal("Silva, Ana (E-17)", ana.FullNameWithComma);
			Assert.Equal("Silva, Ana", ana.FullNameNoIDWithComma);
			Assert.Equal("Ana Silva (E-17)", ana.ToString());
			Assert.Equal("Ana Silva (E-17)", ana.GetInstanceName());
			Assert.Equal("Ana Silva", op.FullName);
			Assert.Equal("Ana Silva", op.GetInstanceName());

			// The names must follow later changes to their parts, so they are built from the
			// current values.
			ana.FirstName = "Bea";
			ana.LastName = "Costa";
			ana.Number = "E-18";
			Assert.Equal("Bea Costa (E-18)", ana.FullName);
			Assert.Equal("Costa, Bea", ana.FullNameNoIDWithComma);
		}

		[Fact]
		public void BlankNumberOrNameLeavesNoStrayMarks()
		{
			// A whitespace-only number gives no " ( )" suffix. An empty first name drops the ", "
			// and an empty last name leaves just the first name.
			Assert.Equal("Ana Silva", NewEmployee("Ana", "Silva", " ").FullName);
			Assert.Equal("Silva (E-17)", NewEmployee("", "Silva", "E-17").FullNameWithComma);
			Assert.Equal("Ana", NewEmployee("Ana", "").FullNameNoIDWithComma);
		}

		[Fact]
		public void PeopleAreOrderedIgnoringCaseWithTheOtherNameBreakingTies()
		{
			Employee anaSilva = NewEmployee("Ana", "Silva");
			Employee boSilva = NewEmployee("bo", "SILVA");
			Employee caraAlves = NewEmployee("Cara", "alves");
			var employees = new List<Employee> { boSilva, caraAlves, anaSilva };

			employees.Sort(new Employee.EmployeeLastNameSorter());
			// Last names are compared ignoring case, so alves < Silva = SILVA, and the first name
			// breaks the tie, with Ana before bo.
			Assert.Equal(new[] { caraAlves, anaSilva, boSilva }, employees);

			employees.Sort(new Employee.EmployeeFirstNameSorter());
			Assert.Equal(new[] { anaSilva, boSilva, caraAlves }, employees);

			// The parameterless Sort uses Employee's own comparison, which must give first-name
			// order here, not last-name order.
			employees.Sort();
			Assert.Equal(new[] { anaSilva, boSilva, caraAlves }, employees);

			Operator ana = new Operator { FirstName = "ana", LastName = "Silva" };
			Operator anaAlves = new Operator { FirstName = "Ana", LastName = "Alves" };
			// The first names differ only in case, so Alves has to come before Silva.
			Assert.True(anaAlves.CompareTo(ana) < 0);
			// Names that differ only in case must compare as equal.
			Assert.Equal(0, ana.CompareTo(new Operator { FirstName = "ANA", LastName = "silva" }));
		}

		/// <summary>
		/// Each InlineData row runs once: 85 stays 85, and 85.46 rounds to one decimal, giving
		/// 85.5.
		/// </summary>
		[Theory]
		[InlineData(85, 85)]
		[InlineData(85.46, 85.5)]
		public void ExposureKeepsWholeNumbersAndRoundsTheRestToOneDecimal(double given, double kept)
		{
			Assert.Equal(kept, new Employee { Exposure = given }.Exposure);
		}
	}
}
