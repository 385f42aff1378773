/*
 * Converts a player's Id, Name and UserID to and from a byte array through Photon's Protocol,
 * packing them as a three-element object array. Serialize and Deserialize must use the same
 * positions.
 */
namespace QuickgameData
{
    using System.Text;
    using ExitGames.Client.Photon;

    public class PlayerData
    {
        public string Name = "";
        public int Id;

        public int UserID;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Id: {0}, Name: {1}, UserID: {2}", this.Id, this.Name, this.UserID);
            return sb.ToString();
        }


        /// <summary>
        /// The casts expect the layout Serialize writes; a shorter array or another element type
        /// throws.
        /// </summary>
        public static object Deserialize(byte[] data)
        {
            object[] array = (object[])Protocol.Deserialize(data);
            PlayerData result = new PlayerData();
            result.Id = (int)array[0];
            result.Name = (string)array[1];
            result.UserID = (int)array[2];

            return result;
        }

        /// <summary>
        /// Position 0 holds Id, 1 holds Name and 2 holds UserID.
        /// </summary>
        public static byte[] Serialize(object customType)
        {
            PlayerData data = (PlayerData)customType;
            object[] array = new object[3];

            array[0] = data.Id;
            array[1] = data.Name;
            array[2] = data.UserID;
            return Protocol.Serialize(array);
        }

    }
    
}
