/*
 * Outcome codes for a fit test, stored in FitTest.ResultStatus.
 */
namespace EARfit5.Models
{
	public enum FitTestStatus
	{
		Failure = 0,
		Success = 1,
		NoExposureData = 2,
		Warning = 3,
		MicFailure = 4
	}
}
