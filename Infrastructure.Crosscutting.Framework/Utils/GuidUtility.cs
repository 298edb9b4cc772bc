using System;
using System.Security.Cryptography;
using System.Text;

namespace Infrastructure.Crosscutting.Framework.Utils
{
    /// <summary>
    /// Name-based (version 5, SHA-1) UUIDs as RFC 4122 defines them: the same namespace and name
    /// always give the same GUID.
    /// </summary>
    public static class GuidUtility
    {
        public static readonly Guid IsoOidNamespace = new Guid("6ba7b812-9dad-11d1-80b4-00c04fd430c8");

        public static Guid Create(Guid namespaceId, string name)
        {
            var namespaceBytes = namespaceId.ToByteArray();
            SwapByteOrder(namespaceBytes);

            var nameBytes = Encoding.UTF8.GetBytes(name);
            var data = new byte[namespaceBytes.Length + nameBytes.Length];
            Buffer.BlockCopy(namespaceBytes, 0, data, 0, namespaceBytes.Length);
            Buffer.BlockCopy(nameBytes, 0, data, namespaceBytes.Length, nameBytes.Length);

            var hash = SHA1.HashData(data);
            var guid = new byte[16];
            Array.Copy(hash, guid, 16);
            guid[6] = (byte)((guid[6] & 0x0F) | 0x50);
            guid[8] = (byte)((guid[8] & 0x3F) | 0x80);

            SwapByteOrder(guid);
            return new Guid(guid);
        }

        // Guid keeps its first three fields little-endian; RFC 4122 orders every byte big-endian.
        private static void SwapByteOrder(byte[] guid)
        {
            Array.Reverse(guid, 0, 4);
            Array.Reverse(guid, 4, 2);
            Array.Reverse(guid, 6, 2);
        }
    }
}
