/*
 * Static helpers shared by the connection classes and the UI: text encodings for device traffic,
 * byte slicing and comparison, a millisecond clock, the window title, parsing of comma lists and
 * digit strings, recognition of answers that begin with "<OK", and in-place preparation of a
 * monochrome BMP. IsXmlOK on bytes relies on CmpBytes, and ConvertToSolrerexBmp changes the array
 * it is given instead of returning a copy.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace ZendeDor.wizard
{
    public class FiscalCommon
    {
        public static string GetBaseDir()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public static Encoding GetEncodingWinRU()
        {
            // FiscalSerialPort and FiscalTcpClient encode commands and decode answers with this
            // encoding.
            return Encoding.GetEncoding("windows-1251") ?? Encoding.ASCII;
        }

        public static Encoding GetDeviceEncoding()
        {
            return Encoding.GetEncoding("cp866") ?? Encoding.ASCII;
        }

        public static byte[] GetSubArray(byte[] bytes, int startPos, int endPos)
        {
            // Null or empty input, a negative position, or a range that is empty or reversed gives
            // null instead of an empty array.
            if (bytes==null|| bytes.Length==0 || 0>startPos || 0> endPos || startPos >= endPos)
            {
                return null;
            }
            // endPos is exclusive: GetSubArray(b, 2, 5) copies b[2], b[3] and b[4].
            byte[] ret = new byte[endPos-startPos];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = bytes[startPos+i];
            }
            return ret;
        }

        public static long GetTickMillis()
        {
            // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds; this uses local
            // time.
            return System.DateTime.Now.Ticks/10000;
        }

        public static string GetAppTitle()
        {
            try
            {
                // The title is the assembly name and version joined by a space; any failure
                // reading them falls back to the fixed name below.
                var version = typeof(StartForm).Assembly
                   .GetName().Version;

                return typeof(StartForm).Assembly.GetName().Name + " " + version.ToString();
            }
            catch { }
            return "ZendeDor";
        }

        /// <summary>
        /// запятане разделенный массив в числа
        /// </summary>
        public static int[] IntArrayFromTxt(string txtIntArray)
        {
            if (string.IsNullOrEmpty(txtIntArray))
            {
                return null;
            }
            // Example: "1,,x, 7" splits into "1", "", "x" and " 7", which parse to 1, -1, -1 and
            // 7, since Convert.ToInt32 accepts surrounding spaces but throws on empty or
            // non-numeric text.
            var txtItems = txtIntArray.Trim().Split(',');
            if (txtItems == null || 0 == txtItems.Length)
            {
                return null;
            }
            // Parse integer
            int[] intArray = new int[txtItems.Length];
            for (int i = 0; i < txtItems.Length; i++)
            {
                try
                {
                    intArray[i] = Convert.ToInt32(txtItems[i]);
                }
                catch
                {
                    // -1 marks an item that did not parse, so the array length always matches the
                    // number of comma-separated items.
                    intArray[i] = -1;
                }
            }
            return intArray;

        }

        public static bool IsXmlOK(byte[] byteAnswer)
        {
            if (byteAnswer == null || 1>byteAnswer.Length)
            {
                return false;
            }
            // The byte check is case-sensitive, and an answer shorter than three bytes fails
            // because CmpBytes returns -1 for it.
            byte[] okStart = { (byte)'<', (byte)'O', (byte)'K' };
            return 0 == FiscalCommon.CmpBytes(byteAnswer, 0, okStart, 0, okStart.Length);
        }

        public static bool IsXmlOK(string byteAnswer)
        {
            string okStart = "<OK";
            // Unlike the byte overload, this check ignores case under the current culture, so
            // "<ok" also passes; null returns false.
            return null != byteAnswer && 0 == String.Compare(byteAnswer, 0, okStart, 0, okStart.Length, System.Threading.Thread.CurrentThread.CurrentCulture, System.Globalization.CompareOptions.IgnoreCase);
        }

        /// <summary>
        /// сравнить массивы байтов лексикографически (как string).compareTo
        /// </summary>
        public static long CmpBytes(byte[] left, int leftOffset, byte[] right, int rightOffset, int cmpLen)
        {
            // A side with fewer than cmpLen bytes after its offset is ordered first: left too
            // short gives -1, else right too short gives 1.
            if (left.Length - leftOffset < cmpLen)
            {
                return -1;
            }
            if (right.Length- rightOffset < cmpLen)
            {
                return 1;
            }
            for (int i = 0; i < cmpLen; i++)
            {
                if (left[leftOffset + i] != right[rightOffset + i])
                {
                    // Returns the difference of the first unequal pair, e.g. 'A' (65) against 'C'
                    // (67) gives -2.
                    return left[leftOffset + i]- right[rightOffset + i];
                }
            }
            return 0;
        }

        public static bool IsNumber(string txt)
        {
            if (string.IsNullOrEmpty(txt))
            {
                return false;
            }
            int i = 0;
            // Char.IsNumber accepts any Unicode numeric character, not only ASCII digits; signs,
            // spaces and decimal points make the result false.
            for (; i < txt.Length && Char.IsNumber(txt, i); i++){}
            return i == txt.Length;
        }

        /// <summary>
        /// подготовить монохромный bmp для устройства:
        /// допускается только 1 бит на точку и палитра из 2-х цветов;
        /// если первый цвет палитры черный - точки инвертируются, а цвета палитры меняются местами
        /// </summary>
        /// <param name="bmpFile">загруженный файл</param>
        /// <returns>false - формат не подходит</returns>
        public static bool ConvertToSolrerexBmp(byte[] bmpFile)
        {
            if (bmpFile == null || bmpFile.Length < 14)
            {
                return false;
            }
            // Standard BMP layout: a 14-byte file header, then the DIB header, whose size is read
            // at offset 14; width, height, bit depth and palette size are read from fixed offsets
            // inside it.
            var dibHeaderSize = BitConverter.ToUInt32(bmpFile, 14);
            var pixelDataOffset = BitConverter.ToUInt32(bmpFile, 10);
            var bitsPerPixel = BitConverter.ToUInt16(bmpFile, 28);
            // The palette follows the DIB header, and each entry takes 4 bytes, so the second
            // colour starts 4 bytes after the first.
            int RGB1 = 14 + (int)dibHeaderSize;
            int RGB2 = 14 + (int)dibHeaderSize + 4;
            // число цветов в палитре
            var paletteColorCount = BitConverter.ToUInt16(bmpFile, 46);
            // Image width
            var Width = BitConverter.ToUInt16(bmpFile, 18);
            // Image height
            var Height = BitConverter.ToUInt16(bmpFile, 22);
            // The mask keeps the three colour bytes and drops the fourth, reserved byte of each
            // palette entry.
            var cl1 = BitConverter.ToUInt32(bmpFile, RGB1) & 0x00ffffff;
            var cl2 = BitConverter.ToUInt32(bmpFile, RGB2) & 0x00ffffff;
            // 0 colours in the header means all 2 of a 1-bit palette (the BMP that Mono's GDI+ writes)
            if (1 != bitsPerPixel || (2 != paletteColorCount && 0 != paletteColorCount))
            {
                return false;
            }
            if (0x000000 != cl1)
            {
                return true; // первый цвет палитры не черный - преобразование не требуется
            }
            // Each pixel row holds Width bits rounded up to whole bytes and padded to a multiple
            // of 4; e.g. Width 100 gives 13 bytes, padded to 16, so Height 50 means 800 bytes to
            // invert.
            int lenInput = Width/8+ Convert.ToInt32(Width%8!=0);
            int lenInBytes = (lenInput / 4 + Convert.ToInt32(lenInput % 4 != 0)) * 4 * Height;
            for (int inv= 0; inv< lenInBytes; inv++)
            {
                // Stops at the end of the array if the computed pixel area reaches past it.
                if (pixelDataOffset + inv >= bmpFile.Length)
                {
                    break;
                }
                bmpFile[pixelDataOffset + inv] = (byte)(0xff ^ bmpFile[pixelDataOffset + inv]);
            }
            // Swapping the two palette entries after inverting every bit keeps the picture
            // unchanged while moving black out of the first palette slot.
            for (int swap = 0; swap < 4; swap++)
            {
                var swp = bmpFile[RGB1 + swap];
                bmpFile[RGB1 + swap] = bmpFile[RGB2 + swap];
                bmpFile[RGB2 + swap] = swp;
            }
            return true;
        }

    }
}
