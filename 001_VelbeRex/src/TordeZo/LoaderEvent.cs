/*
 * Event type names dispatched by Loader; EventDispatcher compares them case-insensitively.
 */
namespace TordeZo
{
	public class LoaderEvent
	{
		public const string OnStart = "OnStart";
		public const string OnFailed = "OnFailed";
		public const string OnComplete = "OnComplete";
		public const string OnError = "OnError";

		public LoaderEvent ()
		{
		}
	}
}
