/*
 * Exercises the configuration windows that Main_Form opens. Each test starts from TestBus.sample()
 * and a Main_Form from Window.start(), and opens windows through menu handler names given to
 * Window.click. It then sets their controls, presses apply and reads the stored values back from
 * the sequencer object that Window.sequencer returns. A closed window is checked through
 * Window.get returning null for its name, and refused input through the message text returned by
 * Window.answer.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

using UCD9080_EVM_GUI;
using SI = Sequencer_Interface_Project.Sequencer_Interface_Project;
using Transport = UCD9080_Transport_Project.UCD9080_Transport_Project;

namespace Tests
{
    public class ConfigurationFormTests
    {
        [Fact]
        public void SystemConfigurationStoresReferenceAndPin()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                Window.click(form, "systemConfToolStripMenuItem_Click");
                System_Configuration_Form window = Window.get<System_Configuration_Form>(form, "SystemConfigurationForm");
                // The sample device starts on the internal reference, which is read back below as
                // refVoltage25.
                Assert.True(Window.get<RadioButton>(window, "refInternal").Checked);
                Window.get<RadioButton>(window, "refVcc").Checked = true;
                Window.get<NumericUpDown>(window, "refVccVolts").Value = 3.0m;
                Window.get<RadioButton>(window, "muxGPO1").Checked = true;
                SI si = Window.sequencer(form);
                // Checked before apply, this shows that changing the radio buttons and volts
                // stores nothing until applyButton_Click runs.
                Assert.Equal(Transport.RefVoltage.refVoltage25, si.getReference());
                Window.click(window, "applyButton_Click");
                Assert.Equal(Transport.RefVoltage.refVcc, si.getReference());
                Assert.Equal(3.0f, si.getVccVolts());
                Assert.Equal(Transport.MultiplexSelect.msGPO1, si.getMultiplexSelect());
                Window.click(window, "myCloseButton_Click");
                // After myCloseButton_Click, the main form no longer finds the window under its
                // name.
                Assert.Null(Window.get<System_Configuration_Form>(form, "SystemConfigurationForm"));
            }
        }

        [Fact]
        public void RailConfigurationWindowsStoreTheirRail()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                Window.click(form, "allRailsToolStripMenuItem_Click");
                // The menu item opens all eight rail windows at once, each named
                // RailConfigurationForm plus its number and titled with that number.
                Assert.All(Enumerable.Range(1, 8), n => Assert.Equal("Rail Configuration (" + n + ")",
                    Window.get<Rail_Configuration_Form>(form, "RailConfigurationForm" + n).Text));
                Rail_Configuration_Form window = Window.get<Rail_Configuration_Form>(form, "RailConfigurationForm5");
                // 2 is the sample device's rail 5 pullup, seen before any edit.
                Assert.Equal(2m, Window.get<NumericUpDown>(window, "rPullup").Value);
                Window.get<CheckBox>(window, "rActiveLow").Checked = true;
                Window.get<CheckBox>(window, "seqParentReg").Checked = true;
                // List index 1 is read back below as parent 2.
                Window.get<ComboBox>(window, "seqParentRegParent").SelectedIndex = 1;
                Window.get<NumericUpDown>(window, "seqParentRegMs").Value = 100;
                // Index 3 of the fault handling list is read back below as SHUTDOWN.
                Window.get<ComboBox>(window, "rFaultHandling").SelectedIndex = 3;
                Window.get<NumericUpDown>(window, "rPullup").Value = 3;
                Window.get<NumericUpDown>(window, "rPulldown").Value = 1;
                Window.get<NumericUpDown>(window, "rUvVolts").Value = 8.0m;
                Window.get<NumericUpDown>(window, "rOvVolts").Value = 9.0m;
                Window.click(window, "applyButton_Click");

                SI si = Window.sequencer(form);
                bool futureShutdown = false, resequence = false, activeLow = false;
                SI.SequenceType type = SI.SequenceType.NONE;
                int ms = 0, parent = 0;
                float volts = 0, uv = 0, ov = 0;
                SI.FaultHandling fh = SI.FaultHandling.CONTINUE_NO_FAULT;
                // The ref arguments are filled from rail 5's stored parameters; their starting
                // values only meet the rule that ref variables must be assigned first.
                Assert.True(si.getSequencingParameters(5, ref futureShutdown, ref type, ref ms, ref volts, ref resequence, ref parent, ref fh));
                Assert.Equal(SI.SequenceType.DC_DC_PARENT_STATE, type);
                Assert.Equal(2, parent);
                Assert.Equal(100, ms);
                Assert.Equal(SI.FaultHandling.SHUTDOWN, fh);
                Assert.True(si.getPolarity(5, ref activeLow) && activeLow);
                Assert.True(si.getUvThreshold(5, ref uv) && si.getOvThreshold(5, ref ov));
                // Precision 1 rounds both values to one decimal, so small conversion losses in the
                // stored threshold still pass.
                Assert.Equal(8.0f, uv, 1);
                Assert.Equal(9.0f, ov, 1);

                // A 50 V OV threshold is refused on apply; the window reports this in an error
                // box, whose text Window.answer returns after answering OK.
                Window.get<NumericUpDown>(window, "rOvVolts").Value = 50m;
                Assert.Equal("Error setting OV threshold for Rail 5", Window.answer(DialogResult.OK, () => Window.click(window, "applyButton_Click")));
                window.Close();
                // Closing window 5 removes only that window; window 4 is still found.
                Assert.Null(Window.get<Rail_Configuration_Form>(form, "RailConfigurationForm5"));
                Assert.NotNull(Window.get<Rail_Configuration_Form>(form, "RailConfigurationForm4"));
            }
        }

        [Fact]
        public void GpoConfigurationWindowsStoreTheirOutput()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                Window.click(form, "allGPOsToolStripMenuItem_Click");
                // The menu item opens GPO windows named by output number; this test uses the
                // second.
                GPO_Configuration_Form window = Window.get<GPO_Configuration_Form>(form, "GPOConfigurationForm2");
                Assert.Equal("GPO Configuration (2)", window.Text);
                Window.get<CheckBox>(window, "rActiveLow").Checked = true;
                Window.get<CheckBox>(window, "seqTime").Checked = true;
                Window.get<NumericUpDown>(window, "seqTimeMs").Value = 300;
                Window.click(window, "applyButton_Click");

                SI si = Window.sequencer(form);
                bool futureShutdown = false, resequence = false, activeLow = false;
                SI.SequenceType type = SI.SequenceType.NONE;
                int ms = 0, parent = 0;
                float volts = 0;
                SI.FaultHandling fh = SI.FaultHandling.CONTINUE_NO_FAULT;
                // GPO 2 is stored and read back as output number 10 in the sequencer interface.
                Assert.True(si.getSequencingParameters(10, ref futureShutdown, ref type, ref ms, ref volts, ref resequence, ref parent, ref fh));
                Assert.Equal(SI.SequenceType.TIME, type);
                Assert.Equal(300, ms);
                Assert.True(si.getPolarity(10, ref activeLow) && activeLow);

                // Parent-regulator sequencing is refused for a GPO, and the window reports it by
                // GPO number.
                Window.get<CheckBox>(window, "seqParentReg").Checked = true;
                Assert.Equal("Error setting sequencing parameters for GPO 2", Window.answer(DialogResult.OK, () => Window.click(window, "applyButton_Click")));
                window.Close();
                Assert.Null(Window.get<GPO_Configuration_Form>(form, "GPOConfigurationForm2"));
            }
        }

        [Fact]
        public void UserDataWindowStoresText()
        {
            TestBus.sample();
            using (Main_Form form = Window.start())
            {
                SI si = Window.sequencer(form);
                // The zero at index 3 ends the text, so the window shows only the first three
                // bytes and never 0x58.
                Assert.True(si.setUserData(new byte[] { 0x45, 0x56, 0x4D, 0x00, 0x58 }));
                Window.click(form, "userDataToolStripMenuItem_Click");
                User_Data_Form window = Window.get<User_Data_Form>(form, "UserDataForm");
                TextBox text = Window.get<TextBox>(window, "userText");
                Assert.Equal("EVM", text.Text);
                text.Text = "Board 7";
                Window.click(window, "applyButton_Click");
                // Bytes 7 and 8 are zero because the text fills 7 bytes and the rest of the buffer
                // is cleared; Take(9) checks the text plus two bytes past it.
                Assert.Equal(new byte[] { 0x42, 0x6F, 0x61, 0x72, 0x64, 0x20, 0x37, 0, 0 }, si.getUserData().Take(9));
                window.Close();
                Assert.Null(Window.get<User_Data_Form>(form, "UserDataForm"));
            }
        }
    }
}
