namespace selteVan
{
    /// <summary>
    /// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320) of a block of bytes.
    /// </summary>
    public class Crc32Calculator
    {
        private static readonly uint[] table = MakeTable();

        private static uint[] MakeTable()
        {
            uint[] tbl = new uint[256];
            for (uint i = 0; i < tbl.Length; ++i)
            {
                uint crc = i;
                for (int bit = 0; bit < 8; ++bit)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
                }
                tbl[i] = crc;
            }
            return tbl;
        }

        public uint CalcCrc(byte[] data_, int offset_, int count_)
        {
            uint crc = 0xFFFFFFFFu;
            for (int i = offset_; i < offset_ + count_; ++i)
            {
                crc = table[(crc ^ data_[i]) & 0xFF] ^ (crc >> 8);
            }
            return ~crc;
        }
    }
}
