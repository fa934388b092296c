/*
 * Tests the sync and storage side of the models. It checks that SyncResult sums its counts, and
 * that Json.NET round trips keep stored data while leaving derived and edit-only properties out.
 * It also checks the IndexedByAttribute indexes that a local store reads through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using EARfit5.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EARfit5.Models.Tests
{
	public class CloudTests
	{
		[Fact]
		public void SyncResultTalliesTheFourCounts()
		{
			var company = new Company { Id = Guid.NewGuid() };
			var result = new SyncResult
			{
				SucceededCount = 5,
				ConflictedCount = 1,
				ErrorsCount = 2,
				ExternalCount = 3,
				CompanyResults = new List<SyncMultiStatusResult<Company, Guid>>
				{
					new SyncMultiStatusResult<Company, Guid> { Id = company.Id, Model = company, Status = SyncStatus.Conflict }
				}
			};

			// TotalCount must be the sum of the four counts, 5 + 1 + 2 + 3 = 11, and the company
			// results list adds nothing to it.
			Assert.Equal(11, result.TotalCount);
			// Assert.Same checks reference identity, so the result must hold the very company
			// object that was put in.
			Assert.Same(company, result.CompanyResults.Single().Model);
		}

		[Fact]
		public void EmployeeRoundTripKeepsDataAndLeavesIgnoredFieldsOut()
		{
			// The edit-only fields hold data here, so the checks below cover them when they are
			// set.
			var employee = new Employee { FirstName = "Ana", LastName = "Silva", Number = "E-17", Exposure = 88.3, NumberBeforeEditing = "E-16", ExposureDataNotValid = true };

			string json = JsonConvert.SerializeObject(employee);
			JObject written = JObject.Parse(json);
			Employee read = JsonConvert.DeserializeObject<Employee>(json);

			// The four name forms are built from the name parts and the number, so none of them
			// may be written as a JSON key.
			foreach (string ignored in new[] { "FullName", "FullNameNoID", "FullNameWithComma", "FullNameNoIDWithComma", "NumberBeforeEditing", "ExposureDataNotValid" })
			{
				Assert.False(written.ContainsKey(ignored), ignored);
			}
			// The test never sets Id, yet the value the employee already holds must come back
			// unchanged.
			Assert.Equal(employee.Id, read.Id);
			// 88.3 already has one decimal, so rounding leaves it the same on both the write and
			// the read side.
			Assert.Equal(88.3, read.Exposure);
			// This name is not stored, so it must be rebuilt from the first name, last name and
			// number that were read back.
			Assert.Equal("Silva, Ana (E-17)", read.FullNameWithComma);
		}

		[Fact]
		public void OtherModelsRoundTripWithTheirNestedData()
		{
			// A new FitTest already has its FilteredResults and OB_Data blocks, so their fields
			// can be set directly.
			var fitTest = new FitTest { VisitDate = new DateTime(2026, 5, 2, 10, 30, 0), ResultStatus = FitTestStatus.Warning };
			fitTest.FilteredResults.F_PAR_L = 23.5;
			fitTest.OB_Data.R_PAR_4000 = 31;
			var microphone = new Microphone("M-9");
			// CreateCalibrationData fills Baselines, and the round trip below must keep all seven
			// entries.
			microphone.CreateCalibrationData();
			microphone.Measurements.Add(new MicrophoneMeasurement(fitTest.VisitDate) { VerificationStatus = MicrophoneVerificationStatus.SlightMicrophoneResponseDrift });
			var op = new Operator { FirstName = "Rui", LastName = "Costa" };

			FitTest fitTestRead = JsonConvert.DeserializeObject<FitTest>(JsonConvert.SerializeObject(fitTest));
			Microphone microphoneRead = JsonConvert.DeserializeObject<Microphone>(JsonConvert.SerializeObject(microphone));
			// The operator JSON is kept as text so that it can be checked for keys and also
			// deserialized.
			string operatorJson = JsonConvert.SerializeObject(op);

			Assert.Equal(fitTest.Id, fitTestRead.Id);
			Assert.Equal(FitTestStatus.Warning, fitTestRead.ResultStatus);
			Assert.Equal(23.5, fitTestRead.FilteredResults.F_PAR_L);
			Assert.Equal(31, fitTestRead.OB_Data.R_PAR_4000);
			Assert.Equal(7, microphoneRead.Baselines.Count);
			Assert.Equal(MicrophoneVerificationStatus.SlightMicrophoneResponseDrift, microphoneRead.Measurements.Single().VerificationStatus);
			Assert.False(JObject.Parse(operatorJson).ContainsKey("FullName"));
			// FullName is absent from the JSON but must be rebuilt from the name parts after
			// reading.
			Assert.Equal("Rui Costa", JsonConvert.DeserializeObject<Operator>(operatorJson).FullName);
		}

		[Fact]
		public void LocalStoreReadsTheIndexOfEachProperty()
		{
			// This reads the attribute index of every public property that carries one, keyed by
			// property name, and skips properties without it.
			var session = typeof(Session).GetProperties()
				.Where(p => p.GetCustomAttribute<IndexedByAttribute>() != null)
				.ToDictionary(p => p.Name, p => p.GetCustomAttribute<IndexedByAttribute>().Index);

			// Exactly these five Session properties may carry the attribute, each with the index
			// shown.
			Assert.Equal(new Dictionary<string, int>
			{
				{ "EmployeeID", 7 }, { "LeftMicrophoneID", 8 }, { "RightMicrophoneID", 9 }, { "OperatorID", 10 }, { "CompanyGuid", 11 }
			}, session);
			// Indexes belong to each type, so FitTest can use 9 for EmployeeId while Session uses
			// 9 for RightMicrophoneID.
			Assert.Equal(9, typeof(FitTest).GetProperty("EmployeeId").GetCustomAttribute<IndexedByAttribute>().Index);
			Assert.Equal(7, typeof(Microphone).GetProperty("MicrophoneSN").GetCustomAttribute<IndexedByAttribute>().Index);
		}
	}
}
