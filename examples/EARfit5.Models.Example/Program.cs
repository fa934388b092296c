/*
 * Builds three employees, sorts them by last name and prints each name in its "Last, First
 * (Number)" form. It then looks one up by number and prints its name, its exposure and its
 * indented JSON.
 */
using System;
using System.Collections.Generic;

using EARfit5.Models;
using Newtonsoft.Json;

namespace EARfit5.Models.Example
{
	public static class Program
	{
		public static void Main()
		{
			var employees = new List<Employee>
			{
				new Employee { FirstName = "Ana", LastName = "Silva", Number = "E-17", Exposure = 91.26 },
				new Employee { FirstName = "Bruno", LastName = "Alves", Number = "E-04", Exposure = 85 },
				new Employee { FirstName = "Carla", LastName = "Mendes", Number = "E-22", Exposure = 88.4 }
			};

			employees.Sort(new Employee.EmployeeLastNameSorter());
			foreach (Employee employee in employees)
			{
				Console.WriteLine(employee.FullNameWithComma);
			}

			// Find returns null when no number matches, so the next lines rely on "E-17" being in
			// the list.
			Employee ana = employees.Find(e => e.Number == "E-17");
			// Exposure is kept to one decimal, so 91.26 set above prints as 91.3.
			Console.WriteLine($"Exposure of {ana.FullNameNoID}: {ana.Exposure}");
			Console.WriteLine(JsonConvert.SerializeObject(ana, Formatting.Indented));
		}
	}
}
