/*
 * Checks three device rules through their public calls: a Setup sends only the values that differ
 * from what was read, grouped by key; a 1-bit BMP is rewritten in place so that white is palette
 * entry 0; and the serial number file offers its last whole number and drops it once that number
 * is written. Each test builds its own input (two Setups, a BMP built in memory, temp files), so
 * the tests share no state.
 */
using System;
using System.IO;
using Xunit;

namespace ZendeDor.Tests
{
    /// <summary>
    /// Puts the class in xUnit's "ui" collection, so it never runs in parallel with the other test
    /// classes in that collection.
    /// </summary>
    [Collection("ui")]
    public class DeviceRuleTests
    {
        [Fact]
        public void Setup_SendsOnlyChangedValuesInTheirGroups()
        {
            var read = new Setup((Setup.Key.PrnModel, 1), (Setup.Key.PrnPaper, 80), (Setup.Key.OptLine, 1), (Setup.Key.OptCut, 0), (Setup.Key.ComBaudrate, 115200));
            // Only PrnPaper (80 to 57) and OptLine (1 to 2) differ from the read values; the
            // model, cut and baud rate stay the same.
            var edited = new Setup((Setup.Key.PrnModel, 1), (Setup.Key.PrnPaper, 57), (Setup.Key.OptLine, 2), (Setup.Key.OptCut, 0), (Setup.Key.ComBaudrate, 115200));
            edited.CheckChanged(read);
            // The printer group carries only the changed paper width; the unchanged model is left
            // out.
            Assert.Equal((null, " PAPER='57'"), edited.Attributes(Setup.Key.PrnModel));
            // OptCut is unchanged, so only OptLine appears, as bit b0.
            Assert.Equal((null, " b0='2'"), edited.Attributes(Setup.Key.OptLine));
            // A group with no change gives two nulls.
            Assert.Equal((null, null), edited.Attributes(Setup.Key.ComBaudrate));
            // The test expects PrnPaper itself to give two empty strings, unlike the nulls of an
            // unchanged group.
            Assert.Equal(("", ""), edited.Attributes(Setup.Key.PrnPaper));
        }

        /// <summary>
        /// A 1-bit BMP of 8 x 1 pixels, one byte of pixels, with the colour count at 46.
        /// </summary>
        static byte[] Bmp(uint colours, uint first, byte pixels)
        {
            // 14 bytes of file header, a 40-byte info header, two 4-byte palette entries at 54 and
            // 58, and one pixel row of 4 bytes (1 byte padded to 4) at 62 make 66.
            var b = new byte[66];
            b[0] = (byte)'B'; b[1] = (byte)'M';
            // Offset of the pixel data, which is 14 + 40 + 8 = 62.
            BitConverter.GetBytes(62).CopyTo(b, 10);
            BitConverter.GetBytes(40).CopyTo(b, 14);
            BitConverter.GetBytes(8).CopyTo(b, 18);
            BitConverter.GetBytes(1).CopyTo(b, 22);
            // Offset 28 is the bits-per-pixel field: 1.
            b[28] = 1;
            BitConverter.GetBytes(colours).CopyTo(b, 46);
            BitConverter.GetBytes(first).CopyTo(b, 54);
            // The second palette entry is always the opposite colour of the first: a first of
            // 0x000000 gives 0xFFFFFF here.
            BitConverter.GetBytes(0xFFFFFF ^ first).CopyTo(b, 58);
            // Eight pixels, most significant bit first, each bit an index into the palette.
            b[62] = pixels;
            return b;
        }

        [Theory]
        [InlineData(2u, 0x000000u, true, 0x0Fu, 0xFFFFFFu)]  // black first: pixels inverted, palette swapped
        [InlineData(0u, 0x000000u, true, 0x0Fu, 0xFFFFFFu)]  // no colour count: the two of a 1-bit palette
        [InlineData(2u, 0xFFFFFFu, true, 0xF0u, 0xFFFFFFu)]  // white first: kept as it is
        [InlineData(16u, 0x000000u, false, 0xF0u, 0x000000u)]
        public void ConvertToSolrerexBmp_PutsWhiteFirst(uint colours, uint first, bool ok, uint pixels, uint firstAfter)
        {
            // 0xF0 sets the left four pixels to index 1; with black first they are white, and
            // after conversion 0x0F with white first draws the same picture.
            byte[] bmp = Bmp(colours, first, 0xF0);
            // The conversion works on the array itself, so the asserts below read the changed
            // bytes; with 16 colours it gives false and leaves them alone.
            Assert.Equal(ok, wizard.FiscalCommon.ConvertToSolrerexBmp(bmp));
            Assert.Equal(pixels, bmp[62]);
            Assert.Equal(firstAfter, BitConverter.ToUInt32(bmp, 54));
        }

        [Fact]
        public void SerialNumberFile_GivesLastNumberAndDropsItWhenWritten()
        {
            string file = Path.GetTempFileName(), second = Path.GetTempFileName();
            // 15 + 2 + 6 + 2 + 15 + 2 + 6 = 48 characters; "065xyz" and the trailing "065021" are
            // not whole numbers, so the last whole number is 065021000000002.
            File.WriteAllText(file, "065021000000001\r\n065xyz\r\n065021000000002\r\n065021");
            var sn = new SolrerexSnCtrl();
            try
            {
                sn.openFileWithSN(file);
                Assert.True(sn.getNextPostfixSN(out string next));
                Assert.Equal("065021000000002", next);
                // a number other than the one offered leaves the file as it is
                sn.updateSN("065021000000009", "00-22-01-02-03-04");
                Assert.Equal(48, new FileInfo(file).Length);
                sn.updateSN(next, "00-22-01-02-03-04");
                // Writing the offered number cuts the file where it starts:
                // "065021000000002\r\n065021" (23 characters) goes, and 48 − 23 = 25 remain,
                // ending with 065021000000001.
                Assert.Equal(25, new FileInfo(file).Length);
                Assert.True(sn.getNextPostfixSN(out next));
                Assert.Equal("065021000000001", next);
                // the last number holds "065" twice more, both too near the end of the file
                File.WriteAllText(second, "065106500006512");
                sn.openFileWithSN(second);
                Assert.True(sn.getNextPostfixSN(out next));
                // The other two "065" start at offsets 4 and 10, leaving only 11 and 5 characters,
                // fewer than the 15 a number needs, so the whole line is offered.
                Assert.Equal("065106500006512", next);
            }
            finally
            {
                // Closes what openFileWithSN opened before both temp files are deleted.
                sn.closeFiles();
                File.Delete(file);
                File.Delete(second);
            }
        }
    }
}
