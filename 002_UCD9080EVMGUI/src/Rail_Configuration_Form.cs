/*
 * Edits one output's record in a Sequencer_Interface_Project shared with Main_Form. Load fills the
 * controls from mSi's getters. Four check boxes act as a single choice of sequence type: each
 * handler clears the others and enables only its own inputs. Store to Buffer turns the controls
 * back into setter calls on that same object. Closing the window by any route reports the rail
 * number to Main_Form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Sequencer_Interface_Project;

namespace UCD9080_EVM_GUI {

   /// <summary>
   /// Dialog for one rail; reads its settings from mSi on load and writes them back only when
   /// "Store to Buffer" is pressed.
   /// </summary>
   public class Rail_Configuration_Form : System.Windows.Forms.Form {

      /* UI Components */

      private System.Windows.Forms.Panel panel1;
      /// <summary>
      /// Delay for the TIME type; its designer maximum of 4000 matches the delay range that
      /// correctmParams allows.
      /// </summary>
      private System.Windows.Forms.NumericUpDown seqTimeMs;
      private System.Windows.Forms.CheckBox seqParentV;
      private System.Windows.Forms.NumericUpDown seqParentRegMs;
      private System.Windows.Forms.CheckBox seqNone;
      private System.Windows.Forms.CheckBox seqTime;
      private System.Windows.Forms.Label label33;
      private System.Windows.Forms.CheckBox seqParentReg;
      /// <summary>
      /// Parent-voltage threshold for DC_DC_PARENT_VOLTAGE; its 5 V maximum matches the
      /// parent-voltage cap in correctmParams.
      /// </summary>
      private System.Windows.Forms.NumericUpDown seqParentVvolts;
      private System.Windows.Forms.Label label26;
      private System.Windows.Forms.Label label27;
      /// <summary>
      /// Its index plus one is the parent rail, so the item order Rail 1 to Rail 8 must stay as it
      /// is.
      /// </summary>
      private System.Windows.Forms.ComboBox seqParentVParent;
      private System.Windows.Forms.Label label28;
      private System.Windows.Forms.ComboBox seqParentRegParent;
      private System.Windows.Forms.Panel panel2;
      private System.Windows.Forms.Label label29;
      private System.Windows.Forms.Label label30;
      /// <summary>
      /// Designer range is 0-100 V with three decimals, so a threshold read back above 100 V cannot
      /// be shown.
      /// </summary>
      private System.Windows.Forms.NumericUpDown rUvVolts;
      private System.Windows.Forms.Label label32;
      private System.Windows.Forms.NumericUpDown rOvVolts;
      private System.Windows.Forms.Label label36;
      /// <summary>
      /// SelectedIndex is cast straight to FaultHandling and back, so the five items must keep the
      /// enum's order.
      /// </summary>
      private System.Windows.Forms.ComboBox rFaultHandling;
      private System.Windows.Forms.Label label37;
      /// <summary>
      /// The pull-up and pull-down are held by the transport, not the image, and scale every
      /// volts-to-count conversion for this rail.
      /// </summary>
      private System.Windows.Forms.NumericUpDown rPullup;
      private System.Windows.Forms.Label label38;
      private System.Windows.Forms.NumericUpDown rPulldown;
      private System.Windows.Forms.Button myCloseButton;
      private System.Windows.Forms.Button applyButton;
      private System.Windows.Forms.Label label25;
      private System.Windows.Forms.CheckBox rActiveLow;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.CheckBox rResequenceAfterShutdown;


      /// <summary>
      /// Receives the close notice under the rail number.
      /// </summary>
      private Main_Form mMainForm;
      /// <summary>
      /// Output number used in every mSi call. Outputs 1-12 are accepted for flags and sequencing,
      /// but thresholds and the divider only for 1-8.
      /// </summary>
      private int mRailNum;
      /// <summary>
      /// The caller's object, not a copy, so stores land in the image that Main_Form saves and
      /// writes.
      /// </summary>
      private Sequencer_Interface_Project.Sequencer_Interface_Project mSi;


      protected override void Dispose(bool disposing) {
         if(disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }


      private void InitializeComponent() {
         this.panel1 = new System.Windows.Forms.Panel();
         this.seqTimeMs = new System.Windows.Forms.NumericUpDown();
         this.seqParentV = new System.Windows.Forms.CheckBox();
         this.seqParentRegMs = new System.Windows.Forms.NumericUpDown();
         this.seqNone = new System.Windows.Forms.CheckBox();
         this.seqTime = new System.Windows.Forms.CheckBox();
         this.label33 = new System.Windows.Forms.Label();
         this.seqParentReg = new System.Windows.Forms.CheckBox();
         this.seqParentVvolts = new System.Windows.Forms.NumericUpDown();
         this.label26 = new System.Windows.Forms.Label();
         this.label27 = new System.Windows.Forms.Label();
         this.seqParentVParent = new System.Windows.Forms.ComboBox();
         this.label28 = new System.Windows.Forms.Label();
         this.seqParentRegParent = new System.Windows.Forms.ComboBox();
         this.panel2 = new System.Windows.Forms.Panel();
         this.label29 = new System.Windows.Forms.Label();
         this.label30 = new System.Windows.Forms.Label();
         this.rUvVolts = new System.Windows.Forms.NumericUpDown();
         this.label32 = new System.Windows.Forms.Label();
         this.rOvVolts = new System.Windows.Forms.NumericUpDown();
         this.label36 = new System.Windows.Forms.Label();
         this.rFaultHandling = new System.Windows.Forms.ComboBox();
         this.label37 = new System.Windows.Forms.Label();
         this.rPullup = new System.Windows.Forms.NumericUpDown();
         this.label38 = new System.Windows.Forms.Label();
         this.rPulldown = new System.Windows.Forms.NumericUpDown();
         this.myCloseButton = new System.Windows.Forms.Button();
         this.applyButton = new System.Windows.Forms.Button();
         this.label25 = new System.Windows.Forms.Label();
         this.rActiveLow = new System.Windows.Forms.CheckBox();
         this.label2 = new System.Windows.Forms.Label();
         this.rResequenceAfterShutdown = new System.Windows.Forms.CheckBox();
         this.panel1.SuspendLayout();
         this.panel2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.seqTimeMs)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.seqParentRegMs)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.seqParentVvolts)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.rUvVolts)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.rOvVolts)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.rPullup)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.rPulldown)).BeginInit();
         this.SuspendLayout();
         // 
         // panel1
         // 
         this.panel1.BackColor = System.Drawing.Color.Transparent;
         this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panel1.Controls.Add(this.seqTimeMs);
         this.panel1.Controls.Add(this.seqParentV);
         this.panel1.Controls.Add(this.seqParentRegMs);
         this.panel1.Controls.Add(this.seqNone);
         this.panel1.Controls.Add(this.seqTime);
         this.panel1.Controls.Add(this.label33);
         this.panel1.Controls.Add(this.seqParentReg);
         this.panel1.Controls.Add(this.seqParentVvolts);
         this.panel1.Controls.Add(this.label26);
         this.panel1.Controls.Add(this.label27);
         this.panel1.Controls.Add(this.seqParentVParent);
         this.panel1.Controls.Add(this.label28);
         this.panel1.Controls.Add(this.seqParentRegParent);
         this.panel1.Location = new System.Drawing.Point(80, 12);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(280, 149);
         this.panel1.TabIndex = 66;
         // 
         // seqTimeMs
         // 
         this.seqTimeMs.Enabled = false;
         this.seqTimeMs.Location = new System.Drawing.Point(99, 65);
         this.seqTimeMs.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
         this.seqTimeMs.Name = "seqTimeMs";
         this.seqTimeMs.Size = new System.Drawing.Size(58, 20);
         this.seqTimeMs.TabIndex = 25;
         // 
         // seqParentV
         // 
         this.seqParentV.AutoSize = true;
         this.seqParentV.Location = new System.Drawing.Point(13, 118);
         this.seqParentV.Name = "seqParentV";
         this.seqParentV.Size = new System.Drawing.Size(73, 17);
         this.seqParentV.TabIndex = 46;
         this.seqParentV.Text = "Parent (V)";
         this.seqParentV.UseVisualStyleBackColor = true;
         this.seqParentV.CheckedChanged += new System.EventHandler(this.seqParentV_CheckedChanged);
         // 
         // seqParentRegMs
         // 
         this.seqParentRegMs.Enabled = false;
         this.seqParentRegMs.Location = new System.Drawing.Point(99, 92);
         this.seqParentRegMs.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
         this.seqParentRegMs.Name = "seqParentRegMs";
         this.seqParentRegMs.Size = new System.Drawing.Size(58, 20);
         this.seqParentRegMs.TabIndex = 26;
         // 
         // seqNone
         // 
         this.seqNone.AutoSize = true;
         this.seqNone.Checked = true;
         this.seqNone.CheckState = System.Windows.Forms.CheckState.Checked;
         this.seqNone.Location = new System.Drawing.Point(13, 40);
         this.seqNone.Name = "seqNone";
         this.seqNone.Size = new System.Drawing.Size(52, 17);
         this.seqNone.TabIndex = 46;
         this.seqNone.Text = "None";
         this.seqNone.UseVisualStyleBackColor = true;
         this.seqNone.CheckedChanged += new System.EventHandler(this.seqNone_CheckedChanged);
         // 
         // seqTime
         // 
         this.seqTime.AutoSize = true;
         this.seqTime.Location = new System.Drawing.Point(13, 66);
         this.seqTime.Name = "seqTime";
         this.seqTime.Size = new System.Drawing.Size(49, 17);
         this.seqTime.TabIndex = 46;
         this.seqTime.Text = "Time";
         this.seqTime.UseVisualStyleBackColor = true;
         this.seqTime.CheckedChanged += new System.EventHandler(this.seqTime_CheckedChanged);
         // 
         // label33
         // 
         this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label33.Location = new System.Drawing.Point(10, 10);
         this.label33.Name = "label33";
         this.label33.Size = new System.Drawing.Size(178, 16);
         this.label33.TabIndex = 44;
         this.label33.Text = "Sequencing Conditions";
         this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // seqParentReg
         // 
         this.seqParentReg.AutoSize = true;
         this.seqParentReg.Location = new System.Drawing.Point(13, 92);
         this.seqParentReg.Name = "seqParentReg";
         this.seqParentReg.Size = new System.Drawing.Size(86, 17);
         this.seqParentReg.TabIndex = 46;
         this.seqParentReg.Text = "Parent (Reg)";
         this.seqParentReg.UseVisualStyleBackColor = true;
         this.seqParentReg.CheckedChanged += new System.EventHandler(this.seqParentReg_CheckedChanged);
         // 
         // seqParentVvolts
         // 
         this.seqParentVvolts.DecimalPlaces = 3;
         this.seqParentVvolts.Enabled = false;
         this.seqParentVvolts.Increment = new decimal(new int[] {
            322265625,
            0,
            0,
            720896});
         this.seqParentVvolts.Location = new System.Drawing.Point(99, 117);
         this.seqParentVvolts.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
         this.seqParentVvolts.Name = "seqParentVvolts";
         this.seqParentVvolts.Size = new System.Drawing.Size(58, 20);
         this.seqParentVvolts.TabIndex = 27;
         // 
         // label26
         // 
         this.label26.AutoSize = true;
         this.label26.Location = new System.Drawing.Point(157, 67);
         this.label26.Name = "label26";
         this.label26.Size = new System.Drawing.Size(20, 13);
         this.label26.TabIndex = 30;
         this.label26.Text = "ms";
         // 
         // label27
         // 
         this.label27.AutoSize = true;
         this.label27.Location = new System.Drawing.Point(157, 94);
         this.label27.Name = "label27";
         this.label27.Size = new System.Drawing.Size(20, 13);
         this.label27.TabIndex = 29;
         this.label27.Text = "ms";
         // 
         // seqParentVParent
         // 
         this.seqParentVParent.Enabled = false;
         this.seqParentVParent.FormattingEnabled = true;
         this.seqParentVParent.Items.AddRange(new object[] {
            "Rail 1",
            "Rail 2",
            "Rail 3",
            "Rail 4",
            "Rail 5",
            "Rail 6",
            "Rail 7",
            "Rail 8"});
         this.seqParentVParent.Location = new System.Drawing.Point(183, 116);
         this.seqParentVParent.Name = "seqParentVParent";
         this.seqParentVParent.Size = new System.Drawing.Size(81, 21);
         this.seqParentVParent.TabIndex = 45;
         // 
         // label28
         // 
         this.label28.AutoSize = true;
         this.label28.Location = new System.Drawing.Point(160, 121);
         this.label28.Name = "label28";
         this.label28.Size = new System.Drawing.Size(14, 13);
         this.label28.TabIndex = 28;
         this.label28.Text = "V";
         // 
         // seqParentRegParent
         // 
         this.seqParentRegParent.Enabled = false;
         this.seqParentRegParent.FormattingEnabled = true;
         this.seqParentRegParent.Items.AddRange(new object[] {
            "Rail 1",
            "Rail 2",
            "Rail 3",
            "Rail 4",
            "Rail 5",
            "Rail 6",
            "Rail 7",
            "Rail 8"});
         this.seqParentRegParent.Location = new System.Drawing.Point(183, 92);
         this.seqParentRegParent.Name = "seqParentRegParent";
         this.seqParentRegParent.Size = new System.Drawing.Size(81, 21);
         this.seqParentRegParent.TabIndex = 45;
         // 
         // panel2
         // 
         this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panel2.Controls.Add(this.label29);
         this.panel2.Controls.Add(this.label30);
         this.panel2.Controls.Add(this.rUvVolts);
         this.panel2.Controls.Add(this.label32);
         this.panel2.Controls.Add(this.rOvVolts);
         this.panel2.Controls.Add(this.label36);
         this.panel2.Controls.Add(this.rFaultHandling);
         this.panel2.Controls.Add(this.label37);
         this.panel2.Controls.Add(this.rPullup);
         this.panel2.Controls.Add(this.label38);
         this.panel2.Controls.Add(this.rPulldown);
         this.panel2.Location = new System.Drawing.Point(80, 167);
         this.panel2.Name = "panel2";
         this.panel2.Size = new System.Drawing.Size(280, 120);
         this.panel2.TabIndex = 71;
         // 
         // label29
         // 
         this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label29.Location = new System.Drawing.Point(10, 10);
         this.label29.Name = "label29";
         this.label29.Size = new System.Drawing.Size(178, 16);
         this.label29.TabIndex = 72;
         this.label29.Text = "Thresholds and Fault Handling";
         this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // label30
         // 
         this.label30.AutoSize = true;
         this.label30.Location = new System.Drawing.Point(10, 39);
         this.label30.Name = "label30";
         this.label30.TabIndex = 73;
         this.label30.Text = "UV (V)";
         // 
         // rUvVolts
         // 
         this.rUvVolts.DecimalPlaces = 3;
         this.rUvVolts.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
         this.rUvVolts.Location = new System.Drawing.Point(60, 36);
         this.rUvVolts.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
         this.rUvVolts.Name = "rUvVolts";
         this.rUvVolts.Size = new System.Drawing.Size(64, 20);
         this.rUvVolts.TabIndex = 74;
         // 
         // label32
         // 
         this.label32.AutoSize = true;
         this.label32.Location = new System.Drawing.Point(140, 39);
         this.label32.Name = "label32";
         this.label32.TabIndex = 75;
         this.label32.Text = "OV (V)";
         // 
         // rOvVolts
         // 
         this.rOvVolts.DecimalPlaces = 3;
         this.rOvVolts.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
         this.rOvVolts.Location = new System.Drawing.Point(200, 36);
         this.rOvVolts.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
         this.rOvVolts.Name = "rOvVolts";
         this.rOvVolts.Size = new System.Drawing.Size(64, 20);
         this.rOvVolts.TabIndex = 76;
         // 
         // label36
         // 
         this.label36.AutoSize = true;
         this.label36.Location = new System.Drawing.Point(10, 66);
         this.label36.Name = "label36";
         this.label36.TabIndex = 77;
         this.label36.Text = "Fault";
         // 
         // rFaultHandling
         // 
         this.rFaultHandling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.rFaultHandling.FormattingEnabled = true;
         this.rFaultHandling.Items.AddRange(new object[] {
            "Continue (no fault)",
            "Log only",
            "Retry continuously",
            "Shutdown",
            "Resequence"});
         this.rFaultHandling.Location = new System.Drawing.Point(60, 63);
         this.rFaultHandling.Name = "rFaultHandling";
         this.rFaultHandling.Size = new System.Drawing.Size(204, 21);
         this.rFaultHandling.TabIndex = 78;
         // 
         // label37
         // 
         this.label37.AutoSize = true;
         this.label37.Location = new System.Drawing.Point(10, 93);
         this.label37.Name = "label37";
         this.label37.TabIndex = 79;
         this.label37.Text = "Pull-up (k)";
         // 
         // rPullup
         // 
         this.rPullup.DecimalPlaces = 2;
         this.rPullup.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
         this.rPullup.Location = new System.Drawing.Point(76, 90);
         this.rPullup.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
         this.rPullup.Name = "rPullup";
         this.rPullup.Size = new System.Drawing.Size(64, 20);
         this.rPullup.TabIndex = 80;
         // 
         // label38
         // 
         this.label38.AutoSize = true;
         this.label38.Location = new System.Drawing.Point(146, 93);
         this.label38.Name = "label38";
         this.label38.TabIndex = 81;
         this.label38.Text = "Pull-down (k)";
         // 
         // rPulldown
         // 
         this.rPulldown.DecimalPlaces = 2;
         this.rPulldown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
         this.rPulldown.Location = new System.Drawing.Point(216, 90);
         this.rPulldown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
         this.rPulldown.Name = "rPulldown";
         this.rPulldown.Size = new System.Drawing.Size(48, 20);
         this.rPulldown.TabIndex = 82;
         // 
         // myCloseButton
         // 
         this.myCloseButton.Location = new System.Drawing.Point(366, 219);
         this.myCloseButton.Name = "myCloseButton";
         this.myCloseButton.Size = new System.Drawing.Size(64, 23);
         this.myCloseButton.TabIndex = 67;
         this.myCloseButton.Text = "Close";
         this.myCloseButton.UseVisualStyleBackColor = true;
         this.myCloseButton.Click += new System.EventHandler(this.myCloseButton_Click);
         // 
         // applyButton
         // 
         this.applyButton.Location = new System.Drawing.Point(366, 248);
         this.applyButton.Name = "applyButton";
         this.applyButton.Size = new System.Drawing.Size(64, 39);
         this.applyButton.TabIndex = 68;
         this.applyButton.Text = "Store to Buffer";
         this.applyButton.UseVisualStyleBackColor = true;
         this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
         // 
         // label25
         // 
         this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label25.Location = new System.Drawing.Point(3, 12);
         this.label25.Name = "label25";
         this.label25.Size = new System.Drawing.Size(60, 27);
         this.label25.TabIndex = 69;
         this.label25.Text = "Active Low";
         this.label25.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
         // 
         // rActiveLow
         // 
         this.rActiveLow.AutoSize = true;
         this.rActiveLow.Location = new System.Drawing.Point(26, 53);
         this.rActiveLow.Name = "rActiveLow";
         this.rActiveLow.Size = new System.Drawing.Size(15, 14);
         this.rActiveLow.TabIndex = 70;
         this.rActiveLow.UseVisualStyleBackColor = true;
         // 
         // label2
         // 
         this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label2.Location = new System.Drawing.Point(3, 74);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(71, 46);
         this.label2.TabIndex = 77;
         this.label2.Text = "Sequence after Shutdown";
         this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
         // 
         // rResequenceAfterShutdown
         // 
         this.rResequenceAfterShutdown.AutoSize = true;
         this.rResequenceAfterShutdown.Location = new System.Drawing.Point(26, 132);
         this.rResequenceAfterShutdown.Name = "rResequenceAfterShutdown";
         this.rResequenceAfterShutdown.Size = new System.Drawing.Size(15, 14);
         this.rResequenceAfterShutdown.TabIndex = 76;
         this.rResequenceAfterShutdown.UseVisualStyleBackColor = true;
         // 
         // Rail_Configuration_Form
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(437, 294);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.rResequenceAfterShutdown);
         this.Controls.Add(this.myCloseButton);
         this.Controls.Add(this.applyButton);
         this.Controls.Add(this.label25);
         this.Controls.Add(this.rActiveLow);
         this.Controls.Add(this.panel2);
         this.Controls.Add(this.panel1);
         this.Name = "Rail_Configuration_Form";
         this.Text = "Rail Configuration";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Rail_Configuration_Form_FormClosing);
         this.Load += new System.EventHandler(this.Rail_Configuration_Form_Load);
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.panel2.ResumeLayout(false);
         this.panel2.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.seqTimeMs)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.seqParentRegMs)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.seqParentVvolts)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.rUvVolts)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.rOvVolts)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.rPullup)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.rPulldown)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      private System.ComponentModel.IContainer components = null;


      /// <summary>
      /// Only stores its arguments; the image is first read when the form's Load event fires.
      /// </summary>
      public Rail_Configuration_Form(int railNum, Main_Form main, ref Sequencer_Interface_Project.Sequencer_Interface_Project si) {
         InitializeComponent();

         mMainForm = main;
         mRailNum = railNum;
         mSi = si;
      }


      private void Rail_Configuration_Form_Load(object sender, System.EventArgs e) {
         updateForm();
         this.Text = "Rail Configuration (" + mRailNum + ")";
      }

      /// <summary>
      /// Writes polarity, sequencing enable, the sequencing parameters, the divider and then the
      /// thresholds, so that volts typed with a new divider are taken with it. The first failure
      /// shows a message and stops, but the calls that already succeeded stay in the buffer.
      /// </summary>
      private void applyButton_Click(object sender, EventArgs e) {
         Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType seqType;
         float volt;
         int rail;
         Sequencer_Interface_Project.Sequencer_Interface_Project.FaultHandling fh;
         int ms;


         if(!mSi.setPolarity(mRailNum, rActiveLow.Checked)) {
            System.Windows.Forms.MessageBox.Show("Error setting polarity for Rail " + mRailNum, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return;
         }
         // This call only sets the sequencing flag; nothing in this form clears it.
         if(!mSi.setEnableSequence(mRailNum)) {
            System.Windows.Forms.MessageBox.Show("Error enabling sequencing for Rail " + mRailNum, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return;
         }

         // The defaults cover NONE and TIME. Rail 1 keeps the stored parent byte within 1-8,
         // because setSequencingParameters writes it for every type.
         seqType = Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType.NONE;
         volt = 0.0f;
         rail = 1;
         if(seqNone.Checked) {
            seqType = Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType.NONE;
         } else if(seqTime.Checked) {
            seqType = Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType.TIME;
         } else if(seqParentReg.Checked) {
            // With no item picked, SelectedIndex is -1 and rail becomes 0, which
            // setSequencingParameters refuses for both parent types.
            rail = seqParentRegParent.SelectedIndex + 1;
            seqType = Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType.DC_DC_PARENT_STATE;
         } else {
            rail = seqParentVParent.SelectedIndex + 1;
            seqType = Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType.DC_DC_PARENT_VOLTAGE;
            // setSequencingParameters converts this with the parent rail's reference and divider.
            // At a 2.5 V reference and a multiplier of 2, 1.25 V gives round(1.25 * 1024 / 5) =
            // 256; a result above 1023 is refused.
            volt = (float)seqParentVvolts.Value;
         }
        
         fh = (Sequencer_Interface_Project.Sequencer_Interface_Project.FaultHandling)rFaultHandling.SelectedIndex;
         ms = 0;
         // Only TIME and DC_DC_PARENT_STATE carry a delay; NONE and DC_DC_PARENT_VOLTAGE store 0
         // ms.
         if(seqType == Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType.TIME)
            ms = (int)seqTimeMs.Value;
         else if(seqType == Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType.DC_DC_PARENT_STATE)
            ms = (int)seqParentRegMs.Value;
         // futureShutdown is always passed false, so each store clears that flag for this output.
         if(!mSi.setSequencingParameters(mRailNum, false, seqType, ms, volt, rResequenceAfterShutdown.Checked, rail, fh)) {
            System.Windows.Forms.MessageBox.Show("Error setting sequencing parameters for Rail " + mRailNum, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return;
         }
         // The || skips the pull-down when the pull-up is refused.
         if(!mSi.setPullup(mRailNum, (float)rPullup.Value) || !mSi.setPulldown(mRailNum, (float)rPulldown.Value)) {
            System.Windows.Forms.MessageBox.Show("Error setting the divider for Rail " + mRailNum, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return;
         }
         // The threshold is converted with the divider just stored. At a 2.5 V reference and a
         // multiplier of 1, 2.0 V becomes round(2.0 * 1024 / 2.5) = 819.
         if(!mSi.setUvThreshold(mRailNum, (float)rUvVolts.Value)) {
            System.Windows.Forms.MessageBox.Show("Error setting UV threshold for Rail " + mRailNum, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return;
         }
         // A UV threshold stored above stays in the buffer even when this one is refused.
         if(!mSi.setOvThreshold(mRailNum, (float)rOvVolts.Value)) {
            System.Windows.Forms.MessageBox.Show("Error setting OV threshold for Rail " + mRailNum, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return;
         }
      }

      /// <summary>
      /// Close raises FormClosing, which sends the notice to Main_Form.
      /// </summary>
      private void myCloseButton_Click(object sender, EventArgs e) {
         this.Close();
      }



      /// <summary>
      /// CheckBox raises CheckedChanged only when the value changes, so these assignments re-enter
      /// the other handlers once each. Trace: unchecking None while nothing else is checked reaches
      /// the test below, which sets None back to true, so None cannot be cleared by itself.
      /// </summary>
      private void seqNone_CheckedChanged(object sender, System.EventArgs e) {
         if(seqNone.Checked) {
            seqTime.Checked = false;
            seqParentReg.Checked = false;
            seqParentV.Checked = false;
         }
         if(!seqTime.Checked && !seqParentReg.Checked && !seqParentV.Checked)
            seqNone.Checked = true;
         else
            seqNone.Checked = false;
      }

      /// <summary>
      /// Checking Time clears the other three; their handlers then see Time checked and leave
      /// themselves unchecked. Unchecking Time with nothing else checked re-checks it, as for None.
      /// </summary>
      private void seqTime_CheckedChanged(object sender, System.EventArgs e) {
         if(seqTime.Checked) {
            seqNone.Checked = false;
            seqParentReg.Checked = false;
            seqParentV.Checked = false;
         }

         if(!seqNone.Checked && !seqParentReg.Checked && !seqParentV.Checked) {
            seqTime.Checked = true;
            // The delay box is enabled only while Time is the chosen type.
            seqTimeMs.Enabled = true;
         } else {
            seqTime.Checked = false;
            seqTimeMs.Enabled = false;
         }
      }

      /// <summary>
      /// The same one-of-four rule as Time, here enabling the parent-rail list and the delay box.
      /// </summary>
      private void seqParentReg_CheckedChanged(object sender, System.EventArgs e) {
         if(seqParentReg.Checked) {
            seqNone.Checked = false;
            seqTime.Checked = false;
            seqParentV.Checked = false;
         }
         if(!seqNone.Checked && !seqTime.Checked && !seqParentV.Checked) {
            seqParentReg.Checked = true;
            seqParentRegParent.Enabled = true;
            seqParentRegMs.Enabled = true;
         } else {
            seqParentReg.Checked = false;
            seqParentRegParent.Enabled = false;
            seqParentRegMs.Enabled = false;
         }
      }

      /// <summary>
      /// The same one-of-four rule, here enabling the parent-rail list and the voltage box.
      /// </summary>
      private void seqParentV_CheckedChanged(object sender, System.EventArgs e) {
         if(seqParentV.Checked) {
            seqNone.Checked = false;
            seqTime.Checked = false;
            seqParentReg.Checked = false;
         }
         if(!seqNone.Checked && !seqTime.Checked && !seqParentReg.Checked) {
            seqParentV.Checked = true;
            seqParentVParent.Enabled = true;
            seqParentVvolts.Enabled = true;
         } else {
            seqParentV.Checked = false;
            seqParentVParent.Enabled = false;
            seqParentVvolts.Enabled = false;
         }
      }



      /// <summary>
      /// If a getter fails, its controls keep their current or designer values.
      /// </summary>
      private void updateForm() {
         // A false from getPolarity leaves the check box at its designer value.
         bool polarity = false;
         if(mSi.getPolarity(mRailNum, ref polarity))
            rActiveLow.Checked = polarity;

         // The same variable is reused by each getter; a refused call leaves the control as it
         // was, not at the previous getter's value.
         float value = 0.0f;
         // NumericUpDown.Value rejects values outside Minimum..Maximum, so the converted volts
         // must lie within 0-100.
         if(mSi.getUvThreshold(mRailNum, ref value))
            rUvVolts.Value = Convert.ToDecimal(value);
         if(mSi.getOvThreshold(mRailNum, ref value))
            rOvVolts.Value = Convert.ToDecimal(value);
         if(mSi.getPullup(mRailNum, ref value))
            rPullup.Value = Convert.ToDecimal(value);
         if(mSi.getPulldown(mRailNum, ref value))
            rPulldown.Value = Convert.ToDecimal(value);

         Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType seqType = Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType.NONE;
         int ms = 0;
         float volt = 0.0f;
         bool auto = false;
         bool futureshutdown = false;
         int sqrail = 0;
         Sequencer_Interface_Project.Sequencer_Interface_Project.FaultHandling fh = Sequencer_Interface_Project.Sequencer_Interface_Project.FaultHandling.CONTINUE_NO_FAULT;
         // getSequencingParameters reports 0 volts when the stored parent rail is outside 1-8.
         if(mSi.getSequencingParameters(mRailNum, ref futureshutdown, ref seqType, ref ms, ref volt, ref auto, ref sqrail, ref fh)) {
            rResequenceAfterShutdown.Checked = auto;
            // correctmParams keeps the stored value within 0-4, which matches the combo's five
            // items.
            rFaultHandling.SelectedIndex = (int)fh;
            // Setting one box true fires its handler, which clears the others and enables that
            // box's inputs. A stored type above 3 matches no case and leaves the controls
            // unchanged.
            switch(seqType) {
               case Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType.NONE:
                  seqNone.Checked = true;
                  seqNone.CheckState = CheckState.Checked;
                  seqTime.Checked = false;
                  seqParentReg.Checked = false;
                  seqParentV.Checked = false;
                  break;
               case Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType.TIME:
                  seqNone.Checked = false;
                  seqTime.Checked = true;
                  seqTime.CheckState = CheckState.Checked;
                  seqParentReg.Checked = false;
                  seqParentV.Checked = false;
                  // Delays up to 4000 ms fit the designer maximum.
                  seqTimeMs.Value = Convert.ToDecimal(ms);
                  break;
               case Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType.DC_DC_PARENT_STATE:
                  seqNone.Checked = false;
                  seqTime.Checked = false;
                  seqParentReg.Checked = true;
                  seqParentReg.CheckState = CheckState.Checked;
                  seqParentV.Checked = false;
                  seqParentRegMs.Value = Convert.ToDecimal(ms);
                  // Rails 1-8 map to list indices 0-7.
                  seqParentRegParent.SelectedIndex = sqrail - 1;
                  break;
               case Sequencer_Interface_Project.Sequencer_Interface_Project.SequenceType.DC_DC_PARENT_VOLTAGE:
                  seqNone.Checked = false;
                  seqTime.Checked = false;
                  seqParentReg.Checked = false;
                  seqParentV.Checked = true;
                  seqParentV.CheckState = CheckState.Checked;
                  // Volts must not exceed the box's 5 V maximum; correctmParams caps the stored
                  // parent voltage there.
                  seqParentVvolts.Value = Convert.ToDecimal(volt);
                  seqParentVParent.SelectedIndex = sqrail - 1;
                  break;
            }
         }
      }

      /// <summary>
      /// Runs for the Close button and for the window's own close box alike, passing mRailNum so
      /// Main_Form knows which dialog ended.
      /// </summary>
      private void Rail_Configuration_Form_FormClosing(object sender, FormClosingEventArgs e) {
         mMainForm.myCloseForm(mRailNum);
      }
   }
}
