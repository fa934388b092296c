/*
 * A model keyed by a Guid that adds no members to its base.
 */
using System;

namespace EARfit5.Models
{
	public class Company : BaseTypedModel<Guid>
	{
	}
}
