// Stands in for the fiscal register's picture memory: the logo (flash area 100) and the pictures
// (areas 101 and up) that FLASH writes as 1-bit BMP images, or erases with zero bytes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace FiscalDevice
{
    public partial class Register
    {
        public const int PICTURE_AREA = 100;

        // pictures kept by area, and the area FLASH is writing now (null: the firmware image)
        private readonly Dictionary<int, byte[]> pictures = new Dictionary<int, byte[]>();
        private int? flashArea;
        private byte[] areaImage;

        private void AddDeviceHandlers()
        {
            On("FLASH:MODE", FlashArea);
        }

        /// <summary>
        /// FLASH with OFFSET of 100 or more in MODE 1 opens that picture area; MODE 2 writes into
        /// it, MODE 3 keeps a 1-bit BMP or, when all bytes are zero, erases the area. Any other
        /// FLASH goes to the firmware image.
        /// </summary>
        private XElement FlashArea(XElement c)
        {
            long mode = Number(FirstValue(c));
            if (mode == 1)
            {
                long area = Number(Attr(c, "OFFSET"), 0);
                flashArea = null;
                // pictures take areas 100 to 109; 123 and 124 are the firmware and built-in images
                if (area < PICTURE_AREA || area > PICTURE_AREA + 9)
                    return Flash(c);
                long len = Number(Attr(c, "LENGTH"));
                Require(len > 0 && len <= 65536, ERR_PARAM);
                flashArea = (int)area;
                areaImage = new byte[len];
                return Ok("AREA", area, "LENGTH", len);
            }
            if (flashArea == null)
                return Flash(c);
            if (mode == 2)
            {
                long off = Number(Attr(c, "OFFSET"), 0), n = Number(Attr(c, "LENGTH"));
                byte[] data = Messages.FromHex(c.Value.Trim());
                Require(data != null && data.Length == n && off >= 0 && off + n <= areaImage.Length, ERR_PARAM);
                Array.Copy(data, 0, areaImage, off, n);
                return Ok("OFFSET", off, "LENGTH", n);
            }
            Require(mode == 3, ERR_PARAM);
            int at = flashArea.Value;
            byte[] image = areaImage;
            flashArea = null;
            areaImage = null;
            if (image.All(b => b == 0))
            {
                pictures.Remove(at);
                return Ok("AREA", at, "SIZE", 0);
            }
            // a BMP file: "BM", pixel data offset at 10, width at 18, height at 22, bits per pixel at 28
            Require(image.Length > 62 && image[0] == 'B' && image[1] == 'M' && BitConverter.ToUInt16(image, 28) == 1, ERR_PARAM);
            pictures[at] = image;
            return Ok("AREA", at, "WIDTH", BitConverter.ToInt32(image, 18), "HEIGHT", Math.Abs(BitConverter.ToInt32(image, 22)),
                "SIZE", image.Length, "CRC32", Messages.Crc32(image).ToString("X8"));
        }
    }
}
