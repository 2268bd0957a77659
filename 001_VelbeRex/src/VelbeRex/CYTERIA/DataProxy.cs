/*
 * Forwards server responses to Lua. ReceiveData unwraps a ResponseData, wraps its payload bytes in
 * a LuaByteBuffer, and calls Receive in the Lua Socket table with the message code and that
 * buffer.
 */
namespace VelbeRex.CYTERIA
{
    using UnityEngine;
    using TordeZo;
    using LuaInterface;

    public class DataProxy : Proxy
    {
        public const string Name = "DataProxy";
        public DataProxy()
            : base(Name)
        {

        }

        public void ReceiveData(object obj)
        {
 
            // The hard cast throws for an object of any other type. A null obj or a null payload
            // returns without calling Lua.
            VelbeRex.CYTERIA.Protobuf.ResponseData wrapper = (VelbeRex.CYTERIA.Protobuf.ResponseData)obj;
            if (wrapper == null || wrapper.data == null)
                return;

            byte[] data = wrapper.data;

            LuaByteBuffer dataBuffer = new LuaByteBuffer(data);

            if( FrameworkConst.Debug == true  )
            {
                DebugEx.Log("------ ReceiveData code: {0}", wrapper.code);
            }
           
            SingletonMono<LuaManager>.Instance.CallFunction("Socket", "Receive", false, new object[] { wrapper.code,  dataBuffer });
        }
    }
}
