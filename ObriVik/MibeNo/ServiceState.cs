/*
 * Service states numbered 1 to 7; no member is zero, so default(ServiceState) has no name.
 */
namespace MibeNo
{
    public enum ServiceState
    {
        SERVICESTATE_STOPPED = 0x1,
        SERVICESTATE_START_PENDING = 0x2,
        SERVICESTATE_STOP_PENDING = 0x3,
        SERVICESTATE_RUNNING = 0x4,
        SERVICESTATE_CONTINUE_PENDING = 0x5,
        SERVICESTATE_PAUSE_PENDING = 0x6,
        SERVICESTATE_PAUSED = 0x7,
    }
}
