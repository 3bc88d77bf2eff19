using System;
using System.IO;

using USB_Adapter_Driver;

namespace Sequencer_Interface_Project
{
    /// <summary>
    /// The layer between the EVM window and the UCD9080 transport. It owns one transport and the
    /// configuration image that the window edits, saves to .par files and writes to the device.
    ///
    /// The chip's own layout is not published, so the image has this one, and every getter and
    /// setter goes through it. PARAMS is 512 bytes. Output n (rails 1-8 are EN1-EN8, GPO 1-4 are
    /// 9-12) has a 16-byte record at 16 * (n - 1):
    ///   +0       sequence type (SequenceType)
    ///   +1       parent rail, 1-8
    ///   +2, +3   delay in ms, low byte first
    ///   +4, +5   parent-voltage threshold, a count of the parent rail's reading, low byte first
    ///   +6       flags (FLAG_*)
    ///   +7       fault handling (FaultHandling)
    ///   +8, +9   UV threshold, a count of the rail's reading, low byte first
    ///   +10, +11 OV threshold, likewise
    /// After the twelve records, byte 192 holds the reference (RefVoltage) and byte 193 the EN8/GPO1
    /// pin (MultiplexSelect). USERDATA is 128 bytes of the user's own. A count is the transport's
    /// 10-bit reading: count / 1024 * reference * puPdMultiplier(rail) volts.
    /// </summary>
    public class Sequencer_Interface_Project
    {
        #region Enums
        public enum SequenceType : int { NONE, TIME, DC_DC_PARENT_STATE, DC_DC_PARENT_VOLTAGE };
        public enum FaultHandling : int { CONTINUE_NO_FAULT, LOG_ONLY, RETRY_CONTINUOUSLY, SHUTDOWN, RESEQUENCE };
        #endregion // Enums

        #region Image Layout
        private const int NUM_OUTPUTS = 12;
        private const int SEQ_TYPE = 0;
        private const int PARENT_RAIL = 1;
        private const int DELAY_MS = 2;
        private const int PARENT_VOLTS = 4;
        private const int FLAGS = 6;
        private const int FAULT_HANDLING = 7;
        private const int UV_THRESHOLD = 8;
        private const int OV_THRESHOLD = 10;
        private const int REFERENCE = 192;
        private const int MULTIPLEX_SELECT = 193;

        private const byte FLAG_ACTIVE_LOW = 0x01;
        private const byte FLAG_RESEQUENCE_AFTER_SHUTDOWN = 0x02;
        private const byte FLAG_FUTURE_SHUTDOWN = 0x04;
        private const byte FLAG_SEQUENCING_ENABLED = 0x08;
        private const byte FLAG_GP_INPUT = 0x10;
        private const byte FLAG_GP_HIGH = 0x20;

        private const int MAX_COUNT = 1023;
        private const int MAX_DELAY_MS = 4000;
        private const float MAX_PARENT_VOLTS = 5.0f;
        private const float INTERNAL_REF_VOLTS = 2.5f;
        #endregion // Image Layout

        #region Fields
        private UCD9080_Transport_Project.UCD9080_Transport_Project mTransport;
        private byte[] mParams = new byte[512];
        private byte[] mUserData = new byte[128];
        /// <summary>
        /// The VCC value used as the reference when the image selects refVcc. With the pull-ups
        /// and pull-downs that the transport keeps, these are the host-side "floats" of a .par file.
        /// </summary>
        private float mVccVolts;
        #endregion // Fields

        public Sequencer_Interface_Project()
        {
            mTransport = new UCD9080_Transport_Project.UCD9080_Transport_Project();
            resetParams(false);
        } // Sequencer_Interface_Project

        #region Public Functions
        #region Device Functions
        /// <summary>
        /// Index i of devsPresent is address 0x60 + i, true when the device there answers. Returns
        /// false when none answered.
        /// </summary>
        public bool discoverDevices(ref bool[] devsPresent)
        {
            bool found = false;
            int device;
            float version;
            for (int i = 0; i < 16; i++)
            {
                mTransport.setI2cAddress((byte)(0x60 + i));
                devsPresent[i] = mTransport.readFirmwareVersion(out device, out version);
                found |= devsPresent[i];
            }
            return found;
        } // discoverDevices
        /// <summary>
        /// Selects the device at address and reads its device and firmware version. Both are left
        /// unchanged when the address is outside 0x60-0x6F or the device does not answer.
        /// </summary>
        public bool getDeviceInfo(byte address, ref int device, ref float firmware)
        {
            int readDevice;
            float readFirmware;
            if (!mTransport.setI2cAddress(address) || !mTransport.readFirmwareVersion(out readDevice, out readFirmware))
                return false;
            device = readDevice;
            firmware = readFirmware;
            return true;
        } // getDeviceInfo
        public byte getI2cAddress()
        {
            return mTransport.getI2cAddress();
        } // getI2cAddress
        public bool setI2cAddress(byte address)
        {
            return mTransport.setI2cAddress(address);
        } // setI2cAddress
        public bool resequenceDevice()
        {
            return mTransport.resequenceDevice();
        } // resequenceDevice
        public bool resetFlashElog()
        {
            return mTransport.resetFlashElog();
        } // resetFlashElog
        #endregion // Device Functions

        #region Monitoring Functions
        public bool readStatus(ref bool i2cError, ref bool railError, ref bool nvErrorLog)
        {
            return mTransport.readStatus(out i2cError, out railError, out nvErrorLog);
        } // readStatus
        public bool readVoltages(ref float[] volts)
        {
            return mTransport.readVoltages(out volts);
        } // readVoltages
        public bool readRailErrors(ref bool[] errors)
        {
            return mTransport.readRailErrors(out errors);
        } // readRailErrors
        public bool readErrorLog(ref string entry)
        {
            return mTransport.readErrorLog(out entry);
        } // readErrorLog
        #endregion // Monitoring Functions

        #region Statistics Functions
        public void getStatistics(ref USB_Adapter.StatsBlock stats)
        {
            mTransport.getStatistics(ref stats);
        } // getStatistics
        public void clearStatistics()
        {
            mTransport.clearStatistics();
        } // clearStatistics
        public bool saveI2cTransactions(string fileName)
        {
            return mTransport.saveI2cTransactions(fileName);
        } // saveI2cTransactions
        #endregion // Statistics Functions

        #region Image Functions
        /// <summary>
        /// The image changes only when the whole of it was read.
        /// </summary>
        public bool readParamsFromDevice()
        {
            byte[] data = new byte[512];
            byte[] userdata = new byte[128];
            if (!mTransport.readParamsFromDevice(data, userdata))
                return false;
            mParams = data;
            mUserData = userdata;
            applyReference();
            return true;
        } // readParamsFromDevice
        /// <summary>
        /// Writes the image to the device, which then resequences.
        /// </summary>
        public bool updateConfiguration()
        {
            return mTransport.updateConfiguration(mParams, mUserData);
        } // updateConfiguration
        /// <summary>
        /// A .par file holds PARAMS, USERDATA and then the floats: the VCC value, the eight
        /// pull-ups and the eight pull-downs. With initfloat true only the floats are taken, and the
        /// image (just read from the device) stays. A missing or short file changes nothing.
        /// </summary>
        public bool loadParamsFromFile(string fileName, bool initfloat = false)
        {
            byte[] file;
            try
            {
                file = File.ReadAllBytes(fileName);
            }
            catch (Exception)
            {
                return false;
            }
            if (file.Length < 512 + 128 + (17 * 4))
                return false;

            using (BinaryReader reader = new BinaryReader(new MemoryStream(file)))
            {
                byte[] data = reader.ReadBytes(512);
                byte[] userdata = reader.ReadBytes(128);
                if (!initfloat)
                {
                    mParams = data;
                    mUserData = userdata;
                }
                mVccVolts = reader.ReadSingle();
                for (int rail = 1; rail <= 8; rail++)
                    mTransport.setPullup(rail, reader.ReadSingle());
                for (int rail = 1; rail <= 8; rail++)
                    mTransport.setPulldown(rail, reader.ReadSingle());
            }
            applyReference();
            return true;
        } // loadParamsFromFile
        public bool saveParamsToFile(string fileName)
        {
            float value = 0;
            try
            {
                using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
                {
                    writer.Write(mParams);
                    writer.Write(mUserData);
                    writer.Write(mVccVolts);
                    for (int rail = 1; rail <= 8; rail++)
                    {
                        mTransport.getPullup(rail, ref value);
                        writer.Write(value);
                    }
                    for (int rail = 1; rail <= 8; rail++)
                    {
                        mTransport.getPulldown(rail, ref value);
                        writer.Write(value);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        } // saveParamsToFile
        /// <summary>
        /// The floats go back to the transport's defaults. With initfloat false the image does too:
        /// no sequencing, UV 0 and OV full scale on every rail, active high, VCC reference.
        /// </summary>
        public void resetParams(bool initfloat)
        {
            UCD9080_Transport_Project.UCD9080_Transport_Project defaults = new UCD9080_Transport_Project.UCD9080_Transport_Project();
            float value = 0;
            mVccVolts = defaults.getReferenceVoltage();
            for (int rail = 1; rail <= 8; rail++)
            {
                defaults.getPullup(rail, ref value);
                mTransport.setPullup(rail, value);
                defaults.getPulldown(rail, ref value);
                mTransport.setPulldown(rail, value);
            }

            if (!initfloat)
            {
                mParams = new byte[512];
                mUserData = new byte[128];
                for (int n = 1; n <= NUM_OUTPUTS; n++)
                {
                    mParams[record(n) + PARENT_RAIL] = 1;
                    putCount(record(n) + OV_THRESHOLD, MAX_COUNT);
                }
                mParams[REFERENCE] = (byte)UCD9080_Transport_Project.UCD9080_Transport_Project.RefVoltage.refVcc;
            }
            applyReference();
        } // resetParams
        /// <summary>
        /// Brings every field into the range the windows' controls take: defined sequence types
        /// and fault handling, parent rail 1-8, delay 0-4000 ms, parent voltage 0-5 V and counts
        /// 0-1023. An undefined field is set to its first value; a field past its range to the top.
        /// </summary>
        public void correctmParams()
        {
            if (mParams[REFERENCE] > (byte)UCD9080_Transport_Project.UCD9080_Transport_Project.RefVoltage.refVcc)
                mParams[REFERENCE] = (byte)UCD9080_Transport_Project.UCD9080_Transport_Project.RefVoltage.refVoltage25;
            if (mParams[MULTIPLEX_SELECT] > (byte)UCD9080_Transport_Project.UCD9080_Transport_Project.MultiplexSelect.msGPO1)
                mParams[MULTIPLEX_SELECT] = (byte)UCD9080_Transport_Project.UCD9080_Transport_Project.MultiplexSelect.msEN8;
            applyReference();
            for (int n = 1; n <= NUM_OUTPUTS; n++)
            {
                int r = record(n);
                if (mParams[r + SEQ_TYPE] > (byte)SequenceType.DC_DC_PARENT_VOLTAGE)
                    mParams[r + SEQ_TYPE] = (byte)SequenceType.NONE;
                if ((mParams[r + PARENT_RAIL] < 1) || (mParams[r + PARENT_RAIL] > 8))
                    mParams[r + PARENT_RAIL] = 1;
                putCount(r + DELAY_MS, Math.Min(getCount(r + DELAY_MS), MAX_DELAY_MS));
                int count = Math.Min(getCount(r + PARENT_VOLTS), MAX_COUNT);
                while (countToVolts(mParams[r + PARENT_RAIL], count) > MAX_PARENT_VOLTS)
                    count--;
                putCount(r + PARENT_VOLTS, count);
                if (mParams[r + FAULT_HANDLING] > (byte)FaultHandling.RESEQUENCE)
                    mParams[r + FAULT_HANDLING] = (byte)FaultHandling.CONTINUE_NO_FAULT;
                putCount(r + UV_THRESHOLD, Math.Min(getCount(r + UV_THRESHOLD), MAX_COUNT));
                putCount(r + OV_THRESHOLD, Math.Min(getCount(r + OV_THRESHOLD), MAX_COUNT));
            }
        } // correctmParams
        #endregion // Image Functions

        #region Output Functions
        public bool setPolarity(int n, bool activeLow)
        {
            return setFlag(n, FLAG_ACTIVE_LOW, activeLow);
        } // setPolarity
        public bool getPolarity(int n, ref bool activeLow)
        {
            if ((n < 1) || (n > NUM_OUTPUTS))
                return false;
            activeLow = (mParams[record(n) + FLAGS] & FLAG_ACTIVE_LOW) != 0;
            return true;
        } // getPolarity
        /// <summary>
        /// Direction 0 is output, anything else input.
        /// </summary>
        public bool setGpDir(int n, int dir)
        {
            return setFlag(n, FLAG_GP_INPUT, dir != 0);
        } // setGpDir
        public bool setGpVal(int n, int level)
        {
            return setFlag(n, FLAG_GP_HIGH, level != 0);
        } // setGpVal
        public bool setEnableSequence(int n)
        {
            return setFlag(n, FLAG_SEQUENCING_ENABLED, true);
        } // setEnableSequence
        /// <summary>
        /// A parent rail outside 1-8 is refused when the type needs a parent, and so is a parent
        /// voltage outside the parent rail's range. volts is kept only for DC_DC_PARENT_VOLTAGE.
        /// </summary>
        public bool setSequencingParameters(int n, bool futureShutdown, SequenceType type, int ms, float volts,
            bool resequenceAfterShutdown, int parentRail, FaultHandling fh)
        {
            if ((n < 1) || (n > NUM_OUTPUTS))
                return false;
            bool needsParent = (type == SequenceType.DC_DC_PARENT_STATE) || (type == SequenceType.DC_DC_PARENT_VOLTAGE);
            if (needsParent && ((parentRail < 1) || (parentRail > 8)))
                return false;
            int count = 0;
            if ((type == SequenceType.DC_DC_PARENT_VOLTAGE) && !voltsToCount(parentRail, volts, ref count))
                return false;

            int r = record(n);
            mParams[r + SEQ_TYPE] = (byte)type;
            mParams[r + PARENT_RAIL] = (byte)parentRail;
            putCount(r + DELAY_MS, ms);
            putCount(r + PARENT_VOLTS, count);
            mParams[r + FAULT_HANDLING] = (byte)fh;
            setFlag(n, FLAG_FUTURE_SHUTDOWN, futureShutdown);
            return setFlag(n, FLAG_RESEQUENCE_AFTER_SHUTDOWN, resequenceAfterShutdown);
        } // setSequencingParameters
        public bool getSequencingParameters(int n, ref bool futureShutdown, ref SequenceType type, ref int ms, ref float volts,
            ref bool resequenceAfterShutdown, ref int parentRail, ref FaultHandling fh)
        {
            if ((n < 1) || (n > NUM_OUTPUTS))
                return false;
            int r = record(n);
            futureShutdown = (mParams[r + FLAGS] & FLAG_FUTURE_SHUTDOWN) != 0;
            type = (SequenceType)mParams[r + SEQ_TYPE];
            ms = getCount(r + DELAY_MS);
            parentRail = mParams[r + PARENT_RAIL];
            volts = ((parentRail >= 1) && (parentRail <= 8)) ? countToVolts(parentRail, getCount(r + PARENT_VOLTS)) : 0;
            resequenceAfterShutdown = (mParams[r + FLAGS] & FLAG_RESEQUENCE_AFTER_SHUTDOWN) != 0;
            fh = (FaultHandling)mParams[r + FAULT_HANDLING];
            return true;
        } // getSequencingParameters
        #endregion // Output Functions

        #region Rail Functions
        public bool getUvThreshold(int rail, ref float volts)
        {
            return getThreshold(rail, UV_THRESHOLD, ref volts);
        } // getUvThreshold
        public bool getOvThreshold(int rail, ref float volts)
        {
            return getThreshold(rail, OV_THRESHOLD, ref volts);
        } // getOvThreshold
        /// <summary>
        /// Refused for a rail outside 1-8 or a voltage outside the rail's range.
        /// </summary>
        public bool setUvThreshold(int rail, float volts)
        {
            return setThreshold(rail, UV_THRESHOLD, volts);
        } // setUvThreshold
        public bool setOvThreshold(int rail, float volts)
        {
            return setThreshold(rail, OV_THRESHOLD, volts);
        } // setOvThreshold
        public bool getPullup(int rail, ref float value)
        {
            return mTransport.getPullup(rail, ref value);
        } // getPullup
        public bool getPulldown(int rail, ref float value)
        {
            return mTransport.getPulldown(rail, ref value);
        } // getPulldown
        public bool setPullup(int rail, float value)
        {
            return mTransport.setPullup(rail, value);
        } // setPullup
        public bool setPulldown(int rail, float value)
        {
            return mTransport.setPulldown(rail, value);
        } // setPulldown
        #endregion // Rail Functions

        #region System and User Data Functions
        public UCD9080_Transport_Project.UCD9080_Transport_Project.RefVoltage getReference()
        {
            return (UCD9080_Transport_Project.UCD9080_Transport_Project.RefVoltage)mParams[REFERENCE];
        } // getReference
        public float getVccVolts()
        {
            return mVccVolts;
        } // getVccVolts
        /// <summary>
        /// vccVolts is kept whichever reference is chosen, and used while refVcc is.
        /// </summary>
        public void setReference(UCD9080_Transport_Project.UCD9080_Transport_Project.RefVoltage reference, float vccVolts)
        {
            mParams[REFERENCE] = (byte)reference;
            mVccVolts = vccVolts;
            applyReference();
        } // setReference
        public UCD9080_Transport_Project.UCD9080_Transport_Project.MultiplexSelect getMultiplexSelect()
        {
            return (UCD9080_Transport_Project.UCD9080_Transport_Project.MultiplexSelect)mParams[MULTIPLEX_SELECT];
        } // getMultiplexSelect
        public void setMultiplexSelect(UCD9080_Transport_Project.UCD9080_Transport_Project.MultiplexSelect select)
        {
            mParams[MULTIPLEX_SELECT] = (byte)select;
        } // setMultiplexSelect
        public byte[] getUserData()
        {
            return (byte[])mUserData.Clone();
        } // getUserData
        /// <summary>
        /// Up to 128 bytes; the rest of the user data is zeroed.
        /// </summary>
        public bool setUserData(byte[] data)
        {
            if (data.Length > mUserData.Length)
                return false;
            mUserData = new byte[128];
            data.CopyTo(mUserData, 0);
            return true;
        } // setUserData
        #endregion // System and User Data Functions
        #endregion // Public Functions

        #region Private Functions
        private int record(int n)
        {
            return 16 * (n - 1);
        } // record
        private int getCount(int offset)
        {
            return mParams[offset] | (mParams[offset + 1] << 8);
        } // getCount
        private void putCount(int offset, int count)
        {
            mParams[offset] = (byte)(count & 0xFF);
            mParams[offset + 1] = (byte)((count >> 8) & 0xFF);
        } // putCount
        private bool setFlag(int n, byte flag, bool on)
        {
            if ((n < 1) || (n > NUM_OUTPUTS))
                return false;
            if (on)
                mParams[record(n) + FLAGS] |= flag;
            else
                mParams[record(n) + FLAGS] &= (byte)~flag;
            return true;
        } // setFlag
        private float countToVolts(int rail, int count)
        {
            return count / 1024.0f * mTransport.getReferenceVoltage() * mTransport.puPdMultiplier(rail);
        } // countToVolts
        private bool voltsToCount(int rail, float volts, ref int count)
        {
            int newCount = (int)Math.Round(volts * 1024.0f / (mTransport.getReferenceVoltage() * mTransport.puPdMultiplier(rail)));
            if ((newCount < 0) || (newCount > MAX_COUNT))
                return false;
            count = newCount;
            return true;
        } // voltsToCount
        private bool getThreshold(int rail, int field, ref float volts)
        {
            if ((rail < 1) || (rail > 8))
                return false;
            volts = countToVolts(rail, getCount(record(rail) + field));
            return true;
        } // getThreshold
        private bool setThreshold(int rail, int field, float volts)
        {
            int count = 0;
            if ((rail < 1) || (rail > 8) || !voltsToCount(rail, volts, ref count))
                return false;
            putCount(record(rail) + field, count);
            return true;
        } // setThreshold
        /// <summary>
        /// Puts the reference that the image selects into the transport: the internal 2.5 V, or
        /// the VCC value.
        /// </summary>
        private void applyReference()
        {
            if (mParams[REFERENCE] == (byte)UCD9080_Transport_Project.UCD9080_Transport_Project.RefVoltage.refVoltage25)
                mTransport.setReferenceVoltage(INTERNAL_REF_VOLTS);
            else
                mTransport.setReferenceVoltage(mVccVolts);
        } // applyReference
        #endregion // Private Functions
    }
}
