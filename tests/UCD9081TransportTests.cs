/*
 * Tests the UCD9081 transport through the TIDP.SAA adapter layer on the simulated bus: readings,
 * status flags, error-log text, configuration writes, flash-log read and reset, shutdown and
 * resequence, and failures with a bad rail, a missing device or no adapter. register reads one
 * byte straight through the first adapter, so tests can see what the transport left in the device
 * registers after each call.
 */
using System;
using Xunit;

using TIDP.SAA;

namespace Tests
{
    public class UCD9081TransportTests
    {
        private UCD9081_Transport_Project.UCD9081_Transport_Project sampleDevice()
        {
            TestBus.sample();
            var ucd = new UCD9081_Transport_Project.UCD9081_Transport_Project();
            Assert.True(ucd.setI2cAddress(0x60));
            return ucd;
        }

        private static byte register(byte register)
        {
            byte[] data;
            Assert.Equal(SAAStatus.OK, SMBusAdapter.Adapters[0].i2cRead(0x60, register, 1, out data));
            return data[0];
        }

        [Fact]
        public void ReadsTheDevice()
        {
            var ucd = sampleDevice();
            // A refused address leaves 0x60 selected.
            Assert.False(ucd.setI2cAddress(0x70));
            Assert.Equal(0x60, ucd.getI2cAddress());
            float volts;
            Assert.True(ucd.readRailVoltage(8, out volts));
            // 0x3E0 is 992 of 1024 counts; times 3.3 V and rail 8's ratio of 2, that is about 6.39
            // V.
            Assert.Equal(0x3E0 / 1024f * 3.3f * 2, volts, 4);
            float[] all;
            Assert.True(ucd.readVoltages(out all));
            // Rail 8 sits at index 7 of the zero-based array.
            Assert.Equal(volts, all[7], 4);
            bool i2cError, railError, nvErrorLog, fwCsumError, pCsumError;
            Assert.True(ucd.readStatus(out i2cError, out railError, out nvErrorLog, out fwCsumError, out pCsumError));
            Assert.Equal(new[] { false, true, false, false, false }, new[] { i2cError, railError, nvErrorLog, fwCsumError, pCsumError });
            int device;
            float version;
            Assert.True(ucd.readFirmwareVersion(out device, out version));
            Assert.Equal(2.3f, version, 4);
            Assert.Equal(0x80, device);
            bool[] errors;
            Assert.True(ucd.readRailErrors(out errors));
            Assert.True(errors[4]);
            string entry;
            Assert.True(ucd.readErrorLog(out entry));
            Assert.Equal("001:02:05.300 Rail 5" + Environment.NewLine + " - sustained undervoltage (0.825V)", entry);
            float value;
            Assert.True(ucd.getPulldown(5, out value));
            Assert.Equal(2f, value);
        }

        [Fact]
        public void StatusFlagsAndErrorLogReasons()
        {
            var ucd = sampleDevice();
            // Writing 0x98 straight into register 0x26 changes the flags readStatus reports, so
            // each flag is checked without a transport write.
            SMBusAdapter.Adapters[0].i2cWrite(0x60, 0x26, 1, new byte[] { 0x98 });
            bool i2cError, railError, nvErrorLog, fwCsumError, pCsumError;
            Assert.True(ucd.readStatus(out i2cError, out railError, out nvErrorLog, out fwCsumError, out pCsumError));
            Assert.Equal(new[] { true, false, false, true, true }, new[] { i2cError, railError, nvErrorLog, fwCsumError, pCsumError });

            string error;
            // decodeErrorLog is called on six-byte entries directly, so reasons are checked
            // without writing the device.
            ucd.decodeErrorLog(new byte[] { 0x00, 0x80, 0, 0, 0, 0 }, out error);
            Assert.Equal("No alarm pending", error);
            ucd.decodeErrorLog(new byte[] { 0xBE, 0x00, 0x03, 0x0C, 0xFF, 0xFF }, out error);
            // The expected text shows fields printed as given, not limited to clock ranges: 63 in
            // the seconds slot and 1023 in the fraction.
            Assert.Equal("012:03:63.1023 Rail 8" + Environment.NewLine + " - undervoltage glitch (3.300V)", error);
            ucd.decodeErrorLog(new byte[] { 0x20, 0, 0, 0, 0, 0 }, out error);
            Assert.EndsWith(" - failed to start", error);
            ucd.decodeErrorLog(new byte[] { 0xC0, 0, 0, 0, 0, 0 }, out error);
            Assert.EndsWith(" - undefined error", error);
        }

        [Fact]
        public void ConfigurationFlashLogSequencingAndShutdown()
        {
            var ucd = sampleDevice();
            byte[] data = new byte[512];
            byte[] userdata = new byte[128];
            Assert.True(ucd.readParamsFromDevice(data, userdata));
            // Offset 480 + 10 falls in the last 32-byte block of the 512-byte image.
            Assert.Equal(0xFF, data[480 + 10]);
            userdata[96] = 0x42;
            // After the update, register 0x32 holds the 0x42 placed in userdata[96].
            Assert.True(ucd.updateConfiguration(data, userdata));
            Assert.Equal(0x00, register(0x2E));
            Assert.Equal(0xE0, register(0x30));
            Assert.Equal(0x10, register(0x31));
            Assert.Equal(0x42, register(0x32));

            byte[] log = new byte[48];
            // The byte placed in userdata[96] comes back at log[32] of the 48-byte flash log.
            Assert.True(ucd.readFlashErrorLog(log));
            Assert.Equal(0x20, register(0x30));
            Assert.Equal(0x42, log[32]);

            Assert.True(ucd.resetFlashElog());
            Assert.Equal(0x7E, register(0x30));
            Assert.Equal(0xBA, register(0x33));
            Assert.Equal(0x00, register(0x2E));
            // shutdownDevice leaves 0xC0 in register 0x2F, and resequenceDevice sets it back to
            // zero.
            Assert.True(ucd.shutdownDevice());
            Assert.Equal(0xC0, register(0x2F));
            Assert.True(ucd.resequenceDevice());
            Assert.Equal(0x00, register(0x2F));
        }

        [Fact]
        public void NoAdapterNoDeviceBadRailOrAddressFail()
        {
            var ucd = sampleDevice();
            float volts;
            // Rail 9, pullup rail 0 and address 0x5F are each refused before any bus traffic.
            Assert.False(ucd.readRailVoltage(9, out volts));
            Assert.False(ucd.setPullup(0, 1));
            Assert.False(ucd.setI2cAddress(0x5F));

            // 0x61 is a valid address, but no device answers there, so device calls fail.
            Assert.True(ucd.setI2cAddress(0x61));
            Assert.False(ucd.readRailVoltage(1, out volts));
            Assert.False(ucd.readFlashErrorLog(new byte[48]));
            Assert.False(ucd.shutdownDevice());

            Assert.True(ucd.setI2cAddress(0x60));
            SMBusAdapter adapter = SMBusAdapter.Adapters[0];
            // Clearing the shared adapter list makes every call fail for want of an adapter; the
            // finally block puts the adapter back so later tests, which TestBus's assembly
            // attribute runs one at a time, still find it.
            SMBusAdapter.Adapters.Clear();
            try
            {
                string entry;
                bool[] errors;
                Assert.False(ucd.readRailVoltage(1, out volts));
                Assert.False(ucd.readErrorLog(out entry));
                Assert.False(ucd.readRailErrors(out errors));
                Assert.False(ucd.readParamsFromDevice(new byte[512], new byte[128]));
                Assert.False(ucd.updateConfiguration(new byte[512], new byte[128]));
                Assert.False(ucd.resetFlashElog());
                Assert.False(ucd.resequenceDevice());
            }
            finally
            {
                SMBusAdapter.Adapters.Add(adapter);
            }
        }
    }
}
