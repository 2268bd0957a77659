using System.Collections.Generic;
using TordeZo;
using Xunit;

namespace VelbeRex.Tests
{
	public class EventDispatcherTests
	{
		[Fact]
		public void ListenersAreCalledInOrderAndRemoved()
		{
			var dispatcher = new EventDispatcher();
			var calls = new List<string>();
			EventListener.Delegate first = e => calls.Add("first:" + e.Params);
			EventListener.Delegate second = e => calls.Add("second:" + e.Params);
			dispatcher.AddListener("OnChange", first);
			dispatcher.AddListener("onchange", second);

			dispatcher.DispatchEvent(new Event("ONCHANGE", 1));
			dispatcher.RemoveListener("OnChange", first);
			dispatcher.DispatchEvent(new Event("OnChange", 2));
			dispatcher.RemoveListener("OnChange");
			dispatcher.DispatchEvent(new Event("OnChange", 3));

			Assert.Equal(new[] { "first:1", "second:1", "second:2" }, calls);
		}
	}
}
