using System;
using System.Collections.Generic;
using System.Linq;

namespace EARfit5.Models
{
	public class MicrophoneMeasurement  //mic calibration records
	{
		public double ReferenceMicrophoneSensitivity { get; set; } //loosely shifted to regular "Sensitivity". Only used in baseline calibration in VB6: Microphones.Meas[micIndex].Ref_SENSE
		public double MeasurementMicrophoneSensitivity { get; set; } //Sensitivity

		/* Everything else only used as baseline calibration:
			 * byte[] Ref_LOCAL_DATA, 
			 * byte[] Meas_LOCAL_DATA, 
			 * int Ref_LOCAL_DATA_COUNT, 
			 * int Meas_LOCAL_DATA_COUNT 
			 * byte[] Ramp1/2 
			 * int Ramp1/2_LEN
			 */
		
		public DateTime CalibrationDate { get; set; } //Same as VB6 MIC.CAL_DATE, only used as baseline calibration date
		public DateTime BaselineCaptured { get; set; } //date and time this set of baselines is valid for. VB6 used CAL_DATE + BaseCalendar + BaseClock. Only used as baseline info
		public DateTime LastVerificationDate { get; set; } //lastLinCheckTime
		public MicrophoneVerificationStatus? VerificationStatus { get; set; } //linCheckState. Old values VB6: 1 = SIGNAL, -1 = NOISE, 0 = NO SIGNAL
		public bool? HasVerificationPassed { get; set; } //linCheckStatus.
		public double Verify_RMS_SPLX_Z { get; set; } //lastLinError
		public double Verify_RMS_SPLY_Z { get; set; } //lastNjError

		/* Everything less used as baseline calibration:
			 * double Verifiy_RMS_SPLX_A
			 * double Verify_RMS_SPLY_A
			 * double Verify_RMS_SPLX_B
			 * double Verify_RMS_SPLY_B
			 * LinCheck[]
			 * NJCheck[]
			 * double[] linErrorZ
			 * double[] linErrorA
			 * double[] linErrorB
			 * double[] njErrorZ
			 * double[] njErrorA
			 * double[] njErrorB
			 */

		public double[] SPL_REF_OB { get; set; }
		public double[] SPL_MEAS_OB { get; set; }
		public double[] H3_OB { get; set; }

		/// <summary>
		/// Leaves every property at its default: dates at DateTime.MinValue and the arrays null.
		/// </summary>
		public MicrophoneMeasurement()
		{
		}

		/// <summary>
		/// Every date starts at the given minimum, so unset records sort after real ones in
		/// SortMeasurements.
		/// </summary>
		public MicrophoneMeasurement(DateTime minLocalDate)
		{
			MeasurementMicrophoneSensitivity = 0;
			ReferenceMicrophoneSensitivity = 0;
			CalibrationDate = minLocalDate;
			LastVerificationDate = minLocalDate;
			BaselineCaptured = minLocalDate;
			VerificationStatus = null;
			HasVerificationPassed = null;
			Verify_RMS_SPLX_Z = 0;
			Verify_RMS_SPLY_Z = 0;
		}
	}

	public class MicrophoneBaseline 
	{
		public MicrophoneBaseline() { }
		public int Frequency { get; set; } //1,2,3,4,5,6,7
		public double Baseline { get; set; } //LIN_CHECK or CHK_115
		public double Calibration { get; set; } //N_J_CHECK or CHK_115_2
	}

	public class Microphone : BaseTypedModel<Guid>
	{
		/// <summary>
		/// Index numbers are per type: Employee also uses 7 for CompanyGuid.
		/// </summary>
		public const int SerialNumberIndex = 7;

		[IndexedBy(SerialNumberIndex)]
		public string MicrophoneSN { get; set; } //aka, number.
		public int FitTestCount { get; set; }  //Always starts as zero. Keeps track of the number of times the microphone is used.

		public List<MicrophoneMeasurement> Measurements { get; set; }
		public List<MicrophoneBaseline> Baselines { get; set; } //baselines, from MicBaseline.Idx.

		/// <summary>
		/// Passes through the serial-number constructor so both lists are never null after
		/// construction.
		/// </summary>
		public Microphone() : this(string.Empty)
		{
		}

		public Microphone(string serialNumber)
		{
			Id = Guid.NewGuid();
			MicrophoneSN = serialNumber;
			Measurements = new List<MicrophoneMeasurement>();
			Baselines = new List<MicrophoneBaseline>();
			// Starts as reconciled and allowed from the cloud, unlike Employee, whose
			// AllowAddFromCloud starts false.
			Reconciled = true;
			AllowAddFromCloud = true;
		}

		/// <summary>
		/// Replaces any existing baselines with seven empty ones, frequencies 1 to 7, discarding
		/// their Baseline and Calibration values.
		/// </summary>
		public void CreateCalibrationData()
		{
			Baselines = new List<MicrophoneBaseline>(7);
			for (int i = 0; i < 7; i++)
			{
				Baselines.Add(new MicrophoneBaseline { Frequency = i + 1 });
			}
		}

		public void SortMeasurements()
		{
			// A null or single-item list keeps the same instance.
			if (Measurements == null || Measurements.Count < 2)
				return;

			// Newest calibration first, with the newest verification breaking ties. The result is
			// a new list, so references to the old list do not see the new order.
			Measurements = Measurements.OrderByDescending(c => c.CalibrationDate).
			ThenByDescending(v => v.LastVerificationDate).ToList<MicrophoneMeasurement>();
		}
}
}
