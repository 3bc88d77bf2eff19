using System;
using System.IO;
using Xunit;

using Simulated_I2C_Bus;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Puts devices on the stand-in bus: the sample device of stubs/devices, or device files made
    /// by the test, and nothing else.
    /// </summary>
    public static class TestBus
    {
        public static readonly string Samples = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices");

        public static void sample()
        {
            I2cBus.loadDevices(Samples);
        }

        /// <summary>
        /// Each pair is an address such as "0x61" and the device's hex bytes.
        /// </summary>
        public static string load(params string[] pairs)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            for (int i = 0; i < pairs.Length; i += 2)
                File.WriteAllText(Path.Combine(folder, pairs[i] + ".txt"), pairs[i + 1]);
            I2cBus.loadDevices(folder);
            return folder;
        }
    }
}
