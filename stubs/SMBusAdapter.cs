// Stand-in for the SMBus adapter SDK (TIDP.SAA, a device driver): one adapter that passes each
// transfer to the simulated bus in I2cBus.cs.
using System.Collections.Generic;

using Simulated_I2C_Bus;

namespace TIDP.SAA
{
    public enum SAAStatus { OK, Failure };

    public class SMBusAdapter
    {
        public static List<SMBusAdapter> Adapters = new List<SMBusAdapter> { new SMBusAdapter() };

        public SAAStatus i2cWrite(byte address, byte command, int length, byte[] data)
        {
            return I2cBus.write(address, command, length, data) ? SAAStatus.OK : SAAStatus.Failure;
        }

        public SAAStatus i2cRead(byte address, byte command, int length, out byte[] data)
        {
            data = I2cBus.read(address, command, length);
            return (data != null) ? SAAStatus.OK : SAAStatus.Failure;
        }
    }
}
