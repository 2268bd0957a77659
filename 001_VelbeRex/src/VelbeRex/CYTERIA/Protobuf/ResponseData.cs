/*
 * Protocol-buffer message for protobuf-net that pairs a required unsigned code (field 1, varint)
 * with required raw payload bytes (field 2). DataProxy.ReceiveData reads both and passes them to
 * Lua.
 */
using System;
using ProtoBuf;

namespace VelbeRex.CYTERIA.Protobuf
{
  [global::ProtoBuf.ProtoContract(Name = @"ResponseData")]
  [global::System.Serializable]
  public partial class ResponseData: global::ProtoBuf.IExtensible
  {
		private uint _code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint code
		{
			get { return _code; } 
			set { _code = value; } 
		}
		private byte[] _data;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] data
		{
			get { return _data; } 
			set { _data = value; } 
		}
		/// <summary>
		/// Holds fields read from the wire that match no member. protobuf-net creates it only when
		/// asked with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing){ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
