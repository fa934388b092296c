/*
 * States numbered 0 to 3 in order; NotSynchronized is the default.
 */
namespace EARfit5.Models
{
    public enum SynchronizationStates
    {
        NotSynchronized,
        InProgress,
        CompletedWithConflicts,
        Synchronized,
    }
}
