/*
 * Records one injection as a time and a well position, with a constructor for code and an empty
 * one for deserializers.
 */
using System.Runtime.Serialization;
using MessagePack;


namespace LsaData
{
	[DataContract]
	[MessagePackObject(true)]
	public class InjectionInfoDataContract
	{
		public InjectionInfoDataContract()
		{
		}

		public InjectionInfoDataContract(uint time, int bay, string letter, int number)
		{
			Time = time;
			Bay = bay;
			Letter = letter;
			Number = number;
		}

		[DataMember]
		public uint Time { get; set; }

		[DataMember]
		public int Bay { get; set; }

		[DataMember]
		public int Number { get; set; }

		[DataMember]
		public string Letter { get; set; }

		public override string ToString()
		{
			// Time 120, Bay 2, Letter "A" and Number 5 give "Time: 120  -  Location: 2A5".
			return $"Time: {Time}  -  Location: {Bay}{Letter}{Number}";
		}
	}
}
