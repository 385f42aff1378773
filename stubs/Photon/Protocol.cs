// Stand-in for the networking library's ExitGames.Client.Photon.Protocol, with a byte format of its
// own: one type byte before each value. Swap the reference to the real assembly to replace it.
namespace ExitGames.Client.Photon
{
    using System;
    using System.IO;

    /// <summary>
    /// Turns string, bool, byte, int, long, int[] and object[] values into bytes and back.
    /// </summary>
    public static class Protocol
    {
        public static byte[] Serialize(object obj)
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                Write(writer, obj);
                writer.Flush();
                return stream.ToArray();
            }
        }

        public static object Deserialize(byte[] data)
        {
            using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
            {
                return Read(reader);
            }
        }

        private static void Write(BinaryWriter writer, object value)
        {
            switch (value)
            {
                case string text:
                    writer.Write((byte)'s');
                    writer.Write(text);
                    break;
                case bool flag:
                    writer.Write((byte)'o');
                    writer.Write(flag);
                    break;
                case byte small:
                    writer.Write((byte)'b');
                    writer.Write(small);
                    break;
                case int number:
                    writer.Write((byte)'i');
                    writer.Write(number);
                    break;
                case long wide:
                    writer.Write((byte)'l');
                    writer.Write(wide);
                    break;
                case int[] numbers:
                    writer.Write((byte)'n');
                    writer.Write(numbers.Length);
                    foreach (int item in numbers)
                    {
                        writer.Write(item);
                    }
                    break;
                case object[] items:
                    writer.Write((byte)'z');
                    writer.Write(items.Length);
                    foreach (object item in items)
                    {
                        Write(writer, item);
                    }
                    break;
                // Null and any type not listed above throw here, while the real Photon Protocol
                // also writes null and further types such as short, float, double and Hashtable.
                default:
                    throw new ArgumentException("Protocol cannot write " + (value == null ? "null" : value.GetType().ToString()));
            }
        }

        private static object Read(BinaryReader reader)
        {
            byte type = reader.ReadByte();
            switch (type)
            {
                case (byte)'s':
                    return reader.ReadString();
                case (byte)'o':
                    return reader.ReadBoolean();
                case (byte)'b':
                    return reader.ReadByte();
                case (byte)'i':
                    return reader.ReadInt32();
                case (byte)'l':
                    return reader.ReadInt64();
                case (byte)'n':
                    int[] numbers = new int[reader.ReadInt32()];
                    for (int i = 0; i < numbers.Length; i++)
                    {
                        numbers[i] = reader.ReadInt32();
                    }
                    return numbers;
                case (byte)'z':
                    object[] items = new object[reader.ReadInt32()];
                    for (int i = 0; i < items.Length; i++)
                    {
                        items[i] = Read(reader);
                    }
                    return items;
                default:
                    throw new InvalidDataException("Protocol cannot read type byte " + type);
            }
        }
    }
}
