/*
 * Parses the one command-line argument as a hexadecimal I2C address and selects that device on a
 * UCD9081 transport object. It then reads voltages, status, firmware version, rail errors and the
 * error log in that order, printing each result. A failed read prints its own line and the later
 * reads still run, so the exit code is 1 only when the address is missing or refused.
 */
using System;

namespace UCD9081_Transport_Project
{
    /// <summary>
    /// Prints what the library reads from the UCD9081 at the address given on the command line,
    /// for example "0x60".
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            UCD9081_Transport_Project ucd = new UCD9081_Transport_Project();
            // The || stops before args[0] is read when the count is wrong. Base 16 parses "0x60"
            // and "60" alike, both giving 96, and a false from setI2cAddress also prints the usage
            // line.
            if ((args.Length != 1) || !ucd.setI2cAddress(Convert.ToByte(args[0], 16)))
            {
                Console.WriteLine("Usage: Example <I2C address 0x60-0x6F>");
                return 1;
            }

            float[] volts;
            if (ucd.readVoltages(out volts))
            {
                // Eight rails are printed, so a successful readVoltages must give at least eight
                // values. "#0.000" shows 1.2 as 1.200.
                for (int i = 0; i < 8; i++)
                    Console.WriteLine("Rail " + (i + 1) + ": " + volts[i].ToString("#0.000") + " V");
            }
            else
                Console.WriteLine("readVoltages failed");

            bool i2cError, railError, nvErrorLog, fwCsumError, pCsumError;
            if (ucd.readStatus(out i2cError, out railError, out nvErrorLog, out fwCsumError, out pCsumError))
                Console.WriteLine("Status: I2C error " + i2cError + ", rail error " + railError + ", error log in flash " + nvErrorLog +
                    ", firmware checksum error " + fwCsumError + ", parameter checksum error " + pCsumError);
            else
                Console.WriteLine("readStatus failed");

            int device;
            float version;
            if (ucd.readFirmwareVersion(out device, out version))
                Console.WriteLine("Firmware version " + version.ToString("0.0") + ", device " + device);
            else
                Console.WriteLine("readFirmwareVersion failed");

            bool[] railErrors;
            if (ucd.readRailErrors(out railErrors))
            {
                string failed = "";
                // The same eight-entry assumption holds for railErrors; rails are numbered from 1
                // in the output.
                for (int i = 0; i < 8; i++)
                    if (railErrors[i])
                        failed += " " + (i + 1);
                // With no rail flagged, failed stays empty and " none" is printed instead.
                Console.WriteLine("Rails in error:" + (failed == "" ? " none" : failed));
            }
            else
                Console.WriteLine("readRailErrors failed");

            string entry;
            if (ucd.readErrorLog(out entry))
                Console.WriteLine("Error log: " + entry);
            else
                Console.WriteLine("readErrorLog failed");
            return 0;
        }
    }
}
