/*
 * Drives a UCD9080 sequencer over I2C through the inherited i2cWrite and i2cRead calls, always
 * addressing the device stored by setI2cAddress, so that must be set before any transfer. Flash
 * regions are reached by writing a two-byte address, low byte first, to register 0x30 and then
 * moving data through register 0x32 in 32-byte blocks. The flash-writing methods bracket their
 * work with writes to register 0x2E and finish by calling resequenceDevice. Voltage readings and
 * error-log entries turn 10-bit counts into volts using the shared reference voltage and a
 * per-rail divider ratio taken from the pullup and pulldown arrays.
 */
using System;

using USB_Adapter_Driver;

namespace UCD9080_Transport_Project
{
    /// <summary>
    /// Adds UCD9080 register access on top of USB_Adapter; every method reports failure through its
    /// bool return and a console message rather than by throwing.
    /// </summary>
    public class UCD9080_Transport_Project : USB_Adapter
    {
        #region Enums
        public enum RefVoltage : int { refVoltage25, refVcc };
        public enum MultiplexSelect : int { msEN8, msGPO1 };
        #endregion // enums

        #region Fields
        /// <summary>
        /// Holds 0 until setI2cAddress accepts a value; every read and write in the class targets
        /// this address.
        /// </summary>
        private byte mI2cAddress;
        /// <summary>
        /// Indexed by rail minus one for rails 1 to 8; only puPdMultiplier reads these values, and
        /// the units match mPulldowns, so only their ratio matters.
        /// </summary>
        private float[] mPullups; // kiloohms
        private float[] mPulldowns; // kiloohms
        /// <summary>
        /// Full-scale voltage for the 10-bit conversions: a count of 1024 would equal this value
        /// before the divider ratio is applied.
        /// </summary>
        private float mRefVolts = 3.3f;
        #endregion // fields

        /// <summary>
        /// Rails 1 to 4 get a zero pullup, so puPdMultiplier returns 1 for them; rails 5 to 8 get 2
        /// and 2, giving (2 + 2) / 2 = 2.
        /// </summary>
        public UCD9080_Transport_Project()
        {
            mPullups = new float[8];
            mPulldowns = new float[8];

            for (int i = 0; i < 4; i++)
            {
                mPulldowns[i] = 0; // kohms
                mPullups[i] = 0; // kohms
            }
            for (int i = 4; i < 8; i++)
            {
                mPulldowns[i] = 2; // kohms
                mPullups[i] = 2; // kohms
            }
        } // UCD9080_Transport_Project

        #region Public Functions
        #region I2C Address Functions
        public byte getI2cAddress()
        {
            return mI2cAddress;
        } // getI2cAddress
        /// <summary>
        /// Accepts 0x60 through 0x6F inclusive; anything else returns false and keeps the previous
        /// address.
        /// </summary>
        public bool setI2cAddress(byte addr)
        {
            if ((addr < 0x60) || (addr > 0x6F))
                return false;
            mI2cAddress = addr;
            return true;
        } // setI2cAddress
        #endregion // I2C Address Functions

        #region Reference Voltage Functions
        /// <summary>
        /// No range check, so any value, including zero or negative, flows straight into every
        /// later voltage conversion.
        /// </summary>
        public void setReferenceVoltage(float refVolts)
        {
            mRefVolts = refVolts;
        } // setReferenceVoltage
        public float getReferenceVoltage()
        {
            return mRefVolts;
        } // getReferenceVoltage
        #endregion // Reference Voltage Functions

        #region Parameter / EEPROM Functions
        /// <summary>
        /// Fills data with 512 bytes (16 blocks of 32) and userdata with 128 bytes (4 blocks of
        /// 32), so callers must supply at least those sizes. Each block needs its address written
        /// to 0x30 before its 32 bytes are read from 0x32. The first failure returns false and
        /// leaves the buffers partly filled.
        /// </summary>
        public bool readParamsFromDevice(byte[] data, byte[] userdata)
        {
            byte[] address = new byte[2];
            byte[] readData;
            int addr;

            #region PARAMS
            // PARAMS covers 0xE000 through 0xE1FF; for i = 3 the address is 0xE060, sent as 0x60
            // then 0xE0.
            for (int i = 0; i < 16; i++)
            {
                addr = 0xE000 + (32 * i);
                address[0] = (byte)(addr & 0xFF);       // low byte
                address[1] = (byte)((addr & 0xFF00) >> 8); // high byte
                if (i2cWrite(mI2cAddress, 0x30, 2, address) != Status.Success)
                {
                    Console.WriteLine("Error writing PARAMS address");
                    return false;
                }

                readData = new byte[32];
                if (i2cRead(mI2cAddress, 0x32, 32, ref readData) != Status.Success)
                {
                    Console.WriteLine("Error reading 32B parameter data from UCD9080");
                    return false;
                }
                for (int j = 0; j < 32; j++)
                    data[(32 * i) + j] = readData[j];
            }
            #endregion // PARAMS

            #region User Data
            // User data covers 0x1080 through 0x10FF, again as 32-byte blocks placed at 32 * i in
            // userdata.
            for (int i = 0; i < 4; i++)
            {
                addr = 0x1080 + (32 * i);
                address[0] = (byte)(addr & 0xFF);       // low byte
                address[1] = (byte)((addr & 0xFF00) >> 8); // high byte
                if (i2cWrite(mI2cAddress, 0x30, 2, address) != Status.Success)
                {
                    Console.WriteLine("Error writing user data address");
                    return false;
                }

                readData = new byte[32];
                if (i2cRead(mI2cAddress, 0x32, 32, ref readData) != Status.Success)
                {
                    Console.WriteLine("Error reading 32B user data from UCD9080");
                    return false;
                }
                for (int j = 0; j < 32; j++)
                    userdata[(32 * i) + j] = readData[j];
            }
            #endregion // User Data
            return true;
        } // readParamsFromDevice
        /// <summary>
        /// Writes the same 512-byte and 128-byte layouts that readParamsFromDevice produces, so its
        /// output can be edited and written back. The order is unlock (0x02 to 0x2E), per-section
        /// address plus pattern, block writes, lock (0x00 to 0x2E), then resequence. Any failure
        /// returns false at once and skips every later step, including the lock write.
        /// </summary>
        public bool updateConfiguration(byte[] data, byte[] userdata)
        {
            byte[] address = new byte[2];

            // unlock flash
            address[0] = 0x02;
            // A one-byte write sends only address[0], so the 0x02 set just above is the only byte
            // used.
            if (i2cWrite(mI2cAddress, 0x2E, 1, address) != Status.Success)
            {
                Console.WriteLine("updateConfiguration: Could not unlock flash");
                return false;
            }

            #region PARAMS
            // Before any block is written, the section start 0xE000 goes to 0x30 and the two-byte
            // pattern goes to 0x32.
            address[0] = 0x00; // offset = 0 (ADD2, 1 - follow  datasheet p33)
            address[1] = 0xE0;
            if (i2cWrite(mI2cAddress, 0x30, 2, address) != Status.Success)
            {
                Console.WriteLine("Error setting the address of the PARAMS section");
                return false;
            }
            address[0] = 0xDC; // magic number to unlock PARAMS section
            address[1] = 0xBA; // magic number to unlock PARAMS section
            if (i2cWrite(mI2cAddress, 0x32, 2, address) != Status.Success)
            {
                Console.WriteLine("Error unlocking PARAMS section");
                return false;
            }
            // Block addressing matches the read path, so block i of data lands at 0xE000 + 32 * i.
            for (int i = 0; i < 16; i++)
            {
                int addr = 0xE000 + (32 * i);
                address[0] = (byte)(addr & 0xFF);       // low byte
                address[1] = (byte)((addr & 0xFF00) >> 8); // high byte
                if (i2cWrite(mI2cAddress, 0x30, 2, address) != Status.Success)
                {
                    Console.WriteLine("Error writing PARAMS address");
                    return false;
                }

                // Copies one 32-byte slice of the caller's array, so data must hold at least 512
                // bytes or this throws.
                byte[] writeData = new byte[32];
                for (int j = 0; j < 32; j++)
                    writeData[j] = data[(32 * i) + j];
                if (i2cWrite(mI2cAddress, 0x32, 32, writeData) != Status.Success)
                {
                    Console.WriteLine("Error writing 32B parameter data to UCD9080");
                    return false;
                }
            }
            #endregion // PARAMS

            #region User Data
            // The user data section gets the same set-address-then-pattern step, starting at
            // 0x1080.
            address[0] = 0x80; // offset = 0 (ADD2, 1 - follow  datasheet p33)
            address[1] = 0x10;
            if (i2cWrite(mI2cAddress, 0x30, 2, address) != Status.Success)
            {
                Console.WriteLine("Error setting the address of the user data section");
                return false;
            }
            address[0] = 0xDC; // magic number to unlock user data section
            address[1] = 0xBA; // magic number to unlock user data section
            if (i2cWrite(mI2cAddress, 0x32, 2, address) != Status.Success)
            {
                Console.WriteLine("Error unlocking user data section");
                return false;
            }

            for (int i = 0; i < 4; i++)
            {
                int addr = 0x1080 + (32 * i);
                address[0] = (byte)(addr & 0xFF);       // low byte
                address[1] = (byte)((addr & 0xFF00) >> 8); // high byte
                if (i2cWrite(mI2cAddress, 0x30, 2, address) != Status.Success)
                {
                    Console.WriteLine("Error writing user data address");
                    return false;
                }

                byte[] writeData = new byte[32];
                for (int j = 0; j < 32; j++)
                    writeData[j] = userdata[(32 * i) + j];
                if (i2cWrite(mI2cAddress, 0x32, 32, writeData) != Status.Success)
                {
                    Console.WriteLine("Error writing 32B user data to UCD9080");
                    return false;
                }
            }
            #endregion // User Data

            // lock flash
            address[0] = 0x00;
            // Writing 0x00 to 0x2E reverses the 0x02 written at the start.
            if (i2cWrite(mI2cAddress, 0x2E, 1, address) != Status.Success)
            {
                Console.WriteLine("Error locking flash on the UCD9080");
                return false;
            }

            // resequence
            if (!resequenceDevice())
                return false;

            return true;
        } // updateConfiguration
        #endregion // Parameter / EEPROM Functions

        #region Error Log Functions
        /// <summary>
        /// Brackets two address-and-pattern sequences between the same 0x02 and 0x00 writes to
        /// register 0x2E that updateConfiguration uses, then resequences. Unlike the other flash
        /// methods, it writes each address and pattern byte to its own register (0x30, 0x31, 0x32,
        /// 0x33) one byte at a time. It returns false without a console message on any failure.
        /// </summary>
        public bool resetFlashElog()
        {
            byte[] writeData = new byte[5];

            writeData[0] = 0x02;										// ERASECTR[7:0]
            if (i2cWrite(mI2cAddress, 0x2E, 1, writeData) != Status.Success)
                return false;


            // The first sequence targets address 0x1000.
            writeData[0] = 0x00;										// ADDRESS[7:0]
            if (i2cWrite(mI2cAddress, 0x30, 1, writeData) != Status.Success)
                return false;
            writeData[0] = 0x10;										// ADDRESS[15:8]
            if (i2cWrite(mI2cAddress, 0x31, 1, writeData) != Status.Success)
                return false;
            writeData[0] = 0xDC;										// PATTERN[7:0]
            if (i2cWrite(mI2cAddress, 0x32, 1, writeData) != Status.Success)
                return false;
            writeData[0] = 0xBA;										// PATTERN[15:8]
            if (i2cWrite(mI2cAddress, 0x33, 1, writeData) != Status.Success)
                return false;



            // The second sequence targets address 0x107E, with the same pattern bytes.
            writeData[0] = 0x7E;										// ADDRESS[7:0]
            if (i2cWrite(mI2cAddress, 0x30, 1, writeData) != Status.Success)
                return false;
            writeData[0] = 0x10;										// ADDRESS[15:8]
            if (i2cWrite(mI2cAddress, 0x31, 1, writeData) != Status.Success)
                return false;
            writeData[0] = 0xDC;										// PATTERN[7:0]
            if (i2cWrite(mI2cAddress, 0x32, 1, writeData) != Status.Success)
                return false;
            writeData[0] = 0xBA;										// PATTERN[15:8]
            if (i2cWrite(mI2cAddress, 0x33, 1, writeData) != Status.Success)
                return false;



            writeData[0] = 0x00;										// ERASECTR[7:0]
            if (i2cWrite(mI2cAddress, 0x2E, 1, writeData) != Status.Success)
                return false;

            if (!resequenceDevice())
                return false;

            return true;
        } // resetFlashElog
        #endregion // Error Log Functions

        #region Misc Commands
        /// <summary>
        /// Writes a single 0x00 to register 0x2F; both flash-writing methods call it as their last
        /// step, so a failure here makes them return false even though the flash writes succeeded.
        /// </summary>
        public bool resequenceDevice()
        {
            byte[] writeData = new byte[1];
            writeData[0] = 0x00;
            if (i2cWrite(mI2cAddress, 0x2F, 1, writeData) != Status.Success)
            {
                Console.WriteLine("Error resequencing UCD9080");
                return false;
            }
            return true;
        } // resequenceDevice
        #endregion // Misc Commands

        #region Voltage Functions
        /// <summary>
        /// Rail is 1 to 8 and maps to register offset (rail - 1) * 2, so rail 3 reads from 4. The
        /// first byte is the high byte. For example, a count of 512 on rail 5 with the default 3.3
        /// V and a ratio of 2 gives 512 / 1024 * 3.3 * 2 = 3.3 V. On failure volts stays 0.
        /// </summary>
        public bool readRailVoltage(int rail, out float volts)
        {
            volts = 0;
            if ((rail < 1) || (rail > 8))
                return false;

            byte offset = (byte)((rail - 1) * 2);
            byte[] readData = new byte[2];
            if (i2cRead(mI2cAddress, offset, 2, ref readData) != Status.Success)
            {
                Console.WriteLine("Error reading voltage");
                return false;
            }
            volts = ((readData[0] << 8) | readData[1]) / 1024.0f * getReferenceVoltage() * puPdMultiplier(rail);
            return true;
        } // readRailVoltage
        /// <summary>
        /// Reads all eight rails in one 16-byte read from 0x00 instead of eight separate reads;
        /// volts is allocated first, so it holds zeros if the read fails.
        /// </summary>
        public bool readVoltages(out float[] volts)
        {
            volts = new float[8];
            byte[] readData = new byte[16];
            if (i2cRead(mI2cAddress, 0x00, 16, ref readData) != Status.Success)
            {
                Console.WriteLine("Error reading voltages");
                return false;
            }

            for (int i = 0; i < 8; i++)
                volts[i] = ((readData[i * 2] << 8) | readData[(i * 2) + 1]) / 1024.0f * getReferenceVoltage() * puPdMultiplier(i + 1);

            return true;
        } // readVoltages
        #endregion // Voltage Functions

        #region Status Functions
        /// <summary>
        /// Decodes the top three bits of STATUS (0x26): bit 7 sets i2cError, bit 6 railError and
        /// bit 5 nvErrorLog; the lower bits are ignored.
        /// </summary>
        public bool readStatus(out bool i2cError, out bool railError, out bool nvErrorLog)
        {
            i2cError = false;
            railError = false;
            nvErrorLog = false;
            byte[] readData = new byte[1];
            if (i2cRead(mI2cAddress, 0x26, 1, ref readData) != Status.Success)
            {
                Console.WriteLine("Error reading STATUS register to I2C address: " + mI2cAddress.ToString());
                return false;
            }
            if ((readData[0] & 0x80) != 0)
                i2cError = true;
            if ((readData[0] & 0x40) != 0)
                railError = true;
            if ((readData[0] & 0x20) != 0)
                nvErrorLog = true;
            return true;
        } // readStatus
        public bool readFirmwareVersion(out int device, out float version)
        {
            device = 0;
            version = 0;

            byte[] readData = new byte[2];
            if (i2cRead(mI2cAddress, 0x27, 2, ref readData) != Status.Success)
            {
                Console.WriteLine("Error reading device and firmware version");
                return false;
            }
            // The high nibble is the whole part and the low nibble is added as tenths, so 0x23
            // gives 2.3; the second byte is passed back unchanged as device.
            version = (readData[0] >> 4) + ((readData[0] & 0x0F) / 10.0f);
            device = readData[1];
            return true;
        } // readFirmwareVersion
        /// <summary>
        /// Bit i of RAILSTATUS2 (0x29) sets railErrors[i], which corresponds to rail i + 1, so 0x05
        /// flags rails 1 and 3.
        /// </summary>
        public bool readRailErrors(out bool[] railErrors)
        {
            byte[] readData = new byte[1];
            railErrors = new bool[8];
            if (i2cRead(mI2cAddress, 0x29, 1, ref readData) != Status.Success)
            {
                Console.WriteLine("Error reading RAILSTATUS2");
                return false;
            }

            for (int i = 0; i < 8; i++)
            {
                if ((readData[0] & (0x01 << i)) != 0)
                    railErrors[i] = true;
            }
            return true;
        } // readRailErrors
        #endregion // Status Functions

        #region Error Log Functions
        /// <summary>
        /// Decodes the six-byte entry at 0x20 into one text line. Byte 0 holds the event tag in
        /// bits 7 to 5, the rail minus one in bits 4 to 2, and the top two bits of a 10-bit voltage
        /// count whose low eight bits are in byte 1. The method returns true for every successful
        /// read, including when no alarm is pending.
        /// </summary>
        public bool readErrorLog(out string error)
        {
            byte[] readData = new byte[6];
            if (i2cRead(mI2cAddress, 0x20, 6, ref readData) != Status.Success)
            {
                Console.WriteLine("Error reading error log");
                error = "";
                return false;
            }

            int eventTag = (readData[0] & 0xE0) >> 5;
            int rail = ((readData[0] & 0x1C) >> 2) + 1;
            float volts = (((readData[0] & 0x03) << 8) | (readData[1])) / 1024.0f * getReferenceVoltage() * puPdMultiplier(rail);
            // Byte 3 is the day and byte 2 the hour; byte 5 carries minutes in bits 7 to 2, and
            // its low two bits join byte 4 as a 10-bit millisecond count.
            int day = readData[3];
            int hour = readData[2];
            int minutes = readData[5] >> 2;
            int millis = ((readData[5] & 0x03) << 8) + readData[4];

            // Day 1, hour 2, minute 3, 45 ms on rail 4 gives "001:02:03.045 Rail 4", then a
            // newline and " - " before the event text.
            error = day.ToString("000") + ":" + hour.ToString("00") + ":" + minutes.ToString("00") + "." + millis.ToString("000") +
                " Rail " + rail.ToString() + Environment.NewLine + " - ";
            switch (eventTag)
            {
                case 5:
                    {
                        error += "undervoltage glitch (" + volts.ToString("#0.000") + "V)";
                    } break;
                case 4:
                    {
                        error += "overvoltage glitch (" + volts.ToString("#0.000") + "V)";
                    } break;
                case 3:
                    {
                        error += "sustained undervoltage (" + volts.ToString("#0.000") + "V)";
                    } break;
                case 2:
                    {
                        error += "sustained overvoltage (" + volts.ToString("#0.000") + "V)";
                    } break;
                case 1:
                    {
                        error += "failed to start";
                    } break;
                // Tag 0 replaces the whole string, dropping the timestamp and rail prefix built
                // above.
                case 0:
                    {
                        error = "No alarm pending";
                    } break;
                // Only tags 6 and 7 reach here, since a three-bit tag cannot exceed 7.
                default:
                    {
                        error += "undefined error";
                    } break;
            }
            return true;
        } // readErrorLog
        #endregion // Error Log Functions

        #region Pullup and Multiplier Functions
        /// <summary>
        /// On an out-of-range rail the method returns false and leaves the caller's value as it
        /// was.
        /// </summary>
        public bool getPullup(int rail, ref float value)
        {
            if ((rail < 1) || (rail > 8))
                return false;

            value = mPullups[rail - 1];
            return true;
        } // getPullup
        public bool getPulldown(int rail, ref float value)
        {
            if ((rail < 1) || (rail > 8))
                return false;

            value = mPulldowns[rail - 1];
            return true;
        } // getPulldown
        /// <summary>
        /// The new value takes effect on the next voltage or error-log conversion for that rail;
        /// nothing is sent to the device.
        /// </summary>
        public bool setPullup(int rail, float value)
        {
            if ((rail < 1) || (rail > 8))
                return false;

            mPullups[rail - 1] = value;
            return true;
        } // setPullup
        public bool setPulldown(int rail, float value)
        {
            if ((rail < 1) || (rail > 8))
                return false;

            mPulldowns[rail - 1] = value;
            return true;
        } // setPulldown
        /// <summary>
        /// Returns the divider ratio (pullup + pulldown) / pulldown: a 10 and 2 pair gives 12 / 2 =
        /// 6. A zero pullup means no divider and returns 1, as does any rail above 8. Rails below 1
        /// are not checked; the callers here pass rails 1 to 8.
        /// </summary>
        public float puPdMultiplier(int rail)
        {
            if (rail > 8)
                return 1;

            if (mPullups[rail - 1] == 0)
                return 1;

            return (mPullups[rail - 1] + mPulldowns[rail - 1]) / mPulldowns[rail - 1];
        } // puPdMultiplier
        #endregion // Pullup and Multiplier Functions
        #endregion // public functions
    }
}
