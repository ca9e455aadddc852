/*
 * Pairs an ROI location with a sample name and concentration, encoded by MessagePack as an array
 * in Key order.
 */
using System.Runtime.Serialization;
using MessagePack;
using System.Xml.Serialization;

namespace LsaData
{
	[DataContract]
	[MessagePackObject(false)]
	public class RoiInfoDataContract
	{
		[DataMember]
		[Key(0)]
		public int Location { get; set; }

		[DataMember]
		[Key(1)]
		public string SampleName { get; set; }
		
		[DataMember]
		[Key(2)]
		public double SampleConcentration { get; set; }
	}
}
