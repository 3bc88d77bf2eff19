/*
 * Tests the UCD9080 transport directly against the simulated bus: address limits, divider
 * multipliers, voltage and status reads, error-log decoding, the reads and ordered writes of
 * parameter transfer and flash-log reset, and the failures when no device answers. sampleDevice
 * loads the sample bus and selects 0x60. log saves the transport's transaction record to a
 * temporary file and returns its lines, which tests compare with exact expected writes in order.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

using UCD9080_Transport_Project;

namespace Tests
{
    public class UCD9080TransportTests
    {
        private UCD9080_Transport_Project.UCD9080_Transport_Project sampleDevice()
        {
            TestBus.sample();
            var ucd = new UCD9080_Transport_Project.UCD9080_Transport_Project();
            Assert.True(ucd.setI2cAddress(0x60));
            return ucd;
        }

        /// <summary>
        /// Each returned line is one transaction, shaped as "Write address reg register: bytes"
        /// followed by its result.
        /// </summary>
        public static string[] log(UCD9080_Transport_Project.UCD9080_Transport_Project ucd)
        {
            string file = Path.GetTempFileName();
            Assert.True(ucd.saveI2cTransactions(file));
            return File.ReadAllLines(file);
        }

        [Fact]
        public void AddressReferenceAndDividers()
        {
            var ucd = new UCD9080_Transport_Project.UCD9080_Transport_Project();
            // Addresses below 0x60 or above 0x6F are refused and leave the address at its initial
            // 0; 0x6F, the top of the range, is accepted.
            Assert.False(ucd.setI2cAddress(0x5F));
            Assert.False(ucd.setI2cAddress(0x70));
            Assert.Equal(0, ucd.getI2cAddress());
            Assert.True(ucd.setI2cAddress(0x6F));
            Assert.Equal(0x6F, ucd.getI2cAddress());

            // On a new instance rail 4 scales by 1 and rail 5 by 2; pullup 3 over pulldown 1 then
            // makes rail 1 scale by 4.
            Assert.Equal(1f, ucd.puPdMultiplier(4));
            Assert.Equal(2f, ucd.puPdMultiplier(5));
            Assert.True(ucd.setPullup(1, 3));
            Assert.True(ucd.setPulldown(1, 1));
            Assert.Equal(4f, ucd.puPdMultiplier(1));
            float value = 0;
            Assert.True(ucd.getPullup(1, ref value));
            Assert.Equal(3f, value);
            // Divider setters and getters take rails 1 to 8 only.
            Assert.False(ucd.setPullup(9, 1));
            Assert.False(ucd.getPulldown(0, ref value));
            ucd.setReferenceVoltage(2.5f);
            Assert.Equal(2.5f, ucd.getReferenceVoltage());
        }

        [Fact]
        public void ReadsRailVoltagesScaledByDivider()
        {
            var ucd = sampleDevice();
            float volts;
            Assert.True(ucd.readRailVoltage(1, out volts));
            // 0x1F0 is 496 of 1024 counts, times the 3.3 V reference, giving about 1.598 V on rail
            // 1.
            Assert.Equal(0x1F0 / 1024f * 3.3f, volts, 4);
            float[] all;
            Assert.True(ucd.readVoltages(out all));
            // readVoltages fills a zero-based array, so rail 1 is all[0] and rail 5, with its
            // ratio of 2, is all[4].
            Assert.Equal(volts, all[0], 4);
            Assert.Equal(volts * 2, all[4], 4);
            Assert.False(ucd.readRailVoltage(0, out volts));
            Assert.False(ucd.readRailVoltage(9, out volts));
        }

        [Fact]
        public void ReadsStatusVersionRailErrorsAndLog()
        {
            var ucd = sampleDevice();
            bool i2cError, railError, nvErrorLog;
            Assert.True(ucd.readStatus(out i2cError, out railError, out nvErrorLog));
            Assert.False(i2cError);
            Assert.True(railError);
            Assert.False(nvErrorLog);
            int device;
            float version;
            Assert.True(ucd.readFirmwareVersion(out device, out version));
            Assert.Equal(2.3f, version, 4);
            Assert.Equal(0x80, device);
            bool[] errors;
            Assert.True(ucd.readRailErrors(out errors));
            // Only rail 5, at index 4, is in error, which agrees with the railError flag above.
            Assert.Equal(new[] { false, false, false, false, true, false, false, false }, errors);
            string entry;
            Assert.True(ucd.readErrorLog(out entry));
            // An entry is a timestamp and rail number, a line break, then the reason with its
            // voltage.
            Assert.Equal("001:02:05.300 Rail 5" + Environment.NewLine + " - sustained undervoltage (0.825V)", entry);
        }

        [Theory]
        [InlineData(0x00, "No alarm pending")]
        [InlineData(0x20, " - failed to start")]
        [InlineData(0x40, " - sustained overvoltage (0.825V)")]
        [InlineData(0x80, " - overvoltage glitch (0.825V)")]
        [InlineData(0xA0, " - undervoltage glitch (0.825V)")]
        [InlineData(0xE0, " - undefined error")]
        public void ErrorLogReasons(byte tag, string reason)
        {
            var ucd = sampleDevice();
            // Writes the tag with 0x01 added into register 0x20 so readErrorLog decodes the
            // injected entry; tag 0x00 still reads as no alarm, so the reason follows the tag bits
            // and not the added 0x01.
            ucd.i2cWrite(0x60, 0x20, 2, new byte[] { (byte)(tag | 0x01), 0x00 });
            string entry;
            Assert.True(ucd.readErrorLog(out entry));
            Assert.EndsWith(reason, entry);
        }

        [Fact]
        public void ReadsParamsAndUpdatesConfigurationInOrder()
        {
            var ucd = sampleDevice();
            byte[] data = new byte[512];
            byte[] userdata = new byte[128];
            Assert.True(ucd.readParamsFromDevice(data, userdata));
            Assert.Equal(0xFF, data[10]);
            Assert.Equal(0x03, data[32 + 11]);
            // The third logged transaction of a parameter read is a two-byte write of 20 E0 to
            // register 0x30.
            Assert.Equal("Write 0x60 reg 0x30: 20 E0 Success", log(ucd)[2]);

            ucd.clearStatistics();
            for (int i = 0; i < 512; i++)
                data[i] = (byte)(i / 32);
            // Only the last user byte is set, so the write ending in 55 is the one that carries
            // the end of the user data.
            userdata[127] = 0x55;
            Assert.True(ucd.updateConfiguration(data, userdata));
            // Drops the 40 log lines ahead of the update's first write.
            string[] writes = log(ucd).Skip(32 + 8).ToArray();
            // 47 writes, summed group by group as the indexes below use them: two opening writes,
            // sixteen pairs, two, four pairs, then two and one more.
            Assert.Equal(2 + 2 * 16 + 2 + 2 * 4 + 2 + 1, writes.Length);
            Assert.Equal("Write 0x60 reg 0x2E: 02 Success", writes[0]);
            Assert.Equal("Write 0x60 reg 0x30: 00 E0 Success", writes[1]);
            Assert.Equal("Write 0x60 reg 0x32: DC BA Success", writes[2]);
            Assert.Equal("Write 0x60 reg 0x30: E0 E1 Success", writes[2 + 2 * 16 - 1]);
            Assert.StartsWith("Write 0x60 reg 0x32: 0F 0F", writes[2 + 2 * 16]);
            Assert.Equal("Write 0x60 reg 0x30: 80 10 Success", writes[3 + 2 * 16]);
            Assert.Equal("Write 0x60 reg 0x32: DC BA Success", writes[4 + 2 * 16]);
            Assert.EndsWith(" 55 Success", writes[4 + 2 * 16 + 8]);
            Assert.Equal("Write 0x60 reg 0x2E: 00 Success", writes[5 + 2 * 16 + 8]);
            Assert.Equal("Write 0x60 reg 0x2F: 00 Success", writes[6 + 2 * 16 + 8]);
            USB_Adapter_Driver.USB_Adapter.StatsBlock stats = new USB_Adapter_Driver.USB_Adapter.StatsBlock();
            ucd.getStatistics(ref stats);
            // The write counter equals the number of logged writes, so each update write is both
            // counted and logged.
            Assert.Equal(writes.Length, stats.numI2cWrite);
        }

        [Fact]
        public void ResetsFlashLogAndResequences()
        {
            var ucd = sampleDevice();
            Assert.True(ucd.resetFlashElog());
            // The whole log is compared, which fixes the eleven single-byte writes and their
            // order.
            Assert.Equal(new[] {
                "Write 0x60 reg 0x2E: 02 Success", "Write 0x60 reg 0x30: 00 Success", "Write 0x60 reg 0x31: 10 Success",
                "Write 0x60 reg 0x32: DC Success", "Write 0x60 reg 0x33: BA Success", "Write 0x60 reg 0x30: 7E Success",
                "Write 0x60 reg 0x31: 10 Success", "Write 0x60 reg 0x32: DC Success", "Write 0x60 reg 0x33: BA Success",
                "Write 0x60 reg 0x2E: 00 Success", "Write 0x60 reg 0x2F: 00 Success" }, log(ucd));
            Assert.True(ucd.resequenceDevice());
        }

        [Fact]
        public void NoDeviceAtTheAddressFails()
        {
            TestBus.sample();
            var ucd = new UCD9080_Transport_Project.UCD9080_Transport_Project();
            Assert.True(ucd.setI2cAddress(0x61));
            float[] volts;
            bool a, b, c;
            string entry;
            Assert.False(ucd.readVoltages(out volts));
            Assert.False(ucd.readStatus(out a, out b, out c));
            Assert.False(ucd.readErrorLog(out entry));
            Assert.False(ucd.readParamsFromDevice(new byte[512], new byte[128]));
            Assert.False(ucd.updateConfiguration(new byte[512], new byte[128]));
            Assert.False(ucd.resetFlashElog());
            Assert.False(ucd.resequenceDevice());
            USB_Adapter_Driver.USB_Adapter.StatsBlock stats = new USB_Adapter_Driver.USB_Adapter.StatsBlock();
            ucd.getStatistics(ref stats);
            // Each of the seven calls above fails at 0x61, where the sample set has no device, and
            // adds exactly one general failure.
            Assert.Equal(7, stats.numGeneralFailure);
            Assert.EndsWith("Failure", log(ucd)[0]);
        }
    }
}
