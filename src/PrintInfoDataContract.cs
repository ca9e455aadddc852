/*
 * Records one print event as a time plus bay, quadrant and location numbers, with an empty
 * constructor for deserializers.
 */
using System.Runtime.Serialization;
using MessagePack;

namespace LsaData
{
	[DataContract]
	[MessagePackObject(true)]
	public class PrintInfoDataContract
	{
		public PrintInfoDataContract()
		{ }

		public PrintInfoDataContract(uint time, int bay, int quadrant, int location)
		{
			Time = time;
			Bay = bay;
			Quadrant = quadrant;
			Location = location;
		}

		[DataMember]
		public uint Time { get; set; }

		[DataMember]
		public int Bay { get; set; }

		[DataMember]
		public int Quadrant { get; set; }

		[DataMember]
		public int Location { get; set; }

		public override string ToString()
		{
			// Time 40, Bay 3, Quadrant 1 and Location 7 give "Time: 40  -  Bay: 3  -  Quadrant: 1
			// -  Location: 7".
			return $"Time: {Time}  -  Bay: {Bay}  -  Quadrant: {Quadrant}  -  Location: {Location}";
		}
	}
}
