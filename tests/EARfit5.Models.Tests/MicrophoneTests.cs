/*
 * Checks that a Microphone keeps its serial number and that CreateCalibrationData makes baselines
 * for frequencies 1 to 7. It also checks that SortMeasurements puts the newest first and leaves a
 * null list or a one-item list as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EARfit5.Models;
using Xunit;

namespace EARfit5.Models.Tests
{
	public class MicrophoneTests
	{
		[Fact]
		public void CalibrationHasSevenBandsAndMeasurementsNewestFirst()
		{
			var day = new DateTime(2026, 4, 1);
			var old = new MicrophoneMeasurement(day);
			var recalibrated = new MicrophoneMeasurement(day.AddDays(30));
			var verifiedLater = new MicrophoneMeasurement(day) { LastVerificationDate = day.AddDays(3) };
			Microphone microphone = new Microphone("M-204");
			microphone.Measurements.AddRange(new[] { old, verifiedLater, recalibrated });

			microphone.CreateCalibrationData();
			microphone.SortMeasurements();

			Assert.Equal("M-204", microphone.MicrophoneSN);
			Assert.Equal(Enumerable.Range(1, 7), microphone.Baselines.Select(b => b.Frequency));
			// The day + 30 measurement leads. The other two share a date, and verifiedLater goes
			// ahead because its LastVerificationDate is three days later.
			Assert.Equal(new[] { recalibrated, verifiedLater, old }, microphone.Measurements);
		}

		[Fact]
		public void SortingLeavesAMissingOrSingleItemListAlone()
		{
			Microphone empty = new Microphone { Measurements = null };
			empty.SortMeasurements();
			Assert.Null(empty.Measurements);

			Microphone single = new Microphone();
			// A new Microphone already has a measurements list to add to.
			List<MicrophoneMeasurement> measurements = single.Measurements;
			measurements.Add(new MicrophoneMeasurement(DateTime.MinValue));
			single.SortMeasurements();
			// Same requires that the one-item list is not swapped for a new list.
			Assert.Same(measurements, single.Measurements);
		}
	}
}
