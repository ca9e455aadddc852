/*
 * Describes one chip and its ROI entries for both DataContract and MessagePack serialization, the
 * latter keyed by property name.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using MessagePack;

namespace LsaData
{
	[DataContract]
	[MessagePackObject(true)]
	public class ChipDataContract
	{
		[DataMember]
		public Guid Id { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Notes { get; set; }

		[DataMember]
		public string SerialNumber { get; set; }

		[DataMember]
		public string Type { get; set; }

		/// <summary>
		/// Starts as an empty list on construction.
		/// </summary>
		[DataMember]
		public List<RoiInfoDataContract> RoiInfos { get; set; } = new List<RoiInfoDataContract>();
	}
}
