/*
 * Tests Main_Form's start-up, device choice, refresh and file handling against a simulated bus set
 * up by TestBus.sample() or TestBus.load. Handlers are run by name through Window.click, and
 * message boxes are answered through Window.answer. Many checks read Window.transactions, the I2C
 * log whose lines look like "Read 0x60 reg 0x27: 23 80 Success", so its last lines show the most
 * recent traffic. Several tests rely on Last.par and other files in the current directory.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using UCD9080_EVM_GUI;
using Simulated_I2C_Bus;
using SI = Sequencer_Interface_Project.Sequencer_Interface_Project;

namespace Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartChecksTheLowestDeviceAndLoadsLastPar()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                Assert.Equal("UCD9080 Present, I2C Address: 0x60", Window.get<ToolStripStatusLabel>(form, "ssLabel").Text);
                // Start-up selects 0x60 and disables the 0x61 item, because in the sample bus only
                // 0x60 answers.
                Assert.True(Window.get<ToolStripMenuItem>(form, "x60ToolStripMenuItem").Checked);
                Assert.False(Window.get<ToolStripMenuItem>(form, "x61ToolStripMenuItem").Enabled);
                Assert.True(Window.get<Timer>(form, "refreshTimer").Enabled);
                // Closing the form writes Last.par, and a plain new Main_Form reads it back, so
                // the pullup of 5 set here reappears below without Window.start.
                Assert.True(Window.sequencer(form).setPullup(1, 5));
                form.Close();
            }
            Assert.True(File.Exists("Last.par"));

            using (Main_Form form = new Main_Form())
            {
                float pullup = 0;
                Assert.True(Window.sequencer(form).getPullup(1, ref pullup));
                Assert.Equal(5f, pullup);
            }

            // With no devices loaded, start-up reports none present and leaves the refresh timer
            // off.
            TestBus.load();
            using (Main_Form form = Window.start())
            {
                Assert.Equal("UCD9080 Not Present", Window.get<ToolStripStatusLabel>(form, "ssLabel").Text);
                Assert.False(Window.get<Timer>(form, "refreshTimer").Enabled);
            }
        }
    
        [Fact]
        public void DiscoverDevicesAfterYes()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                // The bus is replaced after start-up, so only a new discovery sees devices 0x62
                // and 0x65.
                TestBus.load("0x62", "", "0x65", "");
                // Answering No leaves the current selection of 0x60 untouched.
                Assert.Equal("Discover UCD9080 devices?", Window.answer(DialogResult.No, () => Window.click(form, "discoverToolStripMenuItem_Click")));
                Assert.True(Window.get<ToolStripMenuItem>(form, "x60ToolStripMenuItem").Checked);
                // Answering Yes rescans the bus. The lowest answering address, 0x62, is selected,
                // 0x60 is disabled because it no longer answers, and 0x65 is enabled.
                Window.answer(DialogResult.Yes, () => Window.click(form, "discoverToolStripMenuItem_Click"));
                Assert.Equal("UCD9080 Present, I2C Address: 0x62", Window.get<ToolStripStatusLabel>(form, "ssLabel").Text);
                Assert.True(Window.get<ToolStripMenuItem>(form, "x62ToolStripMenuItem").Checked);
                Assert.False(Window.get<ToolStripMenuItem>(form, "x60ToolStripMenuItem").Enabled);
                Assert.True(Window.get<ToolStripMenuItem>(form, "x65ToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void SelectDevice()
        {
            TestBus.load("0x60", "", "0x6A", "00 00");
            using (Main_Form form = Window.start())
            {
                // Choosing an address item selects that address and unchecks the previous one.
                Window.click(form, "x6AToolStripMenuItem_Click");
                Assert.Equal("UCD9080 Present, I2C Address: 0x6A", Window.get<ToolStripStatusLabel>(form, "ssLabel").Text);
                Assert.True(Window.get<ToolStripMenuItem>(form, "x6AToolStripMenuItem").Checked);
                Assert.False(Window.get<ToolStripMenuItem>(form, "x60ToolStripMenuItem").Checked);
                // This bus has no device at 0x61, so selecting it sets the status to Not Present.
                Window.click(form, "x61ToolStripMenuItem_Click");
                Assert.Equal("UCD9080 Not Present", Window.get<ToolStripStatusLabel>(form, "ssLabel").Text);
            }
        }

        [Fact]
        public void RefreshShowsLampsCountersVoltagesAndLog()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                // A 0.9 V OV threshold on rail 2 is expected to turn its voltage label red at the
                // next refresh.
                Assert.True(Window.sequencer(form).setOvThreshold(2, 0.9f));
                Window.click(form, "refreshTimer_Tick");
                Assert.Equal(Color.Red, Window.get<Button>(form, "ssRailError").BackColor);
                Assert.Equal(Color.Beige, Window.get<Button>(form, "ssI2cError").BackColor);
                Assert.Equal("15", Window.text(form, "statI2cNack"));
                // Voltages are raw/1024*2.5 V: 0x1F0 is 496, giving 1.211 V with three decimals.
                Assert.Equal((0x1F0 / 1024f * 2.5f).ToString("#0.000"), Window.text(form, "v1"));
                // Rail 8 is doubled: 0x3E0 is 992, and 992/1024*2.5*2 gives 4.844 V.
                Assert.Equal((0x3E0 / 1024f * 2.5f * 2).ToString("#0.000"), Window.text(form, "v8"));
                Assert.Equal(Color.Black, Window.get<Label>(form, "v1").ForeColor);
                Assert.Equal(Color.Red, Window.get<Label>(form, "v2").ForeColor);
                Assert.Equal(Color.Red, Window.get<Button>(form, "e5").BackColor);
                Assert.Equal(Color.Beige, Window.get<Button>(form, "e4").BackColor);
                string[] entries = Window.text(form, "elog").Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(8, entries.Length);
                // Eight entries come from the sample's error log, and the first names rail 5.
                Assert.Equal("001:02:05.300 Rail 5", entries[0]);

                // Writing 00 10 at register 0 makes rail 1's raw value 0x0010, high byte first, so
                // the next refresh shows 16/1024*2.5, or 0.039 V.
                I2cBus.write(0x60, 0x00, 2, new byte[] { 0x00, 0x10 });
                // Auto refresh is turned off first, since RefreshButton is enabled only while it
                // is off.
                Window.click(form, "autoRefreshToolStripMenuItem_Click");
                Window.click(form, "RefreshButton_Click");
                Assert.Equal((0x10 / 1024f * 2.5f).ToString("#0.000"), Window.text(form, "v1"));
            }
        }

        [Fact]
        public void AutoRefreshOnAndOff()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                ToolStripMenuItem item = Window.get<ToolStripMenuItem>(form, "autoRefreshToolStripMenuItem");
                // Each click flips the item; the timer follows it, and the refresh button is
                // enabled only while it is off.
                item.PerformClick();
                Assert.False(item.Checked);
                Assert.False(Window.get<Timer>(form, "refreshTimer").Enabled);
                Assert.True(Window.get<Button>(form, "RefreshButton").Enabled);
                item.PerformClick();
                Assert.True(Window.get<Timer>(form, "refreshTimer").Enabled);
                Assert.False(Window.get<Button>(form, "RefreshButton").Enabled);
            }
        }

        [Fact]
        public void SaveAndLoadConfiguration()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                SI si = Window.sequencer(form);
                Assert.True(si.setUvThreshold(3, 1.0f));
                string file = Path.Combine(Environment.CurrentDirectory, "saved.par");
                Window.get<SaveFileDialog>(form, "saveFile").FileName = file;
                // The FileOk handlers are called directly with FileName preset, so no dialog is
                // shown.
                Window.click(form, "saveFile_FileOk");
                Assert.True(File.Exists(file));

                Assert.True(si.setUvThreshold(3, 2.0f));
                Window.get<OpenFileDialog>(form, "openFile").FileName = file;
                Window.click(form, "openFile_FileOk");
                float volts = 0;
                Assert.True(si.getUvThreshold(3, ref volts));
                Assert.Equal(1.0f, volts, 2);

                // A missing file gives the load error box.
                Window.get<OpenFileDialog>(form, "openFile").FileName = file + ".missing";
                Assert.Equal("Error Loading Parameters from file", Window.answer(DialogResult.OK, () => Window.click(form, "openFile_FileOk")));
            }
        }

        [Fact]
        public void SaveI2cTransactions()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                string file = Path.Combine(Environment.CurrentDirectory, "i2c.txt");
                Window.get<SaveFileDialog>(form, "saveI2c").FileName = file;
                Window.click(form, "saveI2c_FileOk");
                string[] lines = File.ReadAllLines(file);
                // The first two logged transfers are the start-up reads of register 0x27 at 0x60,
                // which answers, and at 0x61, which fails.
                Assert.Equal("Read 0x60 reg 0x27: 23 80 Success", lines[0]);
                Assert.Equal("Read 0x61 reg 0x27: Failure", lines[1]);
            }
        }

        [Fact]
        public void StatisticsClearLink()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                Window.click(form, "statsClearLink_LinkClicked");
                Window.click(form, "RefreshButton_Click");
                // The counters stay at 0 after clearing, so the refresh itself issues no writes.
                Assert.Equal("0", Window.text(form, "statI2cWrite"));
                Assert.Equal("0", Window.text(form, "statI2cNack"));
            }
        }

        [Fact]
        public void ErrorLogsInFlashClearLinkResetsTheFlashLog()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                Window.click(form, "flashElogClearLink_LinkClicked");
                string[] lines = Window.transactions(form);
                // Clearing the flash log writes BA to register 0x33. The sequence ends with a 00
                // write to register 0x2F, the same write the sequence buttons make.
                Assert.Equal("Write 0x60 reg 0x33: BA Success", lines[lines.Length - 3]);
                Assert.Equal("Write 0x60 reg 0x2F: 00 Success", lines.Last());
            }
        }

        [Fact]
        public void ErrorLogClearLink()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                Window.click(form, "RefreshButton_Click");
                // Refresh fills the log from the device, so the clear link has something to empty.
                Assert.NotEqual("", Window.text(form, "elog"));
                Window.click(form, "elogClearLink_LinkClicked");
                Assert.Equal("", Window.text(form, "elog"));
            }
        }

        [Fact]
        public void UpdateParametersAndSequence()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                Window.click(form, "RefreshButton_Click");
                Assert.True(Window.sequencer(form).setUserData(new byte[] { 0x41, 0x42 }));
                Window.click(form, "UpdateButton_Click");
                string[] lines = Window.transactions(form);
                // Update writes the user data to register 0x32, followed by zero bytes; StartsWith
                // ignores the rest of the line, and that write sits nine lines from the end.
                Assert.StartsWith("Write 0x60 reg 0x32: 41 42 00", lines[lines.Length - 9]);
                Assert.Equal("Write 0x60 reg 0x2F: 00 Success", lines.Last());
                // Update also empties the error log text.
                Assert.Equal("", Window.text(form, "elog"));
            }
        }

        [Fact]
        public void SequenceAndSequenceAllDevices()
        {
            TestBus.load("0x60", "", "0x63", "");
            using (Main_Form form = Window.start())
            {
                Window.click(form, "x63ToolStripMenuItem_Click");
                // Resequence writes only to the selected device, here 0x63.
                Window.click(form, "ResequenceButton_Click");
                Assert.Equal("Write 0x63 reg 0x2F: 00 Success", Window.transactions(form).Last());

                // Sequence All writes register 0x2F on every present device, lowest address first.
                Window.click(form, "SequenceAllButton_Click");
                string[] lines = Window.transactions(form);
                Assert.Equal(new[] { "Write 0x60 reg 0x2F: 00 Success", "Write 0x63 reg 0x2F: 00 Success" }, lines.Skip(lines.Length - 2));

                Window.click(form, "x60ToolStripMenuItem_Click");
                Window.click(form, "SequenceAllButton_Click");
                // Sequence All leaves the selection alone, so Resequence afterwards still targets
                // 0x60.
                Window.click(form, "ResequenceButton_Click");
                Assert.Equal("Write 0x60 reg 0x2F: 00 Success", Window.transactions(form).Last());
            }
        }

        [Fact]
        public void AboutShowsVersions()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                // The About box lists the GUI version, the device and the firmware version on
                // separate lines.
                string about = Window.answer(DialogResult.OK, () => Window.click(form, "aboutToolStripMenuItem_Click"));
                Assert.Equal("UCD9080 EVM" + Environment.NewLine + " GUI Version: 2.3" + Environment.NewLine + " Device: 128" + Environment.NewLine
                    + " Firmware Version: 2.3", about);
            }
        }

        [Fact]
        public void ExitSavesLastPar()
        {
            TestBus.sample();
            // There is no using block here, so exitToolStripMenuItem_Click must itself dispose the
            // form and write Last.par.
            Main_Form form = Window.start();
            Window.click(form, "exitToolStripMenuItem_Click");
            Assert.True(form.IsDisposed);
            Assert.True(File.Exists("Last.par"));
        }
    }
}
