/*
 * Checks that PlayerData and RoomData survive a trip through bytes and give the expected ToString
 * text, that the EnumHelper tag rules and GetDifficulty return the expected values, and that the
 * wire enums keep their byte codes. Deserialize is also expected to throw when a slot is missing
 * or holds the wrong boxed type. The fixtures are built by SampleRoom, read back as bare Protocol
 * arrays by RoomSlotsOnTheWire and flattened for comparison by Slots.
 */
namespace QuickgameData.Tests
{
    using System;
    using System.Linq;
    using ExitGames.Client.Photon;
    using Xunit;

    public class QuickgameDataTests
    {
        [Fact]
        public void PlayerDataRoundTripsThroughBytes()
        {
            PlayerData player = new PlayerData { Id = 7, Name = "Ada", UserID = 4021 };

            PlayerData back = (PlayerData)PlayerData.Deserialize(PlayerData.Serialize(player));

            // Packing both sides into object arrays checks all three fields in one assert, and
            // xUnit compares the boxed ints and the string by value.
            Assert.Equal(new object[] { 7, "Ada", 4021 }, new object[] { back.Id, back.Name, back.UserID });
        }

        [Fact]
        public void RoomDataRoundTripsAllFourteenSlots()
        {
            RoomData back = (RoomData)RoomData.Deserialize(RoomData.Serialize(SampleRoom()));

            // A fresh SampleRoom is built for the expected side, so the check does not depend on
            // Serialize leaving its input untouched; xUnit compares the nested team arrays by
            // their items.
            Assert.Equal(Slots(SampleRoom()), Slots(back));
        }

        /// <summary>
        /// Each row gives a tag, then the expected IsPVP, IsCoop, IsRanked and IsNonRanked;
        /// QuickRoom, Dev2 and CustomRoom expect all four false.
        /// </summary>
        [Theory]
        [InlineData(RoomTag.SoloRanked, true, false, true, false)]
        [InlineData(RoomTag.SoloNonRanked, true, false, false, true)]
        [InlineData(RoomTag.TeamRanked, false, true, true, false)]
        [InlineData(RoomTag.TeamNonRanked, false, true, false, true)]
        [InlineData(RoomTag.COOPEasy, false, true, false, true)]
        [InlineData(RoomTag.COOPMedium, false, true, false, true)]
        [InlineData(RoomTag.COOPHard, false, true, false, true)]
        [InlineData(RoomTag.QuickRoom, false, false, false, false)]
        [InlineData(RoomTag.Dev2, false, false, false, false)]
        [InlineData(RoomTag.CustomRoom, false, false, false, false)]
        public void RoomTagRulesClassifyEachTag(RoomTag tag, bool pvp, bool coop, bool ranked, bool nonRanked)
        {
            Assert.Equal(
                new[] { pvp, coop, ranked, nonRanked },
                new[] { EnumHelper.IsPVP(tag), EnumHelper.IsCoop(tag), EnumHelper.IsRanked(tag), EnumHelper.IsNonRanked(tag) });
        }

        /// <summary>
        /// The three COOP tags expect 0, 127 and 255; TeamRanked, which is not COOP, expects the
        /// middle value 127.
        /// </summary>
        [Theory]
        [InlineData(RoomTag.COOPEasy, 0)]
        [InlineData(RoomTag.COOPMedium, 127)]
        [InlineData(RoomTag.COOPHard, 255)]
        [InlineData(RoomTag.TeamRanked, 127)]
        public void GetDifficultyMapsCoopTagsAndDefaultsToMiddle(RoomTag tag, byte difficulty)
        {
            Assert.Equal(difficulty, EnumHelper.GetDifficulty(tag));
        }

        [Fact]
        public void ToStringGivesTheTextForLogs()
        {
            Assert.Equal("Id: 7, Name: Ada, UserID: 4021", new PlayerData { Id = 7, Name = "Ada", UserID = 4021 }.ToString());
            // Only Name and Map are expected in the room's text, even though the room carries
            // fourteen values.
            Assert.Equal("Name: Harbor Raid, Map: Harbor", SampleRoom().ToString());
        }

        [Fact]
        public void WireCodesKeepTheirByteValues()
        {
            // Enum.GetValues orders members by value, so each string lists codes in ascending
            // order; renaming, renumbering, adding or removing a member changes it.
            Assert.Equal("RoomFound=251 StatusUpdate=252", Codes<QuickgameEvent>());
            Assert.Equal(
                "EchoOperation=100 RoomList=101 GameOperation=102 RequestDevRoom=103 RequestQuickRoom=104 RequestCancel=105 "
                + "SetDevParams=106 PlayerList=107 AddTestPlayers=108 JoinPartyRoom=109 ChangeRoomProperties=215",
                Codes<QuickgameOperationCodes>());
            Assert.Equal(
                "Map=100 Response=101 RoomList=102 Room=103 PlayerData=104 PlayersToStart=105 Stage=106 Branch=107 Tag=108 "
                + "PlayerList=109 PartyData=110 GameId=111 ServerAddress=112",
                Codes<QuickgameParameterCodes>());
            // For QuickgameStatus and RoomState only one member each is pinned.
            Assert.Equal(0, (byte)QuickgameStatus.Success);
            Assert.Equal(1, (byte)RoomState.Lobby);
            Assert.Equal(
                "QuickRoom=0 SoloRanked=1 SoloNonRanked=2 TeamRanked=3 TeamNonRanked=4 Dev1=5 Dev2=6 Dev3=7 CustomRoom=8 ChatRoom=9 "
                + "TournamentRoom=10 DefaultRoom=11 HostedRoom=12 HotFingers=13 COOPEasy=14 COOPMedium=15 COOPHard=16",
                Codes<RoomTag>());
            Assert.Equal("Development=0 Testing=1 Stable=2 Beta=3 Production=4", Codes<GameStage>());
        }

        [Fact]
        public void DeserializeThrowsOnAMissingOrRetypedSlot()
        {
            object[] missing = RoomSlotsOnTheWire();
            // Array.Resize cuts the fourteen wire slots to 13, dropping the last, and reading it
            // is expected to throw IndexOutOfRangeException instead of leaving the field at its
            // default.
            Array.Resize(ref missing, 13);
            Assert.Throws<IndexOutOfRangeException>(() => RoomData.Deserialize(Protocol.Serialize(missing)));

            object[] intForByte = RoomSlotsOnTheWire();
            // The int 4 goes out with Protocol's 'i' tag and comes back as a boxed int; unboxing a
            // boxed int as byte throws InvalidCastException, and so would a boxed int unboxed as
            // long in the next case.
            intForByte[4] = 4;
            Assert.Throws<InvalidCastException>(() => RoomData.Deserialize(Protocol.Serialize(intForByte)));

            object[] intForLong = RoomSlotsOnTheWire();
            intForLong[5] = 5;
            Assert.Throws<InvalidCastException>(() => RoomData.Deserialize(Protocol.Serialize(intForLong)));

            // Two values for PlayerData, one short of its three fields.
            Assert.Throws<IndexOutOfRangeException>(() => PlayerData.Deserialize(Protocol.Serialize(new object[] { 7, "Ada" })));
        }

        private static RoomData SampleRoom()
        {
            return new RoomData
            {
                Name = "Harbor Raid", Map = "Harbor", IsOpen = true, IsVisible = false, PlayerCount = 3, MaxPlayers = 4,
                MatchID = 5000000001L, Branch = "main", State = (byte)RoomState.GameRunning, Server = "game-1",
                Tag = (byte)RoomTag.COOPHard, FirstTeam = new[] { 11, 12 }, SecondTeam = new[] { 21 }, Difficulty = 255,
            };
        }

        private static object[] Slots(RoomData room)
        {
            return new object[]
            {
                room.Name, room.Map, room.IsOpen, room.IsVisible, room.MaxPlayers, room.MatchID, room.Branch,
                room.PlayerCount, room.State, room.Server, room.Tag, room.FirstTeam, room.SecondTeam, room.Difficulty,
            };
        }

        private static object[] RoomSlotsOnTheWire()
        {
            // The cast expects RoomData.Serialize to write one object array through Protocol, so
            // this returns the raw slots ready to be broken by the test above.
            return (object[])Protocol.Deserialize(RoomData.Serialize(SampleRoom()));
        }

        private static string Codes<T>()
        {
            // Convert.ToByte turns each member into its numeric code, for example RoomTag.COOPHard
            // becomes "COOPHard=16"; a value above 255 would throw OverflowException.
            return string.Join(" ", Enum.GetValues(typeof(T)).Cast<Enum>().Select(code => code + "=" + Convert.ToByte(code)));
        }
    }
}
