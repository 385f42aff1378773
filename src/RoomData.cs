/*
 * Carries a room's description and converts it to and from a byte array through Photon's Protocol,
 * as a fourteen-element object array. Serialize writes each field at a fixed position and
 * Deserialize casts the same positions back. The array order differs from the field declaration
 * order, so both methods must be changed together.
 */
namespace QuickgameData
{
    using System.Text;
    using ExitGames.Client.Photon;

    public class RoomData
    {
        public string Name = string.Empty;
        public string Map = string.Empty;
        public bool IsOpen;
        public bool IsVisible;
        public int PlayerCount;
        public byte MaxPlayers;
        public long MatchID;
        public string Branch = string.Empty;
        /// <summary>
        /// Stored as a raw byte, not as a RoomState value.
        /// </summary>
        public byte State;
        public string Server = string.Empty;

        /// <summary>
        /// The team arrays start empty rather than null.
        /// </summary>
        public int[] FirstTeam = new int[0];
        public int[] SecondTeam = new int[0];

        public byte Difficulty;

        /// <summary>
        /// Raw byte, not a RoomTag value, so EnumHelper's methods need a cast to use it.
        /// </summary>
        public byte Tag;

        /// <summary>
        /// Only Name and Map are printed.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Name: {0}, Map: {1}", this.Name, this.Map);
            return sb.ToString();
        }


        /// <summary>
        /// Each cast must match the type Serialize stored. For example, MaxPlayers at position 4
        /// must be a byte and MatchID at position 5 a long, or the cast throws.
        /// </summary>
        public static object Deserialize(byte[] data)
        {
            object[] array = (object[])Protocol.Deserialize(data);
            RoomData result = new RoomData();
            result.Name = (string)array[0];
            result.Map = (string)array[1];
            result.IsOpen = (bool)array[2];
            result.IsVisible = (bool)array[3];
            result.MaxPlayers = (byte)array[4];
            result.MatchID = (long)array[5];

            result.Branch = (string)array[6];
            result.PlayerCount = (int)array[7];

            result.State = (byte)array[8];
            result.Server = (string)array[9];
            result.Tag = (byte)array[10];
            result.FirstTeam = (int[])array[11];
            result.SecondTeam = (int[])array[12];
            result.Difficulty = (byte)array[13];

            return result;
        }

        /// <summary>
        /// MaxPlayers sits at position 4 before MatchID, and PlayerCount at position 7 after
        /// Branch, so the positions don't follow the field order.
        /// </summary>
        public static byte[] Serialize(object customType)
        {
            RoomData data = (RoomData)customType;
            object[] array = new object[14];

            array[0] = data.Name;
            array[1] = data.Map;
            array[2] = data.IsOpen;
            array[3] = data.IsVisible;
            array[4] = data.MaxPlayers;
            array[5] = data.MatchID;

            array[6] = data.Branch;
            array[7] = data.PlayerCount;

            array[8] = data.State;
            array[9] = data.Server;
            array[10] = data.Tag;
            array[11] = data.FirstTeam;
            array[12] = data.SecondTeam;
            array[13] = data.Difficulty;

            return Protocol.Serialize(array);
        }
    }
    
}
