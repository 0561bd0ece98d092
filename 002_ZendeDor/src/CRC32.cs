using selteVan;

namespace ZendeDor
{
    /// <summary>
    /// CRC-32 of firmware images and notice files.
    /// </summary>
    public static class CRC32
    {
        public static uint GetCRC32(byte[] data, int len)
        {
            return new Crc32Calculator().CalcCrc(data, 0, len);
        }

        /// <summary>
        /// CRC-32 of the first len bytes without the bytes from skipFirst to skipLast (the place of
        /// the checksum itself).
        /// </summary>
        public static uint GetCRC32(byte[] data, int len, int skipFirst, int skipLast)
        {
            byte[] rest = new byte[len - (skipLast - skipFirst + 1)];
            Array.Copy(data, 0, rest, 0, skipFirst);
            Array.Copy(data, skipLast + 1, rest, skipFirst, len - skipLast - 1);
            return GetCRC32(rest, rest.Length);
        }
    }
}
