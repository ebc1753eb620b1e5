/*
 * Four admission kinds: current, previous, scheduled and emergency scheduled.
 */
namespace CalveTix.GALLALIA.Enums
{
    public enum AdmissionDetailsType
    {
        Current,
        Previous,
        Scheduled,
        EmergencyScheduled
    }
}
