/*
 * Runs the transport example's Main for address 0x60 and then 0x61 on the sample bus, with Console
 * output captured. Both runs must return 0, and the combined text must hold the readings and the
 * readVoltages failure message.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class ExampleTests
    {
        [Fact]
        public void PrintsWhatTheLibraryReads()
        {
            TestBus.sample();
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                Assert.Equal(0, UCD9081_Transport_Project.Program.Main(new[] { "0x60" }));
                Assert.Equal(0, UCD9081_Transport_Project.Program.Main(new[] { "0x61" }));
            }
            finally
            {
                // Restoring Console.Out in finally keeps later output going to the real console
                // even if Main throws.
                Console.SetOut(console);
            }
            string text = output.ToString();
            Assert.Contains("Rail 8: 6.394 V", text);
            Assert.Contains("Firmware version 2.3, device 128", text);
            Assert.Contains("Rails in error: 5", text);
            Assert.Contains("readVoltages failed", text);
        }
    }
}
