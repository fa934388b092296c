/*
 * Holds a row version number for one Id within a company.
 */
using System;

namespace EARfit5.Models.Results
{
	public sealed class SyncRowVersion
	{
		public uint Id { get; set; }
		public ulong RowVersion { get; set; }
		public Guid CompanyId { get; set; }
	}
}
