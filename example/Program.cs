/*
 * Serializes one experiment object through DataContractSerializer to a memory stream and reads it
 * back, then through MessagePack to bytes, prints those bytes as JSON and deserializes them. Both
 * results go to Print, which reads the first entry of several lists, so the built experiment must
 * hold at least one deck, well, script step, print and injection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using MessagePack;

namespace LsaData.Example
{
	/// <summary>
	/// Builds an experiment with each kind of part, writes it as XML and as MessagePack, reads
	/// each back and prints what came back.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			var chip = new ChipDataContract { Id = Guid.NewGuid(), Name = "Chip A", SerialNumber = "SN-17", Type = "Lawn" };
			chip.RoiInfos.Add(new RoiInfoDataContract { Location = 3, SampleName = "mAb", SampleConcentration = 1.5 });
			var deck = new DeckSetupDataContract { Time = 40, Bay1PlateType = PlateType.Plate96Deep, Bay3PlateType = PlateType.Plate384Deep };
			// Quadrant and Order are set after the constructor runs; the tests expect both to come
			// back as 0 from either format.
			deck.Wells.Add(new WellInfoDataContract("W1", LiquidType.Antigen, 2.5f, 3, "C", 7) { Quadrant = 2, Order = 9 });
			var experiment = new ExperimentDataContract
			{
				Type = ExperimentType.KineticsCaptured,
				Chip = chip,
				ExperimentId = Guid.NewGuid(),
				RunDateTime = DateTime.UtcNow,
				RunTime = TimeSpan.FromMinutes(95)
			};
			experiment.RoiSets.Add(new RoiSetDataContract { Time = 12, Values = new List<float> { 0.25f, 0.5f } });
			experiment.ScriptInfos.Add(new ScriptInfoDataContract("Wash", ScriptType.Cycle, 30));
			experiment.DeckSetup.Add(deck);
			experiment.PrintInfos.Add(new PrintInfoDataContract(11, 2, 3, 14));
			experiment.Injections.Add(new InjectionInfoDataContract(5, 2, "B", 5));

			var serializer = new DataContractSerializer(typeof(ExperimentDataContract));
			var stream = new MemoryStream();
			serializer.WriteObject(stream, experiment);
			// WriteObject leaves the stream at its end, so without this rewind ReadObject would
			// find no data to read.
			stream.Position = 0;
			Print("XML", (ExperimentDataContract)serializer.ReadObject(stream));

			var bytes = MessagePackSerializer.Serialize(experiment);
			// The JSON view shows which members MessagePack actually wrote; the tests expect enums
			// to appear there as plain numbers.
			Console.WriteLine(MessagePackSerializer.ConvertToJson(bytes));
			Print("MessagePack", MessagePackSerializer.Deserialize<ExperimentDataContract>(bytes));
		}

		/// <summary>
		/// Indexes [0] on DeckSetup, Wells, ScriptInfos, PrintInfos and Injections, so it throws if
		/// a format brings back any of these lists empty.
		/// </summary>
		private static void Print(string format, ExperimentDataContract back)
		{
			var deck = back.DeckSetup[0];
			var well = deck.Wells[0];
			Console.WriteLine($"{format} round trip: {back.Type}, {back.RoiSets.Count} ROI set, script step {back.ScriptInfos[0].Name}");
			// The tests expect a MessagePack round trip to return a null Chip, so this prints
			// "(dropped)" and an ROI count of 0.
			Console.WriteLine($"  Chip: {back.Chip?.Name ?? "(dropped)"}, ROIs: {back.Chip?.RoiInfos.Count ?? 0}");
			// The O format shows the full round-trip date and time, so any lost ticks or Kind
			// would be visible.
			Console.WriteLine($"  ExperimentId: {back.ExperimentId}, RunDateTime: {back.RunDateTime:O}, RunTime: {back.RunTime}");
			Console.WriteLine($"  Deck Time: {deck.Time}, Bay1: {deck.Bay1PlateType}, Bay3: {deck.Bay3PlateType}");
			Console.WriteLine($"  Well: {well}  -  Quadrant: {well.Quadrant}, Order: {well.Order}");
			Console.WriteLine($"  Print: {back.PrintInfos[0]}");
			Console.WriteLine($"  Injection: {back.Injections[0]}");
		}
	}
}
