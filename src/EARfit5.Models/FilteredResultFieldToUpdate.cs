/*
 * Names a filtered-result field to update, per ear or both.
 */
namespace EARfit5.Models
{
	public enum FilteredResultFieldToUpdate
	{
		F_PAR_L,
		U_F_PAR_L,
		F_PAR_R,
		U_F_PAR_R,
		F_PAR_B,
		U_F_PAR_B,
		Outcome,		// Outcome_R,Outcome_L,Outcome_B
		Seal			// Seal_R,Seal_L,Seal_B
	}
}
