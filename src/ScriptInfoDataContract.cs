/*
 * Records a named script entry with its ScriptType and a time, for DataContract and
 * property-name-keyed MessagePack serialization.
 */
using System;
using System.Runtime.Serialization;
using MessagePack;
using Norvelio.CommonInfrastructure.Infrastructure.MessagePackFormatters;

namespace LsaData
{
	[MessagePackFormatter(typeof(EnumFormatter<ScriptType>))]
	public enum ScriptType : byte
	{
		/// <summary>
		/// Byte-backed and numbered from 0 in declaration order, so adding a member anywhere but
		/// the end renumbers the later ones.
		/// </summary>
		HardwareAction,
		Intermediate1,
		Intermediate2,
		Intermediate3,
		Intermediate4,
		Phase,
		Cycle,
		Method,
		Experiment
	}

	[DataContract]
	[MessagePackObject(true)]
	public class ScriptInfoDataContract
	{
		public ScriptInfoDataContract()
		{ }

		public ScriptInfoDataContract(string name, ScriptType type, uint time)
		{
			Name = name;
			Type = type;
			Time = time;
		}

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public ScriptType Type { get; set; }

		[DataMember]
		public uint Time { get; set; }
	}
}
