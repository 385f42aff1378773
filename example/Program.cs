/*
 * Runs a player and a room through their own Serialize and Deserialize, printing each byte count
 * and the decoded values, then prints a table of the EnumHelper rules for every RoomTag value.
 */
namespace QuickgameData.Example
{
    using System;

    /// <summary>
    /// Sends a player and a room through bytes and back, then lists the room-tag rules.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            PlayerData player = new PlayerData { Id = 7, Name = "Ada", UserID = 4021 };
            byte[] playerBytes = PlayerData.Serialize(player);
            // The decoded object goes straight into the format string, so this line shows whatever
            // its ToString gives rather than the fields one by one.
            Console.WriteLine("PlayerData, {0} bytes: {1}", playerBytes.Length, PlayerData.Deserialize(playerBytes));

            // One tag value feeds both Tag, stored as its byte, and Difficulty, derived from it by
            // GetDifficulty, so the two fields agree.
            RoomTag tag = RoomTag.COOPHard;
            RoomData room = new RoomData
            {
                Name = "Harbor Raid", Map = "Harbor", IsOpen = true, IsVisible = true, PlayerCount = 4, MaxPlayers = 4,
                MatchID = 5000000001L, Branch = "main", State = (byte)RoomState.GameRunning, Server = "game-1",
                FirstTeam = new[] { 11, 12 }, SecondTeam = new[] { 21, 22 }, Tag = (byte)tag, Difficulty = EnumHelper.GetDifficulty(tag),
            };
            byte[] roomBytes = RoomData.Serialize(room);
            // Deserialize is typed to return object, so the cast is needed to reach the fields
            // below.
            RoomData back = (RoomData)RoomData.Deserialize(roomBytes);
            Console.WriteLine("RoomData, {0} bytes: {1}", roomBytes.Length, back);
            // State and Tag travel as plain bytes; casting them back to RoomState and RoomTag
            // prints the member name instead of the number.
            Console.WriteLine(
                "  IsOpen {0}, IsVisible {1}, Players {2}/{3}, MatchID {4}, Branch {5}, State {6}, Server {7}",
                back.IsOpen, back.IsVisible, back.PlayerCount, back.MaxPlayers, back.MatchID, back.Branch, (RoomState)back.State, back.Server);
            Console.WriteLine(
                "  FirstTeam [{0}], SecondTeam [{1}], Tag {2}, Difficulty {3}",
                string.Join(", ", back.FirstTeam), string.Join(", ", back.SecondTeam), (RoomTag)back.Tag, back.Difficulty);

            Console.WriteLine();
            // Enum.GetValues yields every RoomTag member, so the table covers new members without
            // edits here.
            foreach (RoomTag each in Enum.GetValues(typeof(RoomTag)))
            {
                Console.WriteLine(
                    "{0,-15} IsPVP {1,-5} IsCoop {2,-5} IsRanked {3,-5} IsNonRanked {4,-5} Difficulty {5}",
                    each, EnumHelper.IsPVP(each), EnumHelper.IsCoop(each), EnumHelper.IsRanked(each), EnumHelper.IsNonRanked(each), EnumHelper.GetDifficulty(each));
            }
        }
    }
}
