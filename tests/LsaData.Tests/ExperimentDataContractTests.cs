/*
 * BuildExperiment fills every member of an experiment with fixed values, and each round trip
 * compares the result with it. AssertTypeAndListsKept holds what both formats keep and
 * AssertChipKept checks a chip field by field. The DataContract test adds the ids, dates and deck
 * members on top of these. The MessagePack test expects those same members to come back as
 * defaults, and also checks a chip serialized on its own. The last test checks the ToString text
 * directly, without serializing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using MessagePack;
using Xunit;

namespace LsaData.Tests
{
	/// <summary>
	/// Round trips an experiment with each kind of part through both serializers, and checks the
	/// text lines of injections, prints and wells.
	/// </summary>
	public class ExperimentDataContractTests
	{
		private static ExperimentDataContract BuildExperiment()
		{
			// Unlike the example program, Notes is set here so that AssertChipKept can check it.
			var chip = new ChipDataContract { Id = Guid.NewGuid(), Name = "Chip A", Notes = "spare", SerialNumber = "SN-17", Type = "Lawn" };
			chip.RoiInfos.Add(new RoiInfoDataContract { Location = 3, SampleName = "mAb", SampleConcentration = 1.5 });
			var deck = new DeckSetupDataContract
			{
				Time = 40,
				Bay1PlateType = PlateType.Plate96Deep,
				Bay2PlateType = PlateType.Plate384Standard,
				Bay3PlateType = PlateType.Plate384Deep,
				Bay4PlateType = PlateType.None,
				Bay5PlateType = PlateType.Plate96Standard
			};
			deck.Wells.Add(new WellInfoDataContract("W1", LiquidType.Antigen, 2.5f, 3, "C", 7) { Quadrant = 2, Order = 9 });
			var experiment = new ExperimentDataContract
			{
				Type = ExperimentType.KineticsCaptured,
				Chip = chip,
				ExperimentId = Guid.NewGuid(),
				ScriptId = Guid.NewGuid(),
				RunDateTime = new DateTime(2026, 3, 4, 5, 6, 7, DateTimeKind.Utc),
				ExportedDateTime = new DateTime(2026, 3, 5, 8, 9, 10, DateTimeKind.Utc),
				RunTime = TimeSpan.FromMinutes(95)
			};
			// The negative value checks that the sign of a float survives each format.
			experiment.RoiSets.Add(new RoiSetDataContract { Time = 12, Values = new List<float> { 0.25f, -1.5f } });
			experiment.ScriptInfos.Add(new ScriptInfoDataContract("Wash", ScriptType.Cycle, 30));
			experiment.DeckSetup.Add(deck);
			experiment.PrintInfos.Add(new PrintInfoDataContract(11, 2, 3, 14));
			experiment.Injections.Add(new InjectionInfoDataContract(5, 2, "B", 5));
			return experiment;
		}

		/// <summary>
		/// Type and the five lists, which both formats keep; a well's Quadrant and Order neither keeps.
		/// </summary>
		private static void AssertTypeAndListsKept(ExperimentDataContract back)
		{
			Assert.Equal(ExperimentType.KineticsCaptured, back.Type);
			Assert.Equal(12u, Assert.Single(back.RoiSets).Time);
			Assert.Equal(new List<float> { 0.25f, -1.5f }, back.RoiSets[0].Values);
			var script = Assert.Single(back.ScriptInfos);
			Assert.Equal(("Wash", ScriptType.Cycle, 30u), (script.Name, script.Type, script.Time));
			var deck = Assert.Single(back.DeckSetup);
			Assert.Equal((PlateType.Plate384Deep, PlateType.None, PlateType.Plate96Standard), (deck.Bay3PlateType, deck.Bay4PlateType, deck.Bay5PlateType));
			var well = Assert.Single(deck.Wells);
			Assert.Equal(("W1", LiquidType.Antigen, 2.5f, 3, "C", 7), (well.Name, well.LiquidType, well.Concentration, well.Bay, well.Letter, well.Number));
			Assert.Equal((0, 0), (well.Quadrant, well.Order));
			Assert.Equal("Time: 11  -  Bay: 2  -  Quadrant: 3  -  Location: 14", Assert.Single(back.PrintInfos).ToString());
			Assert.Equal("Time: 5  -  Location: 2B5", Assert.Single(back.Injections).ToString());
		}

		private static void AssertChipKept(ChipDataContract chip, ChipDataContract back)
		{
			Assert.Equal((chip.Id, "Chip A", "spare", "SN-17", "Lawn"), (back.Id, back.Name, back.Notes, back.SerialNumber, back.Type));
			var roi = Assert.Single(back.RoiInfos);
			Assert.Equal((3, "mAb", 1.5), (roi.Location, roi.SampleName, roi.SampleConcentration));
		}

		[Fact]
		public void DataContractRoundTripKeepsEveryDataMember()
		{
			var experiment = BuildExperiment();
			var serializer = new DataContractSerializer(typeof(ExperimentDataContract));
			var stream = new MemoryStream();
			serializer.WriteObject(stream, experiment);
			// Rewind so that ReadObject starts at the first written byte.
			stream.Position = 0;

			var back = (ExperimentDataContract)serializer.ReadObject(stream);

			AssertTypeAndListsKept(back);
			AssertChipKept(experiment.Chip, back.Chip);
			Assert.Equal((experiment.ExperimentId, experiment.ScriptId), (back.ExperimentId, back.ScriptId));
			Assert.Equal((experiment.RunDateTime, experiment.ExportedDateTime, experiment.RunTime), (back.RunDateTime, back.ExportedDateTime, back.RunTime));
			var deck = back.DeckSetup[0];
			// Deck Time, Bay1 and Bay2 are checked only here because the MessagePack test expects
			// defaults for them.
			Assert.Equal((40u, PlateType.Plate96Deep, PlateType.Plate384Standard), (deck.Time, deck.Bay1PlateType, deck.Bay2PlateType));
		}

		[Fact]
		public void MessagePackRoundTripKeepsTypeAndListsOnly()
		{
			var bytes = MessagePackSerializer.Serialize(BuildExperiment());

			var back = MessagePackSerializer.Deserialize<ExperimentDataContract>(bytes);

			AssertTypeAndListsKept(back);
			// Everything outside the type and the lists comes back empty or default: no chip,
			// Guid.Empty ids, default dates and a zero run time.
			Assert.Null(back.Chip);
			Assert.Equal((Guid.Empty, Guid.Empty), (back.ExperimentId, back.ScriptId));
			Assert.Equal((default(DateTime), default(DateTime), TimeSpan.Zero), (back.RunDateTime, back.ExportedDateTime, back.RunTime));
			var deck = back.DeckSetup[0];
			// Bay1 and Bay2 read back as SampleBlock instead of the values set, while Bay3 to Bay5
			// are kept.
			Assert.Equal((0u, PlateType.SampleBlock, PlateType.SampleBlock), (deck.Time, deck.Bay1PlateType, deck.Bay2PlateType));
			var json = MessagePackSerializer.ConvertToJson(bytes);
			// A number rather than a name shows the enum was written as an integer; the trailing
			// comma makes sure the whole value is matched and not only a prefix of a longer
			// number.
			Assert.Contains("\"Type\":5,", json);
			Assert.Contains("\"Bay3PlateType\":4,", json);
		}

		[Fact]
		public void MessagePackWritesChipRoiInfosAsArrays()
		{
			// Serialized on its own, the chip round trips in full, although it is dropped when
			// nested in an experiment.
			var chip = BuildExperiment().Chip;
			var bytes = MessagePackSerializer.Serialize(chip);

			var back = MessagePackSerializer.Deserialize<ChipDataContract>(bytes);

			AssertChipKept(chip, back);
			// Each ROI is written as a positional array of location, sample name and concentration
			// rather than as a map of names.
			Assert.Contains("\"RoiInfos\":[[3,\"mAb\",1.5]]", MessagePackSerializer.ConvertToJson(bytes));
		}

		[Fact]
		public void TextLinesJoinTheLocationParts()
		{
			// The location joins bay 2, letter B and number 5 with no separator, giving 2B5.
			Assert.Equal("Time: 5  -  Location: 2B5", new InjectionInfoDataContract(5, 2, "B", 5).ToString());
			Assert.Equal("Time: 11  -  Bay: 2  -  Quadrant: 3  -  Location: 14", new PrintInfoDataContract(11, 2, 3, 14).ToString());
			// The well line leaves out the name, liquid type and concentration.
			Assert.Equal("Bay: 3  -  Letter: C  -  Number: 7", new WellInfoDataContract("W1", LiquidType.Antigen, 2.5f, 3, "C", 7).ToString());
		}
	}
}
