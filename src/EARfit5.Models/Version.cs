/*
 * Version records with major, minor, notes and last sync date.
 */
using System;

namespace EARfit5.Models
{
	public class BaseVersion<K> : BaseTypedModel<K>
	{
		public int Major { get; set; }
		public int Minor { get; set; }
		public string Notes { get; set; }

		public DateTime LastSyncDate { get; set; }
	}
	public class VersionResults : BaseVersion<Guid>
	{
		/// <summary>
		/// Each instance gets this fixed Id, so only one results version record exists per store.
		/// </summary>
		public static readonly Guid VersionRecordID = new Guid("80DBDB87-5ACD-45BC-951E-D0AC2C075788");
		public VersionResults() { Id = VersionRecordID; }
	}

	public class VersionLanguages : BaseVersion<long>
	{
		/// <summary>
		/// This type and VersionProducts both use Id 1.
		/// </summary>
		public static readonly long VersionRecordID = 1;
		public VersionLanguages() { Id = VersionRecordID; }
	}

	public class VersionProducts : BaseVersion<long>
	{
		public static readonly long VersionRecordID = 1;
		public VersionProducts() { Id = VersionRecordID; }
	}
}
