// Replacement for tolua#'s LuaFunction (tolua# is not here): a Lua function held in the registry of a KeraLua state.
namespace LuaInterface
{
    public class LuaFunction
    {
        internal int reference;
        private LuaState _state;

        internal LuaFunction(int reference, LuaState state)
        {
            this.reference = reference;
            _state = state;
        }

        public void Call()
        {
            PCall();
        }

        public void Call<T1, T2>(T1 arg1, T2 arg2)
        {
            PCall(arg1, arg2);
        }

        private void PCall(params object[] args)
        {
            var L = _state.L;
            L.RawGetInteger(KeraLua.LuaRegistry.Index, reference);
            foreach (object arg in args)
            {
                _state.Push(arg);
            }
            if (L.PCall(args.Length, 0, 0) != KeraLua.LuaStatus.OK)
            {
                throw _state.PopError();
            }
        }
    }
}
