/*
 * Notification names shared by senders and listeners through SendNotification. Because they are
 * const strings, their values are compiled into the code that uses them.
 */
namespace VelbeRex.CYTERIA
{
    public static class NotiConst
    {
        public const string Test = "Test";
        public const string StartUp = "StartUp";

        public const string LoginEntrance = "LoginEntrance";

        public const string ReceiveNativeMessage = "ReceiveNativeMessage";
        public const string SendNativeMessage = "SendNativeMessage";

        public const string PickServer = "PickServer";
        public const string AnnounceRequest = "AnnounceRequest";
        public const string AnnounceResponse = "AnnounceResponse";
        public const string EnterServer = "EnterServer";
        public const string EnterGame = "EnterGame";
        public const string QuitGame = "QuitGame";

        public const string OnAppPauseResume = "OnAppPauseResume";


        public const string OnConnect = "OnConnect";
        public const string OnReconnect = "OnReconnect";
        public const string OnDisconnect = "OnDisconnect";
        public const string ReceiveData = "ReceiveData";
        /// <summary>
        /// Builds a per-code name by appending a colon and the code to ReceiveData; for example,
        /// code 1001 gives "ReceiveData:1001". It is a method because the result depends on its
        /// argument.
        /// </summary>
        public static string ReceiveDataCode(uint code) => string.Format("{0}:{1}", ReceiveData, code);

        public const string OnShowGuide = "OnShowGuide";
        public const string OnShowStory = "OnShowStory";
        public const string OnStageDisable = "OnStageDisable";
        public const string OnStageEnable = "OnStageEnable";
        public const string OnCompleteMission = "OnCompleteMission";
        public const string OnDataUpdate = "OnDataUpdate";
    }
}
