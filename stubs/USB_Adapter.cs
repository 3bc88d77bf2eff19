// Stand-in for the USB-to-I2C adapter driver (a device driver): it passes each transfer to the
// simulated bus in I2cBus.cs, counts the transfers and keeps one log line for each.
using System.Collections.Generic;
using System.IO;

using Simulated_I2C_Bus;

namespace USB_Adapter_Driver
{
    public class USB_Adapter
    {
        public enum Status { Success, Failure };

        public struct StatsBlock
        {
            public int numI2cWrite;
            public int numI2cRead;
            public int numGeneralFailure;
        }

        private StatsBlock mStats;
        private List<string> mTransactions = new List<string>();

        public Status i2cWrite(byte address, byte register, int length, byte[] data)
        {
            mStats.numI2cWrite++;
            return record("Write", address, register, length, data, I2cBus.write(address, register, length, data));
        }

        public Status i2cRead(byte address, byte register, int length, ref byte[] data)
        {
            mStats.numI2cRead++;
            byte[] readData = I2cBus.read(address, register, length);
            if (readData != null)
                data = readData;
            return record("Read", address, register, length, readData, readData != null);
        }

        private Status record(string kind, byte address, byte register, int length, byte[] data, bool ok)
        {
            string line = kind + " 0x" + address.ToString("X2") + " reg 0x" + register.ToString("X2") + ":";
            if (ok)
            {
                for (int i = 0; i < length; i++)
                    line += " " + data[i].ToString("X2");
            }
            else
                mStats.numGeneralFailure++;
            mTransactions.Add(line + (ok ? " Success" : " Failure"));
            return ok ? Status.Success : Status.Failure;
        }

        public void getStatistics(ref StatsBlock stats)
        {
            stats = mStats;
        }

        public void clearStatistics()
        {
            mStats = new StatsBlock();
        }

        public bool saveI2cTransactions(string fileName)
        {
            try
            {
                File.WriteAllLines(fileName, mTransactions);
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }
    }
}
