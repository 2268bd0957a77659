/*
 * Checks that StartHelper.Bind registers the wrapped types in a fresh Lua state under their
 * namespaces, so Lua can reach TordeZo, VelbeRex.CYTERIA and UnityEngine types and call a static
 * method.
 */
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
                StartHelper.Bind(state);
                state.DoString(@"
                    assert(TordeZo.Facade and VelbeRex.CYTERIA.App and UnityEngine.GameObject)
                    assert(TordeZo.Utils.CurrentTime() > 0)");
            }
        }
    }
}
