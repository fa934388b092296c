/*
 * Speaker record with a serial number index, a firmware and inspection history list and an error
 * state.
 */
using System;
using System.Collections.Generic;

namespace EARfit5.Models
{
	public class SpeakerHistory
	{
		public string DSP_FirmwareVersion { get; set; }
		public string SSL_FirmwareVersion { get; set; }
		public string USB_FirmwareVersion { get; set; }
		public DateTime InspectionDate { get; set; }
	}

	public class Speaker : BaseTypedModel<Guid>
	{
		public const int SerialNumberIndex = 7;

		[IndexedBy(SerialNumberIndex)]
		public string SpeakerSN { get; set; }
		/// <summary>
		/// Not set by the constructor, so the list is null until assigned.
		/// </summary>
		public List<SpeakerHistory> SpeakerHistoryList { get; set; }
		public long SystemErrorState { get; set; }

		public Speaker()
		{
			Id = Guid.NewGuid();
			Reconciled = true;
			AllowAddFromCloud = true;
		}
	}
}
