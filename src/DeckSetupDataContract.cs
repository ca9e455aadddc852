/*
 * Defines plate and liquid kinds and a deck snapshot holding the plate type for each bay plus the
 * wells in use; both enums are MessagePack-encoded through the shared EnumFormatter.
 */
using System;
using MessagePack;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Norvelio.CommonInfrastructure.Infrastructure.MessagePackFormatters;

namespace LsaData
{
	[MessagePackFormatter(typeof(EnumFormatter<PlateType>))]
	public enum PlateType : byte
	{
		SampleBlock = 0,
		Plate96Standard = 1,
		Plate96Deep = 2,
		Plate384Standard = 3,
		Plate384Deep = 4,
		/// <summary>
		/// The enum's default value is SampleBlock (0), not None, so a bay that is never set reads
		/// as SampleBlock.
		/// </summary>
		None = 5
	}

	[MessagePackFormatter(typeof(EnumFormatter<LiquidType>))]
	public enum LiquidType : byte
	{
		None,
		CapturePrimarymAb,
		CaptureSecondarymAb,
		CapturePremix,
		CaptureAntigen,
		Association,
		Baseline,
		Stabilization,
		RunningBuffer,
		Buffer,
		Dissociation,
		Activate,
		Block,
		Capture,
		Couple,
		Load,
		Wash,
		Regeneration,
		Antigen,
		Quantitation
	}

	[DataContract]
	[MessagePackObject(true)]
	public class DeckSetupDataContract
	{
		/// <summary>
		/// IgnoreMember keeps Time, Bay1PlateType and Bay2PlateType out of MessagePack output, so
		/// only DataContract serialization carries them.
		/// </summary>
		[DataMember]
		[IgnoreMember]
		public uint Time { get; set; }

		[DataMember]
		[IgnoreMember]
		public PlateType Bay1PlateType { get; set; }

		[DataMember]
		[IgnoreMember]
		public PlateType Bay2PlateType { get; set; }

		[DataMember]
		public PlateType Bay3PlateType { get; set; }

		[DataMember]
		public PlateType Bay4PlateType { get; set; }

		[DataMember]
		public PlateType Bay5PlateType { get; set; }

		[DataMember]
		public List<WellInfoDataContract> Wells { get; set; } = new List<WellInfoDataContract>();
	}
}
