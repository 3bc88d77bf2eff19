/*
 * Lets the user view and edit the device's user-data bytes as ASCII text through the shared
 * sequencer interface. On load, the bytes from getUserData are cut at the first zero byte and
 * decoded. Pressing the store button encodes the text and hands it to setUserData, and a false
 * result is reported in an error box. However the window is closed, the main form is told with the
 * number 13.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Sequencer_Interface_Project;

namespace UCD9080_EVM_GUI {

   /// <summary>
   /// Dialog for the 128 user-data bytes, shown as text up to the first zero byte; reads them from
   /// mSi on load and writes them back only when "Store to Buffer" is pressed.
   /// </summary>
   public class User_Data_Form : System.Windows.Forms.Form {

      /* UI Components */

      private System.Windows.Forms.Label label33;
      private System.Windows.Forms.TextBox userText;
      private System.Windows.Forms.Button myCloseButton;
      private System.Windows.Forms.Button applyButton;


      /// <summary>
      /// Receives the close notice under number 13.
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
         this.label33 = new System.Windows.Forms.Label();
         this.userText = new System.Windows.Forms.TextBox();
         this.myCloseButton = new System.Windows.Forms.Button();
         this.applyButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // label33
         // 
         this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label33.Location = new System.Drawing.Point(10, 10);
         this.label33.Name = "label33";
         this.label33.Size = new System.Drawing.Size(280, 16);
         this.label33.TabIndex = 1;
         this.label33.Text = "User Data (up to 128 characters)";
         this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // userText
         // 
         this.userText.Location = new System.Drawing.Point(13, 32);
         this.userText.MaxLength = 128;
         this.userText.Multiline = true;
         this.userText.Name = "userText";
         this.userText.Size = new System.Drawing.Size(280, 80);
         this.userText.TabIndex = 2;
         // 
         // myCloseButton
         // 
         this.myCloseButton.Location = new System.Drawing.Point(299, 32);
         this.myCloseButton.Name = "myCloseButton";
         this.myCloseButton.Size = new System.Drawing.Size(64, 23);
         this.myCloseButton.TabIndex = 3;
         this.myCloseButton.Text = "Close";
         this.myCloseButton.UseVisualStyleBackColor = true;
         this.myCloseButton.Click += new System.EventHandler(this.myCloseButton_Click);
         // 
         // applyButton
         // 
         this.applyButton.Location = new System.Drawing.Point(299, 73);
         this.applyButton.Name = "applyButton";
         this.applyButton.Size = new System.Drawing.Size(64, 39);
         this.applyButton.TabIndex = 4;
         this.applyButton.Text = "Store to Buffer";
         this.applyButton.UseVisualStyleBackColor = true;
         this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
         // 
         // User_Data_Form
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(372, 124);
         this.Controls.Add(this.label33);
         this.Controls.Add(this.userText);
         this.Controls.Add(this.myCloseButton);
         this.Controls.Add(this.applyButton);
         this.Name = "User_Data_Form";
         this.Text = "User Data";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.User_Data_Form_FormClosing);
         this.Load += new System.EventHandler(this.User_Data_Form_Load);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      private System.ComponentModel.IContainer components = null;


      /// <summary>
      /// mSi keeps the object that si refers to at this moment; the ref itself is not kept.
      /// </summary>
      public User_Data_Form(Main_Form main, ref Sequencer_Interface_Project.Sequencer_Interface_Project si) {
         InitializeComponent();

         mMainForm = main;
         mSi = si;
      }


      private void User_Data_Form_Load(object sender, System.EventArgs e) {
         byte[] data = mSi.getUserData();
         // IndexOf gives -1 when there is no zero byte, so the whole array is shown; for 45 56 4D
         // 00 58 the length is 3 and only the first three bytes are decoded.
         int length = Array.IndexOf(data, (byte)0);
         if(length < 0)
            length = data.Length;
         userText.Text = Encoding.ASCII.GetString(data, 0, length);
      }

      /// <summary>
      /// The text is stored one byte a character, and the bytes after it are zeroed.
      /// </summary>
      private void applyButton_Click(object sender, EventArgs e) {
         // MaxLength 128 only limits typing, so text set in code may be longer; ASCII encoding
         // turns any character above 0x7F into '?'.
         if(!mSi.setUserData(Encoding.ASCII.GetBytes(userText.Text))) {
            System.Windows.Forms.MessageBox.Show("Error setting user data", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return;
         }
      }

      private void myCloseButton_Click(object sender, EventArgs e) {
         this.Close();
      }

      private void User_Data_Form_FormClosing(object sender, FormClosingEventArgs e) {
         mMainForm.myCloseForm(13);
      }
   }
}
