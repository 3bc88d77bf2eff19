using System;
using System.Linq;
using TIDP.SAA;
using System.Threading;

namespace UCD9081_Transport_Project
{
    /// <summary>
    /// Holds the target address, the reference voltage and the per-rail divider resistors. All bus
    /// traffic goes through the first SMBus adapter found.
    /// </summary>
    public class UCD9081_Transport_Project
    {
        public enum MultiplexSelect
        {
            msEN8   = 0,
            msGPO1  = 1   
        }

        public enum RefVoltage
        {
            refVoltage25 = 0,
            refVcc = 1
        }

        // Private data members
        private byte    mI2cAddress;
        /// <summary>
        /// There is one entry per rail, indexed rail-1. Only the ratio of pull-up to pull-down
        /// matters, so the units just need to match.
        /// </summary>
        private float[] mPullups;
        private float[] mPulldowns;
        /// <summary>
        /// Used as full scale for every 10-bit voltage conversion. The setter accepts any value.
        /// </summary>
        private float   mRefVolts = 3.3F;

        /****************************************************
         * UCD9081_Transport_Project() - This is the constructor for the UCD 9081 Transport
         *                               class.  It can be used for both the UCD9081 and UCD9081A devices
         *
         * Returns: none
         ****************************************************/
        public UCD9081_Transport_Project()
        {
            mPullups = new float[8];
            mPulldowns = new float[8];

            // Default power rails 1-4 to no pull up / down
            for (int i = 0; i < 4; i++)
            {
                mPulldowns[i] = 0.0F;
                mPullups[i] = 0.0F;
            }

            // Default power rails 5-8 to 4.4kohm total
            for (int i = 4; i < 8; i++)
            {
                // The defaults give rails 5-8 a 2:1 divider, which puPdMultiplier turns into a
                // factor of 2. Rails 1-4 stay unscaled because their pull-up is 0.
                mPulldowns[i] = 2.0F;
                mPullups[i] = 2.0F;
            }
        }

        /****************************************************
         * getI2cAddress() - This function returns the I2C address of the UCD9081
         *                   as stored in the machine object
         *
         * Returns:
         *          byte i2c address
         ****************************************************/
        public byte getI2cAddress()
        {
            return mI2cAddress;
        }

        /****************************************************
         * setI2cAddress() - This function sets the I2C address
         *                   of the machine object.
         * Returns:
         *          bool true for success, false for failure
         ****************************************************/
        public bool setI2cAddress(byte addr)
        {
            // Only addresses 0x60-0x6F are accepted. On rejection the stored address stays
            // unchanged.
            if (addr < 0x60 || addr > 0x6F)
            {
                return false;
            }
            mI2cAddress = addr;
            return true;
        }

        /****************************************************
         * setReferenceVoltage() - This function sets the reference voltage of the
         *                    AD0/AD1 pin to be used in voltage calculations
         *
         * Returns: none
         ****************************************************/
        public void setReferenceVoltage(float refVolts)
        {
            mRefVolts = refVolts;
        }

        /****************************************************
         * getReferenceVoltage() - This function gets the reference voltage of the
         *                    AD0/AD1 pin to be used in voltage calculations
         *
         * Returns:
         *          float reference voltage
         ****************************************************/
        public float getReferenceVoltage()
        {
            return mRefVolts;
        }

        /****************************************************
         * readParamsFromDevice() - This function reads PARAMS and USERDATA sections
         *                          of the configuration image from the UCD9081
         * Returns:
         *          bool true for success, false for failure
         ****************************************************/
        public bool readParamsFromDevice(byte[] data, byte[] userdata)
        {
            // Make sure there is an adapter detected
            if (SMBusAdapter.Adapters.Count == 0)
            {
                return false;
            }

            byte[] addr = new byte[2];

            // Copy PARAMS and USERDATA sections to image
            #region Read PARAMS section

            for (int i = 0; i < 16; i++)
            {        // PARAMS is 512 bytes (16x32)
                // Set up the address in the UCD9081
                int params_addr = (0xE000 + 32 * i);
                // The flash address goes to the chip low byte first. For example, block 3 is
                // 0xE000 + 96 = 0xE060, sent as 0x60 then 0xE0.
                addr[0] = (byte)(params_addr & 0xFF);
                addr[1] = (byte)((params_addr & 0xFF00) >> 8);

                // Register 0x30 takes the flash address. The data read from 0x32 afterwards comes
                // from that address, so the address must be written before every block.
                if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x30, 2, addr) != SAAStatus.OK)
                {
                    Console.WriteLine("Error writing PARAMS address");
                    return false;
                }

             // Read 32 bytes from the I2C address specified
                byte[] indata = new byte[32];
           
                if (SMBusAdapter.Adapters[0].i2cRead(mI2cAddress, 0x32, 32, out indata) != SAAStatus.OK)
                {
                    Console.WriteLine("Error reading 32B parameter data from UCD9081");
                    return false;
                }

             // Write data into flash buffer
                for (int j = 0; j < 32; j++)
                {
                    // data must hold at least 512 bytes and userdata at least 128, or indexing
                    // throws. Blocks already copied stay in the buffers when a later transfer
                    // fails.
                    data[32 * i + j] = indata[j];
                }
            }

            #endregion

            #region Read USERDATA section
            // USERDATA is read the same way as PARAMS, starting at flash address 0x1080.
            for (int i = 0; i < 4; i++)
            {        // USERDATA is 128 bytes (4x32)
                // Set up the address in the UCD9081
                int params_addr = (0x1080 + 32 * i);
                addr[0] = (byte)(params_addr & 0xFF);
                addr[1] = (byte)((params_addr & 0xFF00) >> 8);

                if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x30, 2, addr) != SAAStatus.OK)
                {
                    Console.WriteLine("Error writing user data address");
                    return false;
                }

             // Read 32 bytes from the I2C address specified
                byte[] indata = new byte[32];

                if (SMBusAdapter.Adapters[0].i2cRead(mI2cAddress, 0x32, 32, out indata) != SAAStatus.OK)
                {
                    Console.WriteLine("Error reading 32B user data from UCD9081");
                    return false;
                }

             // Write data into flash buffer
                for (int j = 0; j < 32; j++)
                {
                    userdata[32 * i + j] = indata[j];
                }
            }
            #endregion

            return true;
        }

        /****************************************************
         * updateConfiguration() - This function updates configuration image in the UCD9081
         * Returns:
         *          bool true for success, false for failure
         ****************************************************/
        public bool updateConfiguration(byte[] data, byte[] userdata)
        {
            // Make sure there is an adapter detected
            if (SMBusAdapter.Adapters.Count == 0)
            {
                return false;
            }

            byte[] writedata = new byte[2];

            // Writing 0x02 to register 0x2E before any flash write, and 0x00 afterwards, brackets
            // the whole update. Every early return leaves the value 0x02 in place.
            writedata[0] = 0x02; // unlock the flash
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x2E, 1, writedata) != SAAStatus.OK)
            {
                Console.WriteLine("updateConfiguration: Could not unlock flash");
                return false;
            }


            #region Write PARAMS section
            
            byte[] addr = new byte[2];

            writedata[0] = 0x00; // low byte
            writedata[1] = 0xE0; // high byte
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x30, 2, writedata) != SAAStatus.OK)
            {
                Console.WriteLine("Error setting the address of the PARAMS section");
                return false;
            }

            // The error message treats this two-byte write to 0x32, made right after the address
            // is set to the section start, as unlocking the section. It has to come before the
            // block writes.
            writedata[0] = 0xDC;
            writedata[1] = 0xBA;
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x32, 2, writedata) != SAAStatus.OK)
            {
                Console.WriteLine("Error unlocking PARAMS section");
                return false;
            }

            // Copy PARAMS section from image
            for (int i = 0; i < 16; i++)
            {        // PARAMS is 512 bytes (16x32)
                // The blocks are written in the same address order and layout that
                // readParamsFromDevice reads, so an image read back can be written unchanged.
                int params_addr = (0xE000 + 32 * i);
                addr[0] = (byte)(params_addr & 0xFF);
                addr[1] = (byte)((params_addr & 0xFF00) >> 8);

                // Tell the UCD9081 where to write the block into flash
                if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x30, 2, addr) != SAAStatus.OK)
                {
                    Console.WriteLine("Error writing PARAMS address");
                    return false;
                }

             // Copy the block from the CfgDevice and put in flash buffer
                byte[] writeThirtyTwoBytes = new byte[32];
                for (int j = 0; j < 32; j++)
                {
                    writeThirtyTwoBytes[j] = data[32 * i + j];
                }

             // Program the 32B
                if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x32, 32, writeThirtyTwoBytes) != SAAStatus.OK)
                {
                    Console.WriteLine("Error writing 32B parameter data to UCD9081");
                    return false;
                }
            }
            #endregion

            #region Write USERDATA section
            // The USERDATA section gets its own address and unlock sequence at 0x1080 before its
            // four blocks.
            writedata[0] = 0x80; // low byte
            writedata[1] = 0x10; // high byte
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x30, 2, writedata) != SAAStatus.OK)
            {
                Console.WriteLine("Error setting the address of the user data section");
                return false;
            }

            writedata[0] = 0xDC;
            writedata[1] = 0xBA;
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x32, 2, writedata) != SAAStatus.OK)
            {
                Console.WriteLine("Error unlocking user data section");
                return false;
            }

            // Copy USERDATA section from image
            for (int i = 0; i < 4; i++)
            {        // USERDATA is 128 bytes (4x32)
                int params_addr = (0x1080 + 32 * i);
                addr[0] = (byte)(params_addr & 0xFF);
                addr[1] = (byte)((params_addr & 0xFF00) >> 8);

                // Tell the UCD9081 where to write the block into flash
                if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x30, 2, addr) != SAAStatus.OK)
                {
                    Console.WriteLine("Error writing user data address");
                    return false;
                }

                // Copy the block from the CfgDevice and put in flash buffer
                byte[] writeThirtyTwoBytes = new byte[32];
                for (int j = 0; j < 32; j++)
                {
                    writeThirtyTwoBytes[j] = userdata[32 * i + j];
                }

                // Program the 32B
                if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x32, 32, writeThirtyTwoBytes) != SAAStatus.OK)
                {
                    Console.WriteLine("Error writing 32B user data to UCD9081");
                    return false;
                }
            }
            #endregion


            // Lock flash
            writedata[0] = 0x00;
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x2E, 1, writedata) != SAAStatus.OK)
            {
                Console.WriteLine("Error locking flash on the UCD9081");
                return false;
            }

            // The pause after locking gives the device time before the next command. Callers get
            // true only after this delay.
            Thread.Sleep(250);
            return true;
        }

        /****************************************************
         * resetFlashElog() - This function should reset the flash elog
         * Returns:
         *          bool true for success, false for failure
         ****************************************************/
        public bool resetFlashElog()
        {
            if (SMBusAdapter.Adapters.Count == 0)
            {
                return false;
            }

            // Only the first byte of this buffer is ever sent, because every write here has length
            // 1.
            byte[] writevalues = new byte[5];

            writevalues[0] = 0x02; // unlock the flash
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x2E, 1, writevalues) != SAAStatus.OK)
            {
                return false;
            }

            // First, write 0x1000 to the A[1:0] pins (turn off ready byte reset) -----------------------------------
            writevalues[0] = 0x00;
            // This method writes the address one byte at a time, low half to 0x30 and high half to
            // 0x31, instead of as one two-byte write. Together these form address 0x1000.
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x30, 1, writevalues) != SAAStatus.OK)
            {
                return false;
            }

            // Write 0x0010 to the A[3:2] pins
            writevalues[0] = 0x10;
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x31, 1, writevalues) != SAAStatus.OK)
            {
                return false;
            }

            // Write 0xDC at D[7:0]
            writevalues[0] = 0xDC;
            // The same two-byte value as in updateConfiguration is written, low byte to 0x32 and
            // high byte to 0x33.
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x32, 1, writevalues) != SAAStatus.OK)
            {
                return false;
            }

            // Write 0xBA at D[15:8]
            writevalues[0] = 0xBA;
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x33, 1, writevalues) != SAAStatus.OK)
            {
                return false;
            }
 
            // Then, write 0x7E to the A[1:0] pins (on-time count configuration address) ----------------------------
            writevalues[0] = 0x7E;
            // The second sequence targets address 0x107E and uses the same byte-by-byte steps.
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x30, 1, writevalues) != SAAStatus.OK)
            {
                return false;
            }

            // Write 0x0010 to the A[3:2] pins
            writevalues[0] = 0x10;
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x31, 1, writevalues) != SAAStatus.OK)
            {
                return false;
            }

            // Write 0xDC at D[7:0]
            writevalues[0] = 0xDC;
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x32, 1, writevalues) != SAAStatus.OK)
            {
                return false;
            }

            // Write 0xBA at D[15:8]
            writevalues[0] = 0xBA;
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x33, 1, writevalues) != SAAStatus.OK)
            {
                return false;
            }

            // Flash is written back to 0x00 only on the success path. An earlier failure leaves it
            // at 0x02.
            writevalues[0] = 0x00;
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x2E, 1, writevalues) != SAAStatus.OK)
            {
                return false;
            }

            return true;
        }

        /****************************************************
         * resequenceDevice() - This function sends a reSequence
         *                      command to the UCD9081 device.
         * Returns:
         *          bool true for success, false for failure
         ****************************************************/
        public bool resequenceDevice()
        {
            // Make sure there is an adapter detected
            if (SMBusAdapter.Adapters.Count == 0)
            {
                return false;
            }

            byte[] writedata = new byte[1];

            // Write the resequence command
            writedata[0] = 0x00;
            // Register 0x2F takes the sequencing command. 0x00 is used here and 0xC0 in
            // shutdownDevice.
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x2F, 1, writedata) != SAAStatus.OK)
            {
                Console.WriteLine("Error resequencing UCD9081");
                return false;
            }

            // The delay gives the rails time to resequence before the caller continues.
            Thread.Sleep(120);
            return true;
        }

        /****************************************************
         * shutdownDevice() - This function sets the device
         *                    into turn off
         * Returns:
         *          bool true for success, false for failure
         ****************************************************/
        public bool shutdownDevice()
        {
            // Make sure there is an adapter detected
            if (SMBusAdapter.Adapters.Count == 0)
            {
                return false;
            }

            byte[] writedata = new byte[1];

            // Write the shutdown command
            writedata[0] = 0xC0;
            if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x2F, 1, writedata) != SAAStatus.OK)
            {
                Console.WriteLine("Error shutting down UCD9081");
                return false;
            }

            return true;
        }

        /****************************************************
         * readRailVoltage() - This function reads a single
         *                     rail voltage using the register
         *                     VOUTxMSB
         ****************************************************/
        public bool readRailVoltage(int rail, out float volts)
        {
            // All out values are set first so that every false return still leaves them defined.
            volts = 0;
            // Make sure there is an adapter detected
            if (SMBusAdapter.Adapters.Count == 0)
            {
                return false;
            }

            // Rails are numbered 1-8. Anything else fails before any bus traffic, with volts left
            // at 0.
            if (rail < 1 || rail > 8)
            {
                return false;
            }

            // Each rail has a two-byte register pair, MSB first, so rail n starts at (n-1)*2. For
            // example, rail 3 reads from register 4.
            byte register = (byte)((rail - 1) * 2);

            byte[] readbytes = new byte[2];
            // Read two bytes from the rail's voltage register
            if (SMBusAdapter.Adapters[0].i2cRead(mI2cAddress, register, 2, out readbytes) != SAAStatus.OK)
            {
                Console.WriteLine("Error reading voltage");
                return false;
            }

            // The reading is a 10-bit fraction of the reference, scaled back up by the divider
            // ratio. For example, with raw 0x0200 (512), a 3.3 V reference and 2/2 resistors:
            // 512/1024 * 3.3 * 2 = 3.3 V.
            volts = ((float)((readbytes[0] << 8) | (readbytes[1])) / 1024) * getReferenceVoltage() * puPdMultiplier(rail);

            return true;
        }

        /****************************************************
         * readVoltages() - This function reads the voltages
         *                  of all eight rails from the
         *                  VOUTxMSB/VOUTxLSB registers
         *                  starting at register 0 (16 bytes).
         ****************************************************/
        public bool readVoltages(out float[] volts)
        {
            // On failure the caller receives eight zeros.
            volts = new float[8];
            // Make sure there is an adapter detected
            if (SMBusAdapter.Adapters.Count == 0)
            {
                return false;
            }

            byte[] readbytes = new byte[16];
            // Read 16 bytes starting at device register 0
            if (SMBusAdapter.Adapters[0].i2cRead(mI2cAddress, 0x00, 16, out readbytes) != SAAStatus.OK)
            {
                Console.WriteLine("Error reading voltages");
                return false;
            }

            for (int i = 0; i < 8; i++)
            {
                // The layout is the same as in readRailVoltage: byte 2i is the MSB and byte 2i+1
                // the LSB of rail i+1. puPdMultiplier takes the 1-based rail number, hence i+1.
                volts[i] = ((float)((readbytes[i * 2] << 8) | (readbytes[i * 2 + 1])) / 1024) * getReferenceVoltage() * puPdMultiplier(i+1);
            }

            return true;
        }

        /****************************************************
          * readStatus() - This function reads the STATUS
          *                register of the UCD 9081 and returns
          *                a set of bits that inform the user of
          *                the device conditions.
          ****************************************************/
        public bool readStatus(out bool i2cError, out bool railError, out bool nvErrorLog, 
                               out bool fwCsumError, out bool pCsumError)
        {
            i2cError    = false;
            railError   = false;
            nvErrorLog  = false;
            fwCsumError = false;
            pCsumError  = false;
            // Make sure there is an adapter detected
            if (SMBusAdapter.Adapters.Count == 0)
            {
                return false;
            }

            byte[] readbytes = new byte[1];
            // Read one byte from the device register 0x26
            if (SMBusAdapter.Adapters[0].i2cRead(mI2cAddress, 0x26, 1, out readbytes) != SAAStatus.OK)
            {
                Console.WriteLine("Error reading STATUS register to I2C address: " + mI2cAddress.ToString());
                return false;
            }

        // Check each bit
            if ((readbytes[0] & 0x80) != 0)
            {
                i2cError    = true;
            }
            if ((readbytes[0] & 0x40) != 0)
            {
                railError   = true;
            }
            if ((readbytes[0] & 0x20) != 0)
            {
                nvErrorLog  = true;
            }
            if ((readbytes[0] & 0x10) != 0)
            {
                fwCsumError = true;
            }
            if ((readbytes[0] & 0x08) != 0)
            {
                pCsumError = true;
            }

            return true;
        }

        /****************************************************
          * readFirmwareVersion() - This function reads the UCD 9081 register
          *                        39 and returns the device and firmware version
          ****************************************************/
        public bool readFirmwareVersion(out int device, out float version)
        {
            device = -1;
            version = 0.0F;
            // Make sure there is an adapter detected
            if (SMBusAdapter.Adapters.Count == 0)
            {
                return false;
            }

            byte[] readbytes = new byte[2];
            // Read two bytes from the device register 39
            if (SMBusAdapter.Adapters[0].i2cRead(mI2cAddress, 39, 2, out readbytes) != SAAStatus.OK)
            {
                Console.WriteLine("Error reading device and device version");
                return false;
            }

            // The high nibble is the major number and the low nibble adds tenths. For example,
            // 0x23 gives 2.3. A low nibble above 9 gives values such as 2 + 1.5 = 3.5.
            version = (readbytes[0] >> 4) + (float)(readbytes[0] & 0x0F) / 10;
            // The second byte is returned as the device value unchanged.
            device = readbytes[1];

            return true;
        }

        /****************************************************
          * readRailErrors() - This function reads the UCD 9081 register
          *                    41 and determines which rails have an error.
          *                    Values returned are true for an error, false for no error
          ****************************************************/
        public bool readRailErrors(out bool[] railErrors)
        {
            railErrors = new bool[8];

            // Make sure there is an adapter detected
            if (SMBusAdapter.Adapters.Count == 0)
            {
                return false;
            }

            byte[] readbytes = new byte[1];
            // Read one byte from the device register 41
            if (SMBusAdapter.Adapters[0].i2cRead(mI2cAddress, 41, 1, out readbytes) != SAAStatus.OK)
            {
                Console.WriteLine("Error reading RAILSTATUS2");
                return false;
            }

            // Determine which rails have errors
            for (int i = 0; i < 8; i++)
            {
                // Bit i of the register maps to rail i+1, stored at index i.
                if ((readbytes[0] & (1<<i)) != 0 )
                {
                    railErrors[i] = true;
                }
            }

            return true;
        }

        /****************************************************
          * readErrorLog() - This function reads the Power-Up/error log,
          *                  the first 6 bytes at address 32.
          *                  
          ****************************************************/
        public bool readErrorLog(out string error)
        {
            error = "";
            // Make sure there is an adapter detected
            if (SMBusAdapter.Adapters.Count == 0)
            {
                return false;
            }

            // Six bytes hold one log entry, decoded by decodeErrorLog.
            byte[] readbytes = new byte[6];
            // Read 6 bytes from the device register 32
            if (SMBusAdapter.Adapters[0].i2cRead(mI2cAddress, 32, 6, out readbytes) != SAAStatus.OK)
            {
                Console.WriteLine("Error reading error log");
                return false;
            }

            decodeErrorLog(readbytes, out error);

            return true;
        }

        /// <summary>
        /// data needs at least 6 bytes. It turns one log entry into a time, a rail and a reason
        /// text.
        /// </summary>
        public void decodeErrorLog(byte[] data, out string error)
        {                      
            // Byte 0 packs three fields: bits 7-5 hold the reason, bits 4-2 hold the rail minus 1,
            // and bits 1-0 are the top two bits of the 10-bit voltage. For example, 0xA5 gives
            // reason 5 and rail 2.
            int reason  = (data[0] & 0xE0) >> 5;
            int rail    = ((data[0] & 0x1C) >> 2) + 1;
            // The voltage uses the same 10-bit scaling as readRailVoltage, with byte 1 as the low
            // eight bits. It is scaled by the logged rail's divider, and rail is always 1-8 here.
            float volts = ((float)(((data[0] & 0x03) << 8) | (data[1])) / 1024) * getReferenceVoltage() * puPdMultiplier(rail);
            int hours   = data[3];
            int minutes = data[2];
            // The low two bits of byte 5 join byte 4 to form a 10-bit fraction. The upper six bits
            // of byte 5 are the seconds.
            int seconds = (data[5] & 0xFC) >> 2;              // six MSB of dec seconds
            int dseconds = ((data[5] & 0x03) << 8) + data[4]; // two LSB of dec seconds 


            // The time is formatted as hours:minutes:seconds.fraction, followed by the rail number
            // on its own line.
            error = hours.ToString("000") + ":" + 
                         minutes.ToString("00") + ":" +
                         seconds.ToString("00") + "." +
                         dseconds.ToString("000") + " Rail " + 
                         rail.ToString() + Environment.NewLine + " - ";

            switch (reason)
            {
                case 5:
                    error += "undervoltage glitch (" + volts.ToString("#0.000") + "V)";
                    break;
                case 4:
                    error += "overvoltage glitch (" + volts.ToString("#0.000") + "V)";
                    break;
                case 3:
                    error += "sustained undervoltage (" + volts.ToString("#0.000") + "V)";
                    break;
                case 2:
                    error += "sustained overvoltage (" + volts.ToString("#0.000") + "V)";
                    break;
                case 1:
                    error += "failed to start";
                    break;
                case 0:
                    // Reason 0 replaces the whole string, time and rail included, since no entry
                    // is present.
                    error = "No alarm pending";
                    break;
                default:
                    error += "undefined error";
                    break;
            }   
        }

        /****************************************************
         * getPullup() - This function gets the pull up value
         *               for the given rail.
         *
         * Returns:
         *          bool true for success, false for failure
         ****************************************************/
        public bool getPullup(int rail, out float value)
        {
            value = 0.0F;
            if (rail < 1 || rail > 8)
            {
                return false;
            }

            value = mPullups[rail - 1];

            return true;
        }

        /****************************************************
         * getPulldown() - This function gets the pull down
         *                 value for the given rail.
         *
         * Returns:
         *          bool true for success, false for failure
         ****************************************************/
        public bool getPulldown(int rail, out float value)
        {
            value = 0.0F;
            if (rail < 1 || rail > 8)
            {
                return false;
            }

            value = mPulldowns[rail - 1];

            return true;
        }

        /****************************************************
         * setPullup() - This function sets the pull up value
         *               for the given rail.
         *
         * Returns:
         *          bool true for success, false for failure
         ****************************************************/
        public bool setPullup(int rail, float value)
        {
            if (rail < 1 || rail > 8)
            {
                return false;
            }

            mPullups[rail - 1] = value;

            return true;
        }

        /****************************************************
         * setPulldown() - This function sets the pull down
         *                 value for the given rail.
         *
         * Returns:
         *          bool true for success, false for failure
         ****************************************************/
        public bool setPulldown(int rail, float value)
        {
            if (rail < 1 || rail > 8)
            {
                return false;
            }

            mPulldowns[rail - 1] = value;

            return true;
        }

        /****************************************************
         * puPdMultiplier() - This function calculates the pull-up
         *                    pull-down multiplier for a certain rail given
         *                    the pull-up and pull-down resistors
         *
         * Returns:
         *          float value representing the correction
         ****************************************************/
        public float puPdMultiplier(int rail)
        {

            // Rail numbers above 8 have no resistor entry and are read unscaled.
            if (rail > 8)
            {
                return 1;
            }

            // A zero pull-up means no divider is fitted, so the pin voltage is the rail voltage
            // and the multiplier is 1. This is why rails 1-4 default to 0.
            if (mPullups[rail - 1] == 0.0F)
            {
                return 1;
            }

            // This is the divider ratio (pull-up + pull-down) / pull-down. For example, the
            // default 2.0 and 2.0 give 2, so rails 5-8 read twice the pin voltage.
            return (mPullups[rail - 1] + mPulldowns[rail - 1]) / mPulldowns[rail - 1];
        }

        /****************************************************
         * readFlashErrorLog() - This function attempts to 
         *                       read the flash error log
         *                       into the provided byte array
         *
         * Returns:
         *          bool true for success, false for failure
         ****************************************************/
        public bool readFlashErrorLog(byte[] data)
        {
            // Make sure there is an adapter detected
            if (SMBusAdapter.Adapters.Count == 0)
            {
                return false;
            }

            byte[] writedata = new byte[2];

            // Copy 3 blocks of 16 bytes to buffer
            for (int i = 0; i < 3; i++)
            {
                // The log is read as three 16-byte blocks from 0x1000, 0x1010 and 0x1020, so data
                // needs at least 48 bytes.
                int params_addr = (0x1000 + 16 * i);
                writedata[0] = (byte)(params_addr & 0xff);
                writedata[1] = (byte)((params_addr & 0xff00) >> 8);

                // Tell the UCD9081 where to read the block from flash
                if (SMBusAdapter.Adapters[0].i2cWrite(mI2cAddress, 0x30, 2, writedata) != SAAStatus.OK)
                {
                    Console.WriteLine("Error writing FLASH Error Log address");
                    return false;
                }

                // Read 16 bytes from the I2C address specified
                byte[] indata = new byte[16];
           
                // The address written to 0x30 selects where this read from 0x32 comes from. Blocks
                // already copied stay in data if a later one fails.
                if (SMBusAdapter.Adapters[0].i2cRead(mI2cAddress, 0x32, 16, out indata) != SAAStatus.OK)
                {
                    Console.WriteLine("Error reading 16B FLASH Error Log from UCD9081");
                    return false;
                }

                // Write data into flash buffer
                for (int j = 0; j < 16; j++)
                {
                    data[16 * i + j] = indata[j];
                }
            }


            return true;
        }
    }
}
