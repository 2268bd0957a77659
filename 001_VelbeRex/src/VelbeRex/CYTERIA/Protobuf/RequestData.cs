/*
 * Protocol-buffer message for protobuf-net that pairs a code with raw bytes. Field 1 is a required
 * unsigned code, written as a plain varint. Field 2 holds the required payload bytes.
 */
using System;
using ProtoBuf;

namespace VelbeRex.CYTERIA.Protobuf
{
  [global::ProtoBuf.ProtoContract(Name = @"RequestData")]
  [global::System.Serializable]
  public partial class RequestData: global::ProtoBuf.IExtensible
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
		/// Holds fields read from the wire that match no member, so they survive a round trip.
		/// protobuf-net creates it on demand when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing){ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
