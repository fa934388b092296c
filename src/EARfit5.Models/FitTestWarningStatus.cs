namespace EARfit5.Models
{
	/// <summary>
	/// Only the first four members are single bits (1, 2, 4, 8). Values 10, 20, 40, 80 and 100 are
	/// decimal numbers. For example, 10 is 8 + 2, so masking with WarningLargeDelta also matches
	/// WarningLeftBlocked.
	/// </summary>
	public enum FitTestWarningStatus
	{
		WarningOK = 0,
		WarningLeft125Low = (1 << 0),	        //WARNING_LEFT_125_LOW = 1,
		WarningRight125Low = (1 << 1),		    //WARNING_RIGHT_125_LOW = 2,
		WarningBoth125Low = (1 << 2),	        //WARNING_BOTH_125_LOW = 4,
		WarningLargeDelta = (1 << 3),	        //WARNING_LARGE_DELTA = 8,
		WarningLeftBlocked = 10,	            //WARNING_LEFT_BLOCKED
		WarningRightBlocked = 20,	            //WARNING_RIGHT_BLOCKED
		WarningBothBlocked = 40,	            //WARNING_BOTH_BLOCKED
		Error = 80,			                    //ERROR = 80

		WarningMuffsLargeDelta = 100			//WARNING_MUFF_LARGE_DELTA	//For MUFF sessions ONLY
	}
}
