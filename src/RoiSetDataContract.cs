/*
 * Holds one time point's list of float values; Values has no initializer and starts null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using MessagePack;

namespace LsaData
{
	[DataContract]
	[MessagePackObject(true)]
	public class RoiSetDataContract
	{
		[DataMember]
		public uint Time { get; set; }

		[DataMember]
		public List<float> Values { get; set; }
	}
}
