/*
 * Runs the main window of a desktop tool for a UCD9080 power-supply sequencer. Every hardware and
 * parameter operation goes through one Sequencer_Interface_Project instance, mSeqIf, which is also
 * passed by reference to each child configuration form. At construction the form probes addresses
 * 0x60 to 0x6F, picks the lowest device found and loads parameters from it and from Last.par,
 * Default.par or defaults; choosing an address in Select Device repeats that load. updateForm
 * copies status flags, I2C counters, rail voltages, rail error flags and new error-log entries
 * into the window, driven either by the one-second refreshTimer or by the Refresh button, never
 * both at once. Closing the window writes the current parameters to Last.par, which the next load
 * tries first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Sequencer_Interface_Project;

namespace UCD9080_EVM_GUI
{
    public partial class Main_Form : Form
    {
        /// <summary>
        /// The single interface object for the whole program; the child forms receive it by
        /// reference and work on the same instance.
        /// </summary>
        private Sequencer_Interface_Project.Sequencer_Interface_Project mSeqIf;
        private System_Configuration_Form SystemConfigurationForm;
        private Rail_Configuration_Form RailConfigurationForm1;
        private Rail_Configuration_Form RailConfigurationForm2;
        private Rail_Configuration_Form RailConfigurationForm3;
        private Rail_Configuration_Form RailConfigurationForm4;
        private Rail_Configuration_Form RailConfigurationForm5;
        private Rail_Configuration_Form RailConfigurationForm6;
        private Rail_Configuration_Form RailConfigurationForm7;
        private Rail_Configuration_Form RailConfigurationForm8;
        private GPO_Configuration_Form GPOConfigurationForm1;
        private GPO_Configuration_Form GPOConfigurationForm2;
        private GPO_Configuration_Form GPOConfigurationForm3;
        private GPO_Configuration_Form GPOConfigurationForm4;
        private User_Data_Form UserDataForm;
        /// <summary>
        /// Shown only in the About box, next to the device and firmware values read from the
        /// hardware.
        /// </summary>
        private const string UCD9080_VERSION = "2.3";
        /// <summary>
        /// Filled together with Firmware by getDeviceInfo whenever a device answers, and read only
        /// by the About box.
        /// </summary>
        private int Device = 0;
        private float Firmware = 0;
        /// <summary>
        /// The value "*.par" marks that no file has been chosen yet; the Save handler replaces it
        /// with the default file name.
        /// </summary>
        private string lastFileName = "*.par";
        /// <summary>
        /// Starts true so the first refresh that finds the error log in flash clears the log window
        /// once; the clear link sets it back to true.
        /// </summary>
        private bool clearErrLog = true;

        public Main_Form()
        {
            InitializeComponent();
            // The interface object has to exist before discovery, because myDiscoverDevices calls
            // it right away.
            mSeqIf = new Sequencer_Interface_Project.Sequencer_Interface_Project();
            // Discovery runs in the constructor, before the Load event, so the status label and
            // parameters are already set when the window first appears.
            myDiscoverDevices();
        }

        /// <summary>
        /// Only attaches hover text to the indicators, counters and buttons. Each control gets its
        /// own ToolTip component from the designer.
        /// </summary>
        private void Main_Form_Load(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(ssI2cError, "When red, indicates I2C Read or Write error.");
            toolTip2.SetToolTip(ssRailError, "When red, indicates that there is an error with one of the voltage rails.");
            toolTip3.SetToolTip(ssElogsInFlash, "When red, indicates that the error log is currently pointing to flash memory becuase of a failure with a critical rail.");
            toolTip4.SetToolTip(flashElogClearLink, "Click this link when the Error Log is pointing to flash and you wish to reset it.");
            toolTip5.SetToolTip(statI2cWrite, "Number of I2C Write transactions since GUI was started.");
            toolTip6.SetToolTip(statI2cRead, "Number of I2C Read transactions since GUI was started.");
            toolTip7.SetToolTip(statI2cNack, "Number of I2C NACKs since GUI was started.");
            toolTip8.SetToolTip(statsClearLink, "Click this link to reset statistics.");
            toolTip9.SetToolTip(elog, "Error log for UCD9080.");
            toolTip10.SetToolTip(elogClearLink, "Click this link to clear the error log window.");
            toolTip11.SetToolTip(v1, "Last voltage read on Rail 1.");
            toolTip12.SetToolTip(v2, "Last voltage read on Rail 2.");
            toolTip13.SetToolTip(v3, "Last voltage read on Rail 3.");
            toolTip14.SetToolTip(v4, "Last voltage read on Rail 4.");
            toolTip15.SetToolTip(v5, "Last voltage read on Rail 5.");
            toolTip16.SetToolTip(v6, "Last voltage read on Rail 6.");
            toolTip17.SetToolTip(v7, "Last voltage read on Rail 7.");
            toolTip18.SetToolTip(v8, "Last voltage read on Rail 8.");
            toolTip19.SetToolTip(e1, "When red, indicates error on voltage rail 1.");
            toolTip20.SetToolTip(e2, "When red, indicates error on voltage rail 2.");
            toolTip21.SetToolTip(e3, "When red, indicates error on voltage rail 3.");
            toolTip22.SetToolTip(e4, "When red, indicates error on voltage rail 4.");
            toolTip23.SetToolTip(e5, "When red, indicates error on voltage rail 5.");
            toolTip24.SetToolTip(e6, "When red, indicates error on voltage rail 6.");
            toolTip25.SetToolTip(e7, "When red, indicates error on voltage rail 7.");
            toolTip26.SetToolTip(e8, "When red, indicates error on voltage rail 8.");
            toolTip27.SetToolTip(ResequenceButton, "Click this button to sequence the system.");
            toolTip28.SetToolTip(UpdateButton, "Click this button to program the parameters and sequence the system.");
            toolTip29.SetToolTip(RefreshButton, "Click this button to manually refresh the displayed data.");
        }

        /// <summary>
        /// Public wrapper that returns the interface's result unchanged; the Update button ignores
        /// that result.
        /// </summary>
        public bool updateConfiguration()
        {
            return mSeqIf.updateConfiguration();
        }

        private void loadConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resetting the name to the pattern makes each Open dialog start from the *.par
            // filter, not from the last file.
            openFile.FileName = "*.par";
            // The actual load happens in openFile_FileOk, which fires inside this modal call
            // before it returns.
            openFile.ShowDialog();
            // The chosen name is remembered so Save Configuration suggests it. After a cancelled
            // dialog the name stays "*.par".
            lastFileName = openFile.FileName;
        }

        private void saveConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When nothing has been opened or saved yet, the dialog suggests the same default name
            // the designer sets.
            if (lastFileName == "*.par")
                lastFileName = "UCD9080 Parameters.par";
            saveFile.FileName = lastFileName;
            saveFile.ShowDialog();
            // The actual write happens in saveFile_FileOk while the dialog is still open.
            lastFileName = saveFile.FileName;
        }

        private void autoRefreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With CheckOnClick set, the menu item has already flipped its check mark when this
            // runs, so Checked is the new state. The timer and the manual Refresh button are
            // switched in opposite directions, so only one of them can drive updateForm.
            if (autoRefreshToolStripMenuItem.Checked)
            {
                refreshTimer.Enabled = true;
                RefreshButton.Enabled = false;
            }
            else
            {
                refreshTimer.Enabled = false;
                RefreshButton.Enabled = true;
            }
        }

        /// <summary>
        /// Asks for confirmation first, because rediscovery also reloads parameters and can change
        /// the selected device.
        /// </summary>
        private void discoverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Discover UCD9080 devices?", "Discover", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                myDiscoverDevices();
            }
        }

        /// <summary>
        /// Three steps: set which Select Device entries can be clicked, check the lowest present
        /// address, then query that device and load parameters through the fallback chain.
        /// </summary>
        private void myDiscoverDevices()
        {
            // Index i stands for address 0x60 + i, in the same order as the sixteen Select Device
            // entries.
            bool[] devsPresent = new bool[16]; 
            // Enabled states change only when discovery reports success. After a failure they keep
            // their old values, while the Checked pass below still runs on whatever the array
            // holds.
            if (mSeqIf.discoverDevices(ref devsPresent))
            {
                x60ToolStripMenuItem.Enabled = devsPresent[0];
                x61ToolStripMenuItem.Enabled = devsPresent[1];
                x62ToolStripMenuItem.Enabled = devsPresent[2];
                x63ToolStripMenuItem.Enabled = devsPresent[3];
                x64ToolStripMenuItem.Enabled = devsPresent[4];
                x65ToolStripMenuItem.Enabled = devsPresent[5];
                x66ToolStripMenuItem.Enabled = devsPresent[6];
                x67ToolStripMenuItem.Enabled = devsPresent[7];
                x68ToolStripMenuItem.Enabled = devsPresent[8];
                x69ToolStripMenuItem.Enabled = devsPresent[9];
                x6AToolStripMenuItem.Enabled = devsPresent[10];
                x6BToolStripMenuItem.Enabled = devsPresent[11];
                x6CToolStripMenuItem.Enabled = devsPresent[12];
                x6DToolStripMenuItem.Enabled = devsPresent[13];
                x6EToolStripMenuItem.Enabled = devsPresent[14];
                x6FToolStripMenuItem.Enabled = devsPresent[15];
            }

            // Each entry is checked only if its device is present and no lower entry is checked,
            // so at most one item ends up checked: the lowest present address. Example: devices at
            // indexes 3 and 7 check only 0x63; with no devices nothing is checked. "true & x"
            // equals x, and the non-short-circuit & does not change the result here.
            x60ToolStripMenuItem.Checked = true & devsPresent[0];
            x61ToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & devsPresent[1];
            x62ToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & devsPresent[2];
            x63ToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & !x62ToolStripMenuItem.Checked & devsPresent[3];
            x64ToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & !x62ToolStripMenuItem.Checked & !x63ToolStripMenuItem.Checked & devsPresent[4];
            x65ToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & !x62ToolStripMenuItem.Checked & !x63ToolStripMenuItem.Checked & !x64ToolStripMenuItem.Checked & devsPresent[5];
            x66ToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & !x62ToolStripMenuItem.Checked & !x63ToolStripMenuItem.Checked & !x64ToolStripMenuItem.Checked & !x65ToolStripMenuItem.Checked & devsPresent[6];
            x67ToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & !x62ToolStripMenuItem.Checked & !x63ToolStripMenuItem.Checked & !x64ToolStripMenuItem.Checked & !x65ToolStripMenuItem.Checked & !x66ToolStripMenuItem.Checked & devsPresent[7];
            x68ToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & !x62ToolStripMenuItem.Checked & !x63ToolStripMenuItem.Checked & !x64ToolStripMenuItem.Checked & !x65ToolStripMenuItem.Checked & !x66ToolStripMenuItem.Checked & !x67ToolStripMenuItem.Checked & devsPresent[8];
            x69ToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & !x62ToolStripMenuItem.Checked & !x63ToolStripMenuItem.Checked & !x64ToolStripMenuItem.Checked & !x65ToolStripMenuItem.Checked & !x66ToolStripMenuItem.Checked & !x67ToolStripMenuItem.Checked & !x68ToolStripMenuItem.Checked & devsPresent[9];
            x6AToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & !x62ToolStripMenuItem.Checked & !x63ToolStripMenuItem.Checked & !x64ToolStripMenuItem.Checked & !x65ToolStripMenuItem.Checked & !x66ToolStripMenuItem.Checked & !x67ToolStripMenuItem.Checked & !x68ToolStripMenuItem.Checked & !x69ToolStripMenuItem.Checked & devsPresent[10];
            x6BToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & !x62ToolStripMenuItem.Checked & !x63ToolStripMenuItem.Checked & !x64ToolStripMenuItem.Checked & !x65ToolStripMenuItem.Checked & !x66ToolStripMenuItem.Checked & !x67ToolStripMenuItem.Checked & !x68ToolStripMenuItem.Checked & !x69ToolStripMenuItem.Checked & !x6AToolStripMenuItem.Checked & devsPresent[11];
            x6CToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & !x62ToolStripMenuItem.Checked & !x63ToolStripMenuItem.Checked & !x64ToolStripMenuItem.Checked & !x65ToolStripMenuItem.Checked & !x66ToolStripMenuItem.Checked & !x67ToolStripMenuItem.Checked & !x68ToolStripMenuItem.Checked & !x69ToolStripMenuItem.Checked & !x6AToolStripMenuItem.Checked & !x6BToolStripMenuItem.Checked & devsPresent[12];
            x6DToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & !x62ToolStripMenuItem.Checked & !x63ToolStripMenuItem.Checked & !x64ToolStripMenuItem.Checked & !x65ToolStripMenuItem.Checked & !x66ToolStripMenuItem.Checked & !x67ToolStripMenuItem.Checked & !x68ToolStripMenuItem.Checked & !x69ToolStripMenuItem.Checked & !x6AToolStripMenuItem.Checked & !x6BToolStripMenuItem.Checked & !x6CToolStripMenuItem.Checked & devsPresent[13];
            x6EToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & !x62ToolStripMenuItem.Checked & !x63ToolStripMenuItem.Checked & !x64ToolStripMenuItem.Checked & !x65ToolStripMenuItem.Checked & !x66ToolStripMenuItem.Checked & !x67ToolStripMenuItem.Checked & !x68ToolStripMenuItem.Checked & !x69ToolStripMenuItem.Checked & !x6AToolStripMenuItem.Checked & !x6BToolStripMenuItem.Checked & !x6CToolStripMenuItem.Checked & !x6DToolStripMenuItem.Checked & devsPresent[14];
            x6FToolStripMenuItem.Checked = !x60ToolStripMenuItem.Checked & !x61ToolStripMenuItem.Checked & !x62ToolStripMenuItem.Checked & !x63ToolStripMenuItem.Checked & !x64ToolStripMenuItem.Checked & !x65ToolStripMenuItem.Checked & !x66ToolStripMenuItem.Checked & !x67ToolStripMenuItem.Checked & !x68ToolStripMenuItem.Checked & !x69ToolStripMenuItem.Checked & !x6AToolStripMenuItem.Checked & !x6BToolStripMenuItem.Checked & !x6CToolStripMenuItem.Checked & !x6DToolStripMenuItem.Checked & !x6EToolStripMenuItem.Checked & devsPresent[15];

            // 0xFF means no device was found; it is passed on unchanged to getDeviceInfo in that
            // case.
            byte newAddress = 0xFF;
            // This finds the same lowest present index as the Checked pass. Example: index 3 gives
            // 0x63, and the status label then shows "0x63".
            for (int i = 0; i < 16; i++)
                if (devsPresent[i])
                {
                    newAddress = (byte)(0x60 + i);
                    break;
                }

            // initfloat stays false unless a device answered and readParamsFromDevice returned
            // true. Its value is passed to every step of the file fallback chain.
            bool initfloat = false;
            if (mSeqIf.getDeviceInfo(newAddress, ref Device, ref Firmware))
            {
                ssLabel.Text = "UCD9080 Present, I2C Address: 0x" + newAddress.ToString("X");
                // The refresh timer only starts when a device answers here, and only while
                // Auto-Refresh is checked. The designer leaves it disabled even though Auto-Refresh
                // starts checked.
                refreshTimer.Enabled = autoRefreshToolStripMenuItem.Checked;
                initfloat = mSeqIf.readParamsFromDevice();
            }
            else
                ssLabel.Text = "UCD9080 Not Present";
            // Fallback chain: Last.par, written when the window closes, then Default.par, then
            // resetParams. Each step runs only if the one before it returned false. myDeviceSelect
            // repeats the same chain.
            if (!mSeqIf.loadParamsFromFile("Last.par", initfloat))
            {
                if (!mSeqIf.loadParamsFromFile("Default.par", initfloat))
                    mSeqIf.resetParams(initfloat);
            }
            // Runs after whichever source supplied the parameters, including when no device was
            // found.
            mSeqIf.correctmParams();
        }

        /// <summary>
        /// Close raises FormClosing, which saves Last.par.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            updateForm();
        }

        /// <summary>
        /// Runs on the UI thread once per 1000 ms interval.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer during updateForm and starting it again afterwards restarts the
            // 1000 ms interval after each refresh. The test is on Enabled, not Checked, and
            // Enabled is never changed in this file, so the pause and restart always happen.
            if (autoRefreshToolStripMenuItem.Enabled)
                refreshTimer.Enabled = false;
            updateForm();
            if (autoRefreshToolStripMenuItem.Enabled)
                refreshTimer.Enabled = true;
        }

        /// <summary>
        /// Uses the loadParamsFromFile overload without the initfloat argument. The event is not
        /// cancelled on failure, so the dialog closes after the error message.
        /// </summary>
        private void openFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string fileName = openFile.FileName;
            // correctmParams runs only after a successful load, matching the startup and
            // device-select paths.
            if (!mSeqIf.loadParamsFromFile(fileName))
                MessageBox.Show("Error Loading Parameters from file", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            else
                mSeqIf.correctmParams();
        }

        /// <summary>
        /// Whether the .par, .hex or other filter is chosen, only the file name is passed on to
        /// saveParamsToFile.
        /// </summary>
        private void saveFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string fileName = saveFile.FileName;
            if (!mSeqIf.saveParamsToFile(fileName))
                MessageBox.Show("Error Saving Parameters to file", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// Only the counters inside the interface are reset; the labels show the zeros on the next
        /// updateForm.
        /// </summary>
        private void statsClearLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            mSeqIf.clearStatistics();
        }

        /// <summary>
        /// Four independent reads: status flags, I2C counters, voltages with threshold colouring,
        /// and rail error flags. Then up to four new error-log entries are added. A failed read
        /// leaves that group's controls as they were; the counters are copied every time without a
        /// success check.
        /// </summary>
        private void updateForm()
        {
            bool ssI2cErr = false;
            bool railError = false;
            bool inFlash = false;
            // inFlash stays false if this read fails, so the error log text is then drawn in black
            // further down.
            if(mSeqIf.readStatus(ref ssI2cErr, ref railError, ref inFlash))
            {
                if (ssI2cErr)
                    ssI2cError.BackColor = Color.Red;
                else
                    ssI2cError.BackColor = Color.Beige;
                if (railError)
                    ssRailError.BackColor = Color.Red;
                else
                    ssRailError.BackColor = Color.Beige;
                if (inFlash)
                {
                    ssElogsInFlash.BackColor = Color.Red;
                    // Clears the log window only the first time flash mode is seen after startup
                    // or after the clear link. Later refreshes in flash mode keep adding entries.
                    if (clearErrLog)
                    {    
                        elog.Clear();
                        clearErrLog = false;
                    }
                }
                else
                    ssElogsInFlash.BackColor = Color.Beige;
            }

            // A fresh StatsBlock is filled by getStatistics on every refresh.
            USB_Adapter_Driver.USB_Adapter.StatsBlock stats = new USB_Adapter_Driver.USB_Adapter.StatsBlock();
            mSeqIf.getStatistics(ref stats);
            statI2cWrite.Text = stats.numI2cWrite.ToString();
            statI2cRead.Text = stats.numI2cRead.ToString();
            // The NACK label shows the numGeneralFailure counter.
            statI2cNack.Text = stats.numGeneralFailure.ToString();

            float[] outVoltages = new float[8];
            if (mSeqIf.readVoltages(ref outVoltages))
            {
                // The "#0.000" format always gives three decimals and at least one integer digit:
                // 3.3 becomes "3.300" and 0.5 becomes "0.500".
                v1.Text = outVoltages[0].ToString("#0.000");
                v2.Text = outVoltages[1].ToString("#0.000");
                v3.Text = outVoltages[2].ToString("#0.000");
                v4.Text = outVoltages[3].ToString("#0.000");
                v5.Text = outVoltages[4].ToString("#0.000");
                v6.Text = outVoltages[5].ToString("#0.000");
                v7.Text = outVoltages[6].ToString("#0.000");
                v8.Text = outVoltages[7].ToString("#0.000");
                float[] uvThreshold = new float[8];
                float[] ovThreshold = new float[8];
                // Rail numbers 1 to 8 map to array index 0 to 7. The getters' return values are
                // not checked, so an entry keeps its starting 0 if a getter leaves it unset.
                mSeqIf.getUvThreshold(1, ref uvThreshold[0]);
                mSeqIf.getUvThreshold(2, ref uvThreshold[1]);
                mSeqIf.getUvThreshold(3, ref uvThreshold[2]);
                mSeqIf.getUvThreshold(4, ref uvThreshold[3]);
                mSeqIf.getUvThreshold(5, ref uvThreshold[4]);
                mSeqIf.getUvThreshold(6, ref uvThreshold[5]);
                mSeqIf.getUvThreshold(7, ref uvThreshold[6]);
                mSeqIf.getUvThreshold(8, ref uvThreshold[7]);
                mSeqIf.getOvThreshold(1, ref ovThreshold[0]);
                mSeqIf.getOvThreshold(2, ref ovThreshold[1]);
                mSeqIf.getOvThreshold(3, ref ovThreshold[2]);
                mSeqIf.getOvThreshold(4, ref ovThreshold[3]);
                mSeqIf.getOvThreshold(5, ref ovThreshold[4]);
                mSeqIf.getOvThreshold(6, ref ovThreshold[5]);
                mSeqIf.getOvThreshold(7, ref ovThreshold[6]);
                mSeqIf.getOvThreshold(8, ref ovThreshold[7]);
                // A reading is red only when it is strictly outside the limits; a value equal to a
                // limit stays black. Example: limits 3.0 and 3.6 give red for 2.95 and black for
                // 3.0.
                if (outVoltages[0] < uvThreshold[0] || outVoltages[0] > ovThreshold[0])
                    v1.ForeColor = Color.Red;
                else
                    v1.ForeColor = Color.Black;
                if (outVoltages[1] < uvThreshold[1] || outVoltages[1] > ovThreshold[1])
                    v2.ForeColor = Color.Red;
                else
                    v2.ForeColor = Color.Black;
                if (outVoltages[2] < uvThreshold[2] || outVoltages[2] > ovThreshold[2])
                    v3.ForeColor = Color.Red;
                else
                    v3.ForeColor = Color.Black;
                if (outVoltages[3] < uvThreshold[3] || outVoltages[3] > ovThreshold[3])
                    v4.ForeColor = Color.Red;
                else
                    v4.ForeColor = Color.Black;
                if (outVoltages[4] < uvThreshold[4] || outVoltages[4] > ovThreshold[4])
                    v5.ForeColor = Color.Red;
                else
                    v5.ForeColor = Color.Black;
                if (outVoltages[5] < uvThreshold[5] || outVoltages[5] > ovThreshold[5])
                    v6.ForeColor = Color.Red;
                else
                    v6.ForeColor = Color.Black;
                if (outVoltages[6] < uvThreshold[6] || outVoltages[6] > ovThreshold[6])
                    v7.ForeColor = Color.Red;
                else
                    v7.ForeColor = Color.Black;
                if (outVoltages[7] < uvThreshold[7] || outVoltages[7] > ovThreshold[7])
                    v8.ForeColor = Color.Red;
                else
                    v8.ForeColor = Color.Black;
            }

            bool[] outErrs = new bool[8];
            // Indicators e1 to e8 follow outErrs[0] to [7]. They are left unchanged if the read
            // fails.
            if (mSeqIf.readRailErrors(ref outErrs))
            {
                if (outErrs[0])
                    e1.BackColor = Color.Red;
                else
                    e1.BackColor = Color.Beige;
                if (outErrs[1])
                    e2.BackColor = Color.Red;
                else
                    e2.BackColor = Color.Beige;
                if (outErrs[2])
                    e3.BackColor = Color.Red;
                else
                    e3.BackColor = Color.Beige;
                if (outErrs[3])
                    e4.BackColor = Color.Red;
                else
                    e4.BackColor = Color.Beige;
                if (outErrs[4])
                    e5.BackColor = Color.Red;
                else
                    e5.BackColor = Color.Beige;
                if (outErrs[5])
                    e6.BackColor = Color.Red;
                else
                    e6.BackColor = Color.Beige;
                if (outErrs[6])
                    e7.BackColor = Color.Red;
                else
                    e7.BackColor = Color.Beige;
                if (outErrs[7])
                    e8.BackColor = Color.Red;
                else
                    e8.BackColor = Color.Beige;
            }

            // The whole error log text turns red while the device reports its log in flash, not
            // just the new lines.
            if (inFlash)
                elog.ForeColor = Color.Red;
            else
                elog.ForeColor = Color.Black;
            string errorEntry = null;
            // At most four real entries are read per refresh. Reading stops earlier on the "No
            // alarm pending" text or on a failed read.
            int entryCount = 4;
            do
            {
                if (mSeqIf.readErrorLog(ref errorEntry))
                {
                    // The "No alarm pending" text is never added to the window, and it also ends
                    // the do-while loop.
                    if (errorEntry != "No alarm pending")
                    {
                        errorEntry += Environment.NewLine;
                        // Each entry is put at the top, so the entry read last appears first.
                        // Example: entries A then B give "B", newline, "A", newline, and
                        // entryCount goes from 4 to 2.
                        elog.Text = errorEntry + elog.Text;
                        entryCount--;
                    }
                }
                else
                    break;
            } while (errorEntry != "No alarm pending" && entryCount != 0);
        }

        /// <summary>
        /// Asks the device to reset its flash error log. The red in-flash indicator changes only
        /// when a later updateForm reads the new status.
        /// </summary>
        private void flashElogClearLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!mSeqIf.resetFlashElog())
            {
                MessageBox.Show("Error resetting flash error log", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void elogClearLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            elog.Clear();
            // Re-arms the one-time clear in updateForm, so the next refresh that sees flash mode
            // starts from an empty window.
            clearErrLog = true;
        }

        /// <summary>
        /// Device and Firmware are whatever the last successful getDeviceInfo stored, or 0 if no
        /// device ever answered.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string messageAbout = "UCD9080 EVM" + Environment.NewLine + " GUI Version: " + UCD9080_VERSION + 
                Environment.NewLine + " Device: " + Device + Environment.NewLine;
            messageAbout += " Firmware Version: " + Firmware;
            // A whole-number firmware value turns into text without a decimal part, so ".0" is
            // added. Example: 2 gives 20 % 10 == 0 and is shown as "2.0"; 2.5 gives 5 and is shown
            // as "2.5".
            if ((Firmware * 10) % 10 == 0)
                messageAbout += ".0";
            MessageBox.Show(messageAbout, "About", 
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The file is written in saveI2c_FileOk while the dialog is open.
        /// </summary>
        private void saveI2CTransactionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveI2c.ShowDialog();
        }

        /// <summary>
        /// The return value of saveI2cTransactions is ignored, so no error message is shown for
        /// this save.
        /// </summary>
        private void saveI2c_FileOk(object sender, CancelEventArgs e)
        {
            mSeqIf.saveI2cTransactions(saveI2c.FileName);
        }

        private void systemConfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each child form exists at most once. A second menu click only focuses it until
            // myCloseForm clears the field.
            if (SystemConfigurationForm == null)
            {
                // The form receives this window, so it can reach myCloseForm, and the shared
                // interface by reference.
                SystemConfigurationForm = new System_Configuration_Form(this, ref mSeqIf);
                SystemConfigurationForm.Show();
            }
            else
            {
                SystemConfigurationForm.Focus();
            }
        }

        private void rail1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (RailConfigurationForm1 == null)
            {
                // The number passed is the rail number 1 to 8. The close code for myCloseForm uses
                // the same numbers 1 to 8.
                RailConfigurationForm1 = new Rail_Configuration_Form(1, this, ref mSeqIf);
                RailConfigurationForm1.Show();
            }
            else
            {
                RailConfigurationForm1.Focus();
            }
        }
        
        private void rail2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (RailConfigurationForm2 == null)
            {
                RailConfigurationForm2 = new Rail_Configuration_Form(2, this, ref mSeqIf);
                RailConfigurationForm2.Show();
            }
            else
            {
                RailConfigurationForm2.Focus();
            }
        }

        private void rail3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (RailConfigurationForm3 == null)
            {
                RailConfigurationForm3 = new Rail_Configuration_Form(3, this, ref mSeqIf);
                RailConfigurationForm3.Show();
            }
            else
            {
                RailConfigurationForm3.Focus();
            }
        }

        private void rail4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (RailConfigurationForm4 == null)
            {
                RailConfigurationForm4 = new Rail_Configuration_Form(4, this, ref mSeqIf);
                RailConfigurationForm4.Show();
            }
            else
            {
                RailConfigurationForm4.Focus();
            }
        }

        private void rail5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (RailConfigurationForm5 == null)
            {
                RailConfigurationForm5 = new Rail_Configuration_Form(5, this, ref mSeqIf);
                RailConfigurationForm5.Show();
            }
            else
            {
                RailConfigurationForm5.Focus();
            }
        }

        private void rail6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (RailConfigurationForm6 == null)
            {
                RailConfigurationForm6 = new Rail_Configuration_Form(6, this, ref mSeqIf);
                RailConfigurationForm6.Show();
            }
            else
            {
                RailConfigurationForm6.Focus();
            }
        }

        private void rail7ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (RailConfigurationForm7 == null)
            {
                RailConfigurationForm7 = new Rail_Configuration_Form(7, this, ref mSeqIf);
                RailConfigurationForm7.Show();
            }
            else
            {
                RailConfigurationForm7.Focus();
            }
        }

        private void rail8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (RailConfigurationForm8 == null)
            {
                RailConfigurationForm8 = new Rail_Configuration_Form(8, this, ref mSeqIf);
                RailConfigurationForm8.Show();
            }
            else
            {
                RailConfigurationForm8.Focus();
            }
        }

        private void gPO1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GPOConfigurationForm1 == null)
            {
                // GPO numbers 1 to 4 are passed here, but the matching close codes in myCloseForm
                // are 9 to 12.
                GPOConfigurationForm1 = new GPO_Configuration_Form(1, this, ref mSeqIf);
                GPOConfigurationForm1.Show();
            }
            else
            {
                GPOConfigurationForm1.Focus();
            }
        }

        private void gPO2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GPOConfigurationForm2 == null)
            {
                GPOConfigurationForm2 = new GPO_Configuration_Form(2, this, ref mSeqIf);
                GPOConfigurationForm2.Show();
            }
            else
            {
                GPOConfigurationForm2.Focus();
            }
        }

        private void gPO3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GPOConfigurationForm3 == null)
            {
                GPOConfigurationForm3 = new GPO_Configuration_Form(3, this, ref mSeqIf);
                GPOConfigurationForm3.Show();
            }
            else
            {
                GPOConfigurationForm3.Focus();
            }
        }

        private void gPO4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GPOConfigurationForm4 == null)
            {
                GPOConfigurationForm4 = new GPO_Configuration_Form(4, this, ref mSeqIf);
                GPOConfigurationForm4.Show();
            }
            else
            {
                GPOConfigurationForm4.Focus();
            }
        }

        private void UpdateButton_Click(object sender, EventArgs e)
        {
            // Writes the configuration through the interface and ignores its result.
            updateConfiguration();
            // Clearing here does not re-arm clearErrLog.
            elog.Clear();
        }

        private void ResequenceButton_Click(object sender, EventArgs e)
        {
            // The log window is cleared whether or not resequencing succeeded.
            if(!mSeqIf.resequenceDevice())
                MessageBox.Show("Error resequencing device");
            elog.Clear();
        }

        /// <summary>
        /// Codes: 0 is System Configuration, 1 to 8 are rails 1 to 8, 9 to 12 are GPO 1 to 4, and
        /// 13 is User Data. Example: GPO 3 maps to 11. Any other number is ignored. After the field
        /// is cleared, the next menu click creates a new form.
        /// </summary>
        public void myCloseForm(int nForm)
        {
            switch (nForm)
            {
                case 0: SystemConfigurationForm = null;
                    break;
                case 1: RailConfigurationForm1 = null;
                    break;
                case 2: RailConfigurationForm2 = null;
                    break;
                case 3: RailConfigurationForm3 = null;
                    break;
                case 4: RailConfigurationForm4 = null;
                    break;
                case 5: RailConfigurationForm5 = null;
                    break;
                case 6: RailConfigurationForm6 = null;
                    break;
                case 7: RailConfigurationForm7 = null;
                    break;
                case 8: RailConfigurationForm8 = null;
                    break;
                case 9: GPOConfigurationForm1 = null;
                    break;
                case 10: GPOConfigurationForm2 = null;
                    break;
                case 11: GPOConfigurationForm3 = null;
                    break;
                case 12: GPOConfigurationForm4 = null;
                    break;
                case 13: UserDataForm = null;
                    break;
            }
        }

        /// <summary>
        /// Goes from rail 8 down to rail 1, so Rail 1 is the last form shown or focused. Forms
        /// already open are only focused, not created again.
        /// </summary>
        private void allRailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rail8ToolStripMenuItem_Click(sender, e);
            rail7ToolStripMenuItem_Click(sender, e);
            rail6ToolStripMenuItem_Click(sender, e);
            rail5ToolStripMenuItem_Click(sender, e);
            rail4ToolStripMenuItem_Click(sender, e);
            rail3ToolStripMenuItem_Click(sender, e);
            rail2ToolStripMenuItem_Click(sender, e);
            rail1ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Same order rule as All Rails: GPO 1 is shown or focused last.
        /// </summary>
        private void allGPOsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gPO4ToolStripMenuItem_Click(sender, e);
            gPO3ToolStripMenuItem_Click(sender, e);
            gPO2ToolStripMenuItem_Click(sender, e);
            gPO1ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Runs on every close, including from Exit. A failed save only shows a message; the close
        /// is not cancelled.
        /// </summary>
        private void Main_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!mSeqIf.saveParamsToFile("Last.par"))
                MessageBox.Show("Error Saving Parameters to Last.par", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        private void userDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (UserDataForm == null)
            {
                UserDataForm = new User_Data_Form(this, ref mSeqIf);
                UserDataForm.Show();
            }
            else
            {
                UserDataForm.Focus();
            }
        }
        
        /// <summary>
        /// Each Select Device entry passes its fixed address. Entries that discovery left disabled
        /// cannot be clicked.
        /// </summary>
        private void x60ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x60);
        }

        private void x61ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x61);
        }

        private void x62ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x62);
        }

        private void x63ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x63);
        }

        private void x64ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x64);
        }

        private void x65ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x65);
        }

        private void x66ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x66);
        }

        private void x67ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x67);
        }

        private void x68ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x68);
        }

        private void x69ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x69);
        }

        private void x6AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x6A);
        }

        private void x6BToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x6B);
        }

        private void x6CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x6C);
        }

        private void x6DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x6D);
        }

        private void x6EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x6E);
        }

        private void x6FToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDeviceSelect(0x6F);
        }

        /// <summary>
        /// Same load path as myDiscoverDevices but for a chosen address. It does not touch
        /// refreshTimer, so the timer stays as it was.
        /// </summary>
        private void myDeviceSelect(byte address)
        {
            // Exactly one entry ends up checked, the one equal to address. This happens before the
            // device is queried, so the check moves even if the device does not answer.
            x60ToolStripMenuItem.Checked = (address == 0x60);
            x61ToolStripMenuItem.Checked = (address == 0x61);
            x62ToolStripMenuItem.Checked = (address == 0x62);
            x63ToolStripMenuItem.Checked = (address == 0x63);
            x64ToolStripMenuItem.Checked = (address == 0x64);
            x65ToolStripMenuItem.Checked = (address == 0x65);
            x66ToolStripMenuItem.Checked = (address == 0x66);
            x67ToolStripMenuItem.Checked = (address == 0x67);
            x68ToolStripMenuItem.Checked = (address == 0x68);
            x69ToolStripMenuItem.Checked = (address == 0x69);
            x6AToolStripMenuItem.Checked = (address == 0x6A);
            x6BToolStripMenuItem.Checked = (address == 0x6B);
            x6CToolStripMenuItem.Checked = (address == 0x6C);
            x6DToolStripMenuItem.Checked = (address == 0x6D);
            x6EToolStripMenuItem.Checked = (address == 0x6E);
            x6FToolStripMenuItem.Checked = (address == 0x6F);
            
            bool initfloat = false;
            // If the device does not answer, the label says so and the fallback chain still runs
            // with initfloat false.
            if (mSeqIf.getDeviceInfo(address, ref Device, ref Firmware))
            {
                ssLabel.Text = "UCD9080 Present, I2C Address: 0x" + address.ToString("X");
                initfloat = mSeqIf.readParamsFromDevice();
            }
            else
                ssLabel.Text = "UCD9080 Not Present";
            // Same Last.par, Default.par, resetParams order as at startup. correctmParams runs
            // after every path.
            if (!mSeqIf.loadParamsFromFile("Last.par", initfloat))
            {
                if (!mSeqIf.loadParamsFromFile("Default.par", initfloat))
                    mSeqIf.resetParams(initfloat);
            }
            mSeqIf.correctmParams();
        }

        /// <summary>
        /// Sequences every address that discovery marked as present, in ascending order from 0x60
        /// to 0x6F. The address is set before each resequence and set back to the checked device's
        /// afterwards. Individual results are not checked, and the checked menu entry is not changed.
        /// </summary>
        private void SequenceAllButton_Click(object sender, EventArgs e)
        {
            // Saved so the interface can be pointed back to this address once the loop below has
            // changed it.
            byte address = mSeqIf.getI2cAddress();
            // An enabled menu entry is used as the record that discovery found a device at that
            // address.
            if (x60ToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x60);
                mSeqIf.resequenceDevice();
            }
            if (x61ToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x61);
                mSeqIf.resequenceDevice();
            }
            if (x62ToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x62);
                mSeqIf.resequenceDevice();
            }
            if (x63ToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x63);
                mSeqIf.resequenceDevice();
            }
            if (x64ToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x64);
                mSeqIf.resequenceDevice();
            }
            if (x65ToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x65);
                mSeqIf.resequenceDevice();
            }
            if (x66ToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x66);
                mSeqIf.resequenceDevice();
            }
            if (x67ToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x67);
                mSeqIf.resequenceDevice();
            }
            if (x68ToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x68);
                mSeqIf.resequenceDevice();
            }
            if (x69ToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x69);
                mSeqIf.resequenceDevice();
            }
            if (x6AToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x6A);
                mSeqIf.resequenceDevice();
            }
            if (x6BToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x6B);
                mSeqIf.resequenceDevice();
            }
            if (x6CToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x6C);
                mSeqIf.resequenceDevice();
            }
            if (x6DToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x6D);
                mSeqIf.resequenceDevice();
            }
            if (x6EToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x6E);
                mSeqIf.resequenceDevice();
            }
            if (x6FToolStripMenuItem.Enabled)
            {
                mSeqIf.setI2cAddress(0x6F);
                mSeqIf.resequenceDevice();
            }
            // Restores the address read at the start of this method, whatever the loop left set.
            mSeqIf.setI2cAddress(address);
            elog.Clear();
        }
    }
}
