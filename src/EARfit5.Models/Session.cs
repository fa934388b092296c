/*
 * Record of one test visit. It links to an employee, operator, speaker, two microphones and a
 * company by Guid. Next to each microphone ID it keeps that microphone's serial number,
 * sensitivities and calibration date. The constructor assigns a fresh Id and allows add from
 * cloud.
 */
using System;

namespace EARfit5.Models
{
	public class Session : BaseTypedModel<Guid>
	{
		/// <summary>
		/// IndexedBy slots for this type; the numbers 7 to 11 are distinct within Session only.
		/// </summary>
		public const int EmployeeIDIndex = 7;
		public const int LeftMicrophoneIDIndex = 8;
		public const int RightMicrophoneIDIndex = 9;
		public const int OperatorIDIndex = 10;
		public const int CompanyGuidIndex = 11;

		public DateTime VisitDate { get; set; }
		[IndexedBy(EmployeeIDIndex)]
		public Guid EmployeeID { get; set; }
		[IndexedBy(OperatorIDIndex)]
		public Guid OperatorID { get; set; }
		public Guid SpeakerID { get; set; }


		public string PCBSerialNumber { get; set; }
		public DateTime PCBInspectionDate { get; set; } // compare against latest version set in versions
		

		[IndexedBy(LeftMicrophoneIDIndex)]
		public Guid LeftMicrophoneID { get; set; }
		public string LeftMicrophoneSerialNumber { get; set; }
		/// <summary>
		/// These are plain values stored on the session and do not change when the Microphone
		/// record changes.
		/// </summary>
		public double LeftMicrophoneReferenceSensitivity { get; set; }
		public double LeftMicrophoneMeasurementSensitivity { get; set; }
		public DateTime LeftMicrophoneCalibrationDate { get; set; }



		[IndexedBy(RightMicrophoneIDIndex)]
		public Guid RightMicrophoneID { get; set; }
		public string RightMicrophoneSerialNumber { get; set; }
		public double RightMicrophoneReferenceSensitivity { get; set; }
		public double RightMicrophoneMeasurementSensitivity { get; set; }
		public DateTime RightMicrophoneCalibrationDate { get; set; }

		public TimeSpan Duration { get; set; }

		public string SoftwareVersion { get; set; }

		[IndexedBy(CompanyGuidIndex)]
		public Guid CompanyGuid { get; set; }

		public Session()
		{
			Id = Guid.NewGuid();
			AllowAddFromCloud = true;
		}
	}
}
