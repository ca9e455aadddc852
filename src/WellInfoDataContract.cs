/*
 * Describes one deck well by name, liquid, concentration and its bay, letter and number position,
 * serialized by DataContract and MessagePack.
 */
using Norvelio.CommonInfrastructure.Infrastructure.MessagePackFormatters;
using System.Runtime.Serialization;
using MessagePack;

namespace LsaData
{
	[DataContract]
	[MessagePackObject(true)]
	public class WellInfoDataContract
	{
		public WellInfoDataContract()
		{
		}

		public WellInfoDataContract(string name, LiquidType liquidType, float concentration, int bay, string letter, int number)
		{
			Name = name;
			LiquidType = liquidType;
			Concentration = concentration;
			Bay = bay;
			Letter = letter;
			Number = number;
		}

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public LiquidType LiquidType { get; set; }

		[DataMember]
		public float Concentration { get; set; }

		[DataMember]
		public int Bay { get; set; }

		[DataMember]
		public string Letter { get; set; }

		[DataMember]
		public int Number { get; set; }

		public override string ToString()
		{
			// Identifies the well by position only; Bay 1, Letter "B" and Number 3 give "Bay: 1  -
			// Letter: B  -  Number: 3".
			return $"Bay: {Bay}  -  Letter: {Letter}  -  Number: {Number}";
		}

		/// <summary>
		/// Excluded from both serializers, so Quadrant and Order read 0 after any round trip.
		/// </summary>
		[IgnoreDataMember]
		[IgnoreMember]
		public int Quadrant { get; set; }

		[IgnoreDataMember]
		[IgnoreMember]
		public int Order { get; set; }
	}
}
