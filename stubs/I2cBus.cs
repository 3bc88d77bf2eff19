// Stand-in: the simulated I2C bus behind both adapter stand-ins (USB_Adapter and SMBusAdapter).
// A device is a plain 256-byte register map; nothing more of the chip is imitated.
using System;
using System.Collections.Generic;
using System.IO;

namespace Simulated_I2C_Bus
{
    public static class I2cBus
    {
        private static Dictionary<byte, byte[]> mDevices;

        /// <summary>
        /// One text file a device, named by its address (0x60.txt), holding up to 256 hex bytes
        /// separated by white space; the rest are zero. A null or missing folder leaves the bus
        /// empty. Runs at first use with the folder named by I2C_DEVICES.
        /// </summary>
        public static void loadDevices(string folder)
        {
            mDevices = new Dictionary<byte, byte[]>();
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder, "0x*.txt"))
            {
                byte[] map = new byte[256];
                string[] words = File.ReadAllText(file).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < words.Length && i < 256; i++)
                    map[i] = Convert.ToByte(words[i], 16);
                mDevices[Convert.ToByte(Path.GetFileNameWithoutExtension(file).Substring(2), 16)] = map;
            }
        }

        private static byte[] device(byte address, byte register, int length)
        {
            if (mDevices == null)
                loadDevices(Environment.GetEnvironmentVariable("I2C_DEVICES"));
            byte[] map;
            if (!mDevices.TryGetValue(address, out map) || (length < 0) || (register + length > 256))
                return null;
            return map;
        }

        public static bool write(byte address, byte register, int length, byte[] data)
        {
            byte[] map = device(address, register, length);
            if (map == null)
                return false;
            Array.Copy(data, 0, map, register, length);
            return true;
        }

        /// <summary>
        /// Returns the bytes read, or null when no device answers.
        /// </summary>
        public static byte[] read(byte address, byte register, int length)
        {
            byte[] map = device(address, register, length);
            if (map == null)
                return null;
            byte[] data = new byte[length];
            Array.Copy(map, register, data, 0, length);
            return data;
        }
    }
}
