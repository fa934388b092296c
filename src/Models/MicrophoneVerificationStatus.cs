/*
 * Enumerates five verification outcomes; Success is 0, the default of an unset value.
 */
namespace EARfit5.Models
{
    public enum MicrophoneVerificationStatus
    {
        Success,
        SlightMicrophoneResponseDrift,
        FirstTimeCalibration,
        BaselineResponseOutOfFactoryRange,
        SeriousMicrophoneResponseDrift,
    }
}
