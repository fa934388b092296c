/*
 * Four sync outcomes numbered 0 to 3; Ok is the default.
 */
namespace EARfit5.Models
{
    public enum SyncStatus
    {
        Ok,
        ExternallyModified,
        Conflict,
        Error
    }
}
