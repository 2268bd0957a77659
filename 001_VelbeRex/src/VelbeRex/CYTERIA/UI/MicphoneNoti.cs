/*
 * Holds the notification names that drive the microphone popup, each one listed and handled by
 * MicphoneMediator.
 */
namespace VelbeRex.CYTERIA.UI
{
    public class MicphoneNoti
    {
        public const string GetClipBytes = "MicGetClipBytes";
        public const string GetClipString = "MicGetClipString";
        public const string StartRecord = "MicStartRecord";
        public const string StopRecord = "MicStopRecord";
        public const string PlayRecord = "MicPlayRecord";
        public const string SetLabel = "MicSetLabel";
    }
}
