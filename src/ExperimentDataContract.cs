/*
 * Gathers one experiment run: its kind, chip, identifiers, timings and the recorded ROI sets,
 * script steps, deck setups, prints and injections. Under MessagePack only Type and the five lists
 * are written; the chip, ids and times go through DataContract alone.
 */
using System;
using MessagePack;
using System.Runtime.Serialization;
using System.Collections.Generic;

using Norvelio.CommonInfrastructure.Infrastructure.MessagePackFormatters;

namespace LsaData
{
	[MessagePackFormatter(typeof(EnumFormatter<ExperimentType>))]
	public enum ExperimentType
	{
		/// <summary>
		/// No explicit values, so members are numbered from 0 in declaration order, and inserting
		/// one shifts every later value.
		/// </summary>
		EpitopeMapping,
		EpitopeBinningClassical,
		EpitopeBinningPremix,
		EpitopeCapturedBlocking,
		KineticsCoupled,
		KineticsCaptured,
		Quantitation,
		QuickStart,
		SurfacePrepArray,
		SurfacePrepLawn,
		ClassicalBinning,
		PremixBinning,
		Analyte
	}

	[DataContract]
	[MessagePackObject(true)]
	public class ExperimentDataContract
	{
		[DataMember]
		public ExperimentType Type { get; set; }

		/// <summary>
		/// Each member marked IgnoreMember is written by DataContract serialization but skipped by
		/// MessagePack.
		/// </summary>
		[DataMember]
		[IgnoreMember]
		public ChipDataContract Chip { get; set; }

		[DataMember]
		[IgnoreMember]
		public Guid ExperimentId { get; set; }

		[DataMember]
		[IgnoreMember]
		public Guid ScriptId { get; set; }

		[DataMember]
		[IgnoreMember]
		public DateTime RunDateTime { get; set; }

		[DataMember]
		[IgnoreMember]
		public DateTime ExportedDateTime { get; set; }

		[DataMember]
		[IgnoreMember]
		public TimeSpan RunTime { get; set; }

		/// <summary>
		/// DataContractSerializer does not run property initializers, so a list absent from its
		/// input stays null.
		/// </summary>
		[DataMember]
		public List<RoiSetDataContract> RoiSets { get; set; } = new List<RoiSetDataContract>();

		[DataMember]
		public List<ScriptInfoDataContract> ScriptInfos { get; set; } = new List<ScriptInfoDataContract>();

		[DataMember]
		public List<DeckSetupDataContract> DeckSetup { get; set; } = new List<DeckSetupDataContract>();

		[DataMember]
		public List<PrintInfoDataContract> PrintInfos { get; set; } = new List<PrintInfoDataContract>();

		[DataMember]
		public List<InjectionInfoDataContract> Injections { get; set; } = new List<InjectionInfoDataContract>();
	}
}
