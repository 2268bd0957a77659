using LuaInterface;
using TordeZo;
using UnityEngine;
using Xunit;

namespace VelbeRex.Tests
{
    public class LuaBinderTests
    {
        [Fact]
        public void BindRegistersTheWrapsByTheirNames()
        {
            FrameLoop.Reset();
            using (var state = new LuaState())
            {
                bool bound = false;
                // As LuaManager does; the wraps register on a worker thread while frames run.
                CoroutineProvider.Instance.StartCoroutine(LuaBinder.Bind(state, () => bound = true));
                for (int i = 0; i < 2000 && !bound; i++)
                {
                    FrameLoop.RunFrame();
                    System.Threading.Thread.Sleep(5);
                }
                Assert.True(bound);
                state.DoString(@"
                    assert(TordeZo.Facade and VelbeRex.CYTERIA.App and UnityEngine.GameObject)
                    assert(TordeZo.Utils.CurrentTime() > 0)");
            }
        }
    }
}
