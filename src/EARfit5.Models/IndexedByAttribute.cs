using System;

namespace EARfit5.Models
{
	// tells the local store which index a property backs
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class IndexedByAttribute : Attribute
	{
		/// <summary>
		/// The number is stored as given, with no range or uniqueness check.
		/// </summary>
		public IndexedByAttribute(int index)
		{
			Index = index;
		}

		public int Index { get; }
	}
}
