/*
 * Presents a small dialog for two device settings held by a Sequencer_Interface_Project object
 * that the main form shares with it. The constructor builds the controls and keeps the main form
 * and that shared object, and the Load handler then copies the object's current values into the
 * controls. Edits stay only in the controls until the store button pushes them back through the
 * object's setters, so closing without storing drops them. Closing by any route reports back to
 * the main form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Sequencer_Interface_Project;

namespace UCD9080_EVM_GUI {

   /// <summary>
   /// Dialog for the voltage reference and the EN8/GPO1 pin; reads them from mSi on load and writes
   /// them back only when "Store to Buffer" is pressed.
   /// </summary>
   public class System_Configuration_Form : System.Windows.Forms.Form {

      /* UI Components */

      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Label label33;
      private System.Windows.Forms.RadioButton refInternal;
      private System.Windows.Forms.RadioButton refVcc;
      /// <summary>
      /// Spans 0 to 5.5 V in steps of 0.01 and starts at 3.3 V, as set in InitializeComponent.
      /// </summary>
      private System.Windows.Forms.NumericUpDown refVccVolts;
      private System.Windows.Forms.Label label28;
      private System.Windows.Forms.Panel panel2;
      private System.Windows.Forms.Label label34;
      private System.Windows.Forms.RadioButton muxEN8;
      private System.Windows.Forms.RadioButton muxGPO1;
      private System.Windows.Forms.Button myCloseButton;
      private System.Windows.Forms.Button applyButton;


      /// <summary>
      /// Receives the close notice under number 0.
      /// </summary>
      private Main_Form mMainForm;
      private Sequencer_Interface_Project.Sequencer_Interface_Project mSi;


      protected override void Dispose(bool disposing) {
         if(disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }


      private void InitializeComponent() {
         this.panel1 = new System.Windows.Forms.Panel();
         this.label33 = new System.Windows.Forms.Label();
         this.refInternal = new System.Windows.Forms.RadioButton();
         this.refVcc = new System.Windows.Forms.RadioButton();
         this.refVccVolts = new System.Windows.Forms.NumericUpDown();
         this.label28 = new System.Windows.Forms.Label();
         this.panel2 = new System.Windows.Forms.Panel();
         this.label34 = new System.Windows.Forms.Label();
         this.muxEN8 = new System.Windows.Forms.RadioButton();
         this.muxGPO1 = new System.Windows.Forms.RadioButton();
         this.myCloseButton = new System.Windows.Forms.Button();
         this.applyButton = new System.Windows.Forms.Button();
         this.panel1.SuspendLayout();
         this.panel2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.refVccVolts)).BeginInit();
         this.SuspendLayout();
         // 
         // panel1
         // 
         this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panel1.Controls.Add(this.label33);
         this.panel1.Controls.Add(this.refInternal);
         this.panel1.Controls.Add(this.refVcc);
         this.panel1.Controls.Add(this.refVccVolts);
         this.panel1.Controls.Add(this.label28);
         this.panel1.Location = new System.Drawing.Point(12, 12);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(200, 92);
         this.panel1.TabIndex = 1;
         // 
         // label33
         // 
         this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label33.Location = new System.Drawing.Point(10, 10);
         this.label33.Name = "label33";
         this.label33.Size = new System.Drawing.Size(178, 16);
         this.label33.TabIndex = 2;
         this.label33.Text = "Voltage Reference";
         this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // refInternal
         // 
         this.refInternal.AutoSize = true;
         this.refInternal.Location = new System.Drawing.Point(13, 36);
         this.refInternal.Name = "refInternal";
         this.refInternal.Size = new System.Drawing.Size(94, 17);
         this.refInternal.TabIndex = 3;
         this.refInternal.Text = "Internal 2.5 V";
         this.refInternal.UseVisualStyleBackColor = true;
         // 
         // refVcc
         // 
         this.refVcc.AutoSize = true;
         this.refVcc.Checked = true;
         this.refVcc.Location = new System.Drawing.Point(13, 62);
         this.refVcc.Name = "refVcc";
         this.refVcc.Size = new System.Drawing.Size(46, 17);
         this.refVcc.TabIndex = 4;
         this.refVcc.TabStop = true;
         this.refVcc.Text = "VCC";
         this.refVcc.UseVisualStyleBackColor = true;
         this.refVcc.CheckedChanged += new System.EventHandler(this.refVcc_CheckedChanged);
         // 
         // refVccVolts
         // 
         this.refVccVolts.DecimalPlaces = 2;
         this.refVccVolts.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
         this.refVccVolts.Location = new System.Drawing.Point(99, 61);
         this.refVccVolts.Maximum = new decimal(new int[] {
            55,
            0,
            0,
            65536});
         this.refVccVolts.Name = "refVccVolts";
         this.refVccVolts.Size = new System.Drawing.Size(58, 20);
         this.refVccVolts.TabIndex = 5;
         this.refVccVolts.Value = new decimal(new int[] {
            33,
            0,
            0,
            65536});
         // 
         // label28
         // 
         this.label28.AutoSize = true;
         this.label28.Location = new System.Drawing.Point(160, 65);
         this.label28.Name = "label28";
         this.label28.Size = new System.Drawing.Size(14, 13);
         this.label28.TabIndex = 6;
         this.label28.Text = "V";
         // 
         // panel2
         // 
         this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.panel2.Controls.Add(this.label34);
         this.panel2.Controls.Add(this.muxEN8);
         this.panel2.Controls.Add(this.muxGPO1);
         this.panel2.Location = new System.Drawing.Point(12, 110);
         this.panel2.Name = "panel2";
         this.panel2.Size = new System.Drawing.Size(200, 66);
         this.panel2.TabIndex = 7;
         // 
         // label34
         // 
         this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label34.Location = new System.Drawing.Point(10, 10);
         this.label34.Name = "label34";
         this.label34.Size = new System.Drawing.Size(178, 16);
         this.label34.TabIndex = 8;
         this.label34.Text = "EN8/GPO1 Pin";
         this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // muxEN8
         // 
         this.muxEN8.AutoSize = true;
         this.muxEN8.Checked = true;
         this.muxEN8.Location = new System.Drawing.Point(13, 36);
         this.muxEN8.Name = "muxEN8";
         this.muxEN8.Size = new System.Drawing.Size(46, 17);
         this.muxEN8.TabIndex = 9;
         this.muxEN8.TabStop = true;
         this.muxEN8.Text = "EN8";
         this.muxEN8.UseVisualStyleBackColor = true;
         // 
         // muxGPO1
         // 
         this.muxGPO1.AutoSize = true;
         this.muxGPO1.Location = new System.Drawing.Point(99, 36);
         this.muxGPO1.Name = "muxGPO1";
         this.muxGPO1.Size = new System.Drawing.Size(54, 17);
         this.muxGPO1.TabIndex = 10;
         this.muxGPO1.Text = "GPO1";
         this.muxGPO1.UseVisualStyleBackColor = true;
         // 
         // myCloseButton
         // 
         this.myCloseButton.Location = new System.Drawing.Point(218, 108);
         this.myCloseButton.Name = "myCloseButton";
         this.myCloseButton.Size = new System.Drawing.Size(64, 23);
         this.myCloseButton.TabIndex = 11;
         this.myCloseButton.Text = "Close";
         this.myCloseButton.UseVisualStyleBackColor = true;
         this.myCloseButton.Click += new System.EventHandler(this.myCloseButton_Click);
         // 
         // applyButton
         // 
         this.applyButton.Location = new System.Drawing.Point(218, 137);
         this.applyButton.Name = "applyButton";
         this.applyButton.Size = new System.Drawing.Size(64, 39);
         this.applyButton.TabIndex = 12;
         this.applyButton.Text = "Store to Buffer";
         this.applyButton.UseVisualStyleBackColor = true;
         this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
         // 
         // System_Configuration_Form
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(290, 186);
         this.Controls.Add(this.myCloseButton);
         this.Controls.Add(this.applyButton);
         this.Controls.Add(this.panel2);
         this.Controls.Add(this.panel1);
         this.Name = "System_Configuration_Form";
         this.Text = "System Configuration";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.System_Configuration_Form_FormClosing);
         this.Load += new System.EventHandler(this.System_Configuration_Form_Load);
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.panel2.ResumeLayout(false);
         this.panel2.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.refVccVolts)).EndInit();
         this.ResumeLayout(false);

      }
      private System.ComponentModel.IContainer components = null;


      /// <summary>
      /// Only the object that si points to at construction is kept, so a later reassignment of the
      /// caller's variable does not reach this form.
      /// </summary>
      public System_Configuration_Form(Main_Form main, ref Sequencer_Interface_Project.Sequencer_Interface_Project si) {
         InitializeComponent();

         mMainForm = main;
         mSi = si;
      }


      private void System_Configuration_Form_Load(object sender, System.EventArgs e) {
         updateForm();
      }

      /// <summary>
      /// The VCC value is stored whichever reference is chosen, and used while VCC is.
      /// </summary>
      private void applyButton_Click(object sender, EventArgs e) {
         if(refVcc.Checked)
            mSi.setReference(UCD9080_Transport_Project.UCD9080_Transport_Project.RefVoltage.refVcc, (float)refVccVolts.Value);
         else
            mSi.setReference(UCD9080_Transport_Project.UCD9080_Transport_Project.RefVoltage.refVoltage25, (float)refVccVolts.Value);
         // Any state other than GPO1 checked is stored as EN8.
         if(muxGPO1.Checked)
            mSi.setMultiplexSelect(UCD9080_Transport_Project.UCD9080_Transport_Project.MultiplexSelect.msGPO1);
         else
            mSi.setMultiplexSelect(UCD9080_Transport_Project.UCD9080_Transport_Project.MultiplexSelect.msEN8);
      }

      private void myCloseButton_Click(object sender, EventArgs e) {
         this.Close();
      }

      /// <summary>
      /// The VCC value can be edited only while VCC is the reference.
      /// </summary>
      private void refVcc_CheckedChanged(object sender, System.EventArgs e) {
         refVccVolts.Enabled = refVcc.Checked;
      }

      private void updateForm() {
         // Setting refVcc.Checked raises refVcc_CheckedChanged when the value changes, which
         // enables or disables refVccVolts to match.
         refVcc.Checked = (mSi.getReference() == UCD9080_Transport_Project.UCD9080_Transport_Project.RefVoltage.refVcc);
         refInternal.Checked = !refVcc.Checked;
         // A stored value above 5.5 or below 0 makes this assignment throw, since NumericUpDown
         // rejects values outside its range.
         refVccVolts.Value = Convert.ToDecimal(mSi.getVccVolts());
         muxGPO1.Checked = (mSi.getMultiplexSelect() == UCD9080_Transport_Project.UCD9080_Transport_Project.MultiplexSelect.msGPO1);
         muxEN8.Checked = !muxGPO1.Checked;
      }

      private void System_Configuration_Form_FormClosing(object sender, FormClosingEventArgs e) {
         // Runs for the Close button and for any other close, such as the title-bar button.
         mMainForm.myCloseForm(0);
      }
   }
}
