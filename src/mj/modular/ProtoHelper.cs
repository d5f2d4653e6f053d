/*
 * Round-trips objects through protobuf-net: Serialize writes an object to a trimmed byte array,
 * Deserialize reads one back, and MemCopy chains the two to make an independent copy.
 */
namespace mj.modular
{
    using System.IO;
    using ProtoBuf;

    public class ProtoHelper
    {
        public static byte[] Serialize<T>(T obj)
        {
            using (MemoryStream m = new MemoryStream())
            {
                ProtoBuf.Serializer.Serialize<T>(m, obj);
                // GetBuffer returns the whole internal buffer, which can be longer than the data,
                // and Position marks where writing stopped, so only that many bytes are copied.
                byte[] result = new byte[m.Position];
                System.Array.Copy(m.GetBuffer(), result, result.Length);

                return result;
            }
        }

        public static T Deserialize<T>(byte[] data)
        {
            System.IO.MemoryStream m = new System.IO.MemoryStream(data);
            return ProtoBuf.Serializer.Deserialize<T>(m);
        }

        public static T MemCopy<T>(T obj)
        {
            byte[] objBytes = Serialize<T>(obj);

            // Only the members that protobuf-net serializes for T carry over into the copy.
            return Deserialize<T>(objBytes);
        }
    }
}
