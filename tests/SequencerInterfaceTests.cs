/*
 * Exercises the sequencer interface class against the simulated I2C bus: rail thresholds converted
 * through divider ratios, per-output sequencing records, correction of an out-of-range image,
 * parameter files and device discovery. Each test builds its own instance. Tests that need a
 * device first load the bus through TestBus, either with the sample set or with hex images written
 * on the spot, so each result depends only on what that test loaded. Several checks save the
 * logged I2C transactions and compare the bytes actually written with the values set through the
 * API.
 */
using System.IO;
using System.Linq;
using Xunit;

using SI = Sequencer_Interface_Project.Sequencer_Interface_Project;

namespace Tests
{
    public class SequencerInterfaceTests
    {
        /// <summary>
        /// Replaces every device on the bus with the sample set and points a new instance at 0x60,
        /// the address the tests below read and write.
        /// </summary>
        private static SI sampleDevice()
        {
            TestBus.sample();
            SI si = new SI();
            Assert.True(si.setI2cAddress(0x60));
            return si;
        }

        [Fact]
        public void ThresholdInVoltsReadsBackOnARailWithADivider()
        {
            // No bus is loaded here, so threshold conversion and readback work on the instance's
            // own parameters without a device.
            SI si = new SI();
            Assert.True(si.setUvThreshold(5, 4.0f));
            float volts = 0;
            Assert.True(si.getUvThreshold(5, ref volts));
            Assert.Equal(4.0f, volts, 2);
            // Pullup 3 over pulldown 1 scales rail 5 by 4, so a 12 V overvoltage threshold sits at
            // 3 V on the pin, under the 3.3 V reference; the one-digit check allows for rounding
            // to a whole count.
            Assert.True(si.setPullup(5, 3));
            Assert.True(si.setPulldown(5, 1));
            Assert.True(si.setOvThreshold(5, 12.0f));
            Assert.True(si.getOvThreshold(5, ref volts));
            Assert.Equal(12.0f, volts, 1);
            // 3.4 V is refused on rail 1 because it lies above the reference at that rail's ratio;
            // rails 9 and 0 fall outside 1 to 8.
            Assert.False(si.setOvThreshold(1, 3.4f));
            Assert.False(si.setUvThreshold(9, 1.0f));
            Assert.False(si.getOvThreshold(0, ref volts));
        }

        [Fact]
        public void SequencingRecordReadsBackAndIsWrittenToTheDevice()
        {
            SI si = sampleDevice();
            Assert.True(si.setPolarity(10, true));
            Assert.True(si.setEnableSequence(10));
            // Arguments in order: future-shutdown flag, type, 250 ms delay, 3.3 V parent voltage,
            // resequence flag, parent rail 5 and fault handling; each comes back unchanged through
            // the matching ref parameter.
            Assert.True(si.setSequencingParameters(10, true, SI.SequenceType.DC_DC_PARENT_VOLTAGE, 250, 3.3f, true, 5, SI.FaultHandling.SHUTDOWN));
            bool futureShutdown = false, resequence = false, activeLow = false;
            SI.SequenceType type = SI.SequenceType.NONE;
            int ms = 0, parent = 0;
            float volts = 0;
            SI.FaultHandling fh = SI.FaultHandling.CONTINUE_NO_FAULT;
            Assert.True(si.getSequencingParameters(10, ref futureShutdown, ref type, ref ms, ref volts, ref resequence, ref parent, ref fh));
            Assert.True(futureShutdown && resequence);
            Assert.Equal(SI.SequenceType.DC_DC_PARENT_VOLTAGE, type);
            Assert.Equal(250, ms);
            Assert.Equal(3.3f, volts, 3);
            Assert.Equal(5, parent);
            Assert.Equal(SI.FaultHandling.SHUTDOWN, fh);
            Assert.True(si.getPolarity(10, ref activeLow));
            Assert.True(activeLow);

            // Statistics are cleared before updateConfiguration so the counters start from the
            // update alone.
            si.clearStatistics();
            Assert.True(si.updateConfiguration());
            string file = Path.GetTempFileName();
            Assert.True(si.saveI2cTransactions(file));
            // Record 10 is the second half of the fifth 32-byte block.
            string block = File.ReadAllLines(file).Where(line => line.StartsWith("Write 0x60 reg 0x32:")).ElementAt(1 + 4);
            // The prefix fixes the first 28 bytes after the register; the rest of the line is not
            // compared.
            Assert.StartsWith("Write 0x60 reg 0x32: 00 01 00 00 00 00 00 00 00 00 FF 03 00 00 00 00 03 05 FA 00 00 02 0F 03 00 00 FF 03", block);
        }

        [Fact]
        public void CorrectsAnOutOfRangeImageFromTheDevice()
        {
            // Two leading bytes and 48 zeros come ahead of a 32-byte run of values the device
            // returns when its parameters are read.
            TestBus.load("0x60", "00 00 " + string.Join(" ", Enumerable.Repeat("00", 48))
                + " 09 00 88 13 FF FF 00 07 FF FF FF FF 00 00 00 00 03 07 00 00 FF 03 00 00 00 00 00 00 00 00 00 00");
            SI si = new SI();
            Assert.True(si.setI2cAddress(0x60));
            Assert.True(si.readParamsFromDevice());
            si.correctmParams();
            bool futureShutdown = false, resequence = false;
            SI.SequenceType type = SI.SequenceType.NONE;
            int ms = 0, parent = 0;
            float volts = 0, uv = 0, ov = 0;
            // Starting fh at LOG_ONLY rather than the expected value makes the CONTINUE_NO_FAULT
            // check prove that the getter wrote it.
            SI.FaultHandling fh = SI.FaultHandling.LOG_ONLY;
            Assert.True(si.getSequencingParameters(1, ref futureShutdown, ref type, ref ms, ref volts, ref resequence, ref parent, ref fh));
            Assert.Equal(SI.SequenceType.NONE, type);
            Assert.Equal(1, parent);
            Assert.Equal(4000, ms);
            Assert.Equal(SI.FaultHandling.CONTINUE_NO_FAULT, fh);
            Assert.True(si.getUvThreshold(1, ref uv) && si.getOvThreshold(1, ref ov));
            // Both thresholds end at 1023 of 1024 counts, the top of the scale, so undervoltage
            // and overvoltage read the same.
            Assert.Equal(1023 / 1024f * 2.5f, uv, 4);
            Assert.Equal(uv, ov);
            Assert.True(si.getSequencingParameters(2, ref futureShutdown, ref type, ref ms, ref volts, ref resequence, ref parent, ref fh));
            Assert.Equal(7, parent);
            Assert.InRange(volts, 4.98f, 5.0f);
        }

        [Fact]
        public void LoadsFloatsAloneOrTheWholeImage()
        {
            SI si = new SI();
            // The reference is moved to 3.0 V before anything is stored, so the saved file carries
            // a reference other than the 3.3 V default.
            si.setReference(UCD9080_Transport_Project.UCD9080_Transport_Project.RefVoltage.refVcc, 3.0f);
            Assert.True(si.setUvThreshold(1, 1.0f));
            Assert.True(si.setPullup(2, 1));
            Assert.True(si.setPulldown(2, 1));
            string file = Path.GetTempFileName();
            Assert.True(si.saveParamsToFile(file));

            // Clearing without keeping floats zeroes the threshold count, so undervoltage reads 0.
            si.resetParams(false);
            float volts = 0, pullup = 0;
            Assert.True(si.getUvThreshold(1, ref volts));
            Assert.Equal(0f, volts);
            Assert.True(si.setUvThreshold(1, 2.0f));
            // Loading floats only restores the pullups and the 3.0 V reference but not threshold
            // counts, so the 2.0 V set after the reset, stored against 3.3 V, now reads 2.0 × 3.0
            // / 3.3 ≈ 1.82 V.
            Assert.True(si.loadParamsFromFile(file, true));
            Assert.True(si.getPullup(2, ref pullup));
            Assert.Equal(1f, pullup);
            Assert.Equal(3.0f, si.getVccVolts());
            Assert.True(si.getUvThreshold(1, ref volts));
            Assert.Equal(2.0f * 3.0f / 3.3f, volts, 2);

            // A full load brings back the saved count as well, so the threshold reads its original
            // 1.0 V at the file's 3.0 V reference.
            Assert.True(si.loadParamsFromFile(file));
            Assert.True(si.getUvThreshold(1, ref volts));
            Assert.Equal(1.0f, volts, 2);

            // Resetting with true returns the pullups to 0 and the reference to 3.3 V but keeps
            // the count, so 1.0 V saved at 3.0 V now reads 1.0 × 3.3 / 3.0 = 1.1 V.
            si.resetParams(true);
            Assert.True(si.getPullup(2, ref pullup));
            Assert.Equal(0f, pullup);
            Assert.Equal(3.3f, si.getVccVolts());
            Assert.True(si.getUvThreshold(1, ref volts));
            Assert.Equal(1.0f * 3.3f / 3.0f, volts, 2);
        }

        [Fact]
        public void MissingOrShortFileChangesNothing()
        {
            SI si = new SI();
            Assert.True(si.setUvThreshold(1, 1.0f));
            string file = Path.GetTempFileName();
            // A file of 700 zero bytes is rejected as a parameter file, as is a missing path, and
            // the 1.0 V threshold set earlier stays in place.
            File.WriteAllBytes(file, new byte[700]);
            Assert.False(si.loadParamsFromFile(file));
            Assert.False(si.loadParamsFromFile(file + ".missing"));
            float volts = 0;
            Assert.True(si.getUvThreshold(1, ref volts));
            Assert.Equal(1.0f, volts, 2);
        }

        [Fact]
        public void RefusesAParentRailOrAnOutputOutOfRange()
        {
            SI si = new SI();
            // Parent-based types need a parent rail from 1 to 8: parent 0 and parent 9 are
            // refused, while a time-based record with parent 1 is accepted.
            Assert.False(si.setSequencingParameters(9, false, SI.SequenceType.DC_DC_PARENT_STATE, 0, 0, false, 0, SI.FaultHandling.CONTINUE_NO_FAULT));
            Assert.False(si.setSequencingParameters(9, false, SI.SequenceType.DC_DC_PARENT_VOLTAGE, 0, 1.0f, false, 9, SI.FaultHandling.CONTINUE_NO_FAULT));
            Assert.True(si.setSequencingParameters(9, false, SI.SequenceType.TIME, 100, 0, false, 1, SI.FaultHandling.CONTINUE_NO_FAULT));
            bool activeLow = false;
            // Outputs run from 1 to 12, so 13 and 0 are refused by each setter and getter.
            Assert.False(si.setPolarity(13, true));
            Assert.False(si.getPolarity(0, ref activeLow));
            Assert.False(si.setGpDir(13, 0));
            Assert.False(si.setGpVal(0, 1));
            Assert.False(si.setEnableSequence(13));
            Assert.False(si.setSequencingParameters(0, false, SI.SequenceType.NONE, 0, 0, false, 1, SI.FaultHandling.CONTINUE_NO_FAULT));
        }

        [Fact]
        public void DiscoversDevicesAndReadsDeviceInfo()
        {
            // Two empty device files put devices at 0x62 and 0x65; discovery reports them at
            // indexes 2 and 5, their offsets from 0x60.
            TestBus.load("0x62", "", "0x65", "");
            SI si = new SI();
            bool[] present = new bool[16];
            Assert.True(si.discoverDevices(ref present));
            Assert.Equal(new[] { 2, 5 }, Enumerable.Range(0, 16).Where(i => present[i]));
            int device = 7;
            float firmware = 1.5f;
            // 0xFF lies outside the address range and 0x63 has no device; both calls fail and
            // leave device at its prior 7.
            Assert.False(si.getDeviceInfo(0xFF, ref device, ref firmware));
            Assert.False(si.getDeviceInfo(0x63, ref device, ref firmware));
            Assert.Equal(7, device);
            Assert.True(si.getDeviceInfo(0x65, ref device, ref firmware));
            // A device with no bytes reports device number 0.
            Assert.Equal(0, device);

            // With no devices on the bus, discovery returns false.
            TestBus.load();
            Assert.False(si.discoverDevices(ref present));
        }
    }
}
