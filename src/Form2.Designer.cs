namespace Anywhere_Zenritro_for_Outlook
{
    partial class Form2
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.Label labelMeetingURI;
        private System.Windows.Forms.TextBox textBoxMeetingURI;
        private System.Windows.Forms.Label labelPIN;
        private System.Windows.Forms.TextBox textBoxPIN;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelError = new System.Windows.Forms.Label();
            this.labelMeetingURI = new System.Windows.Forms.Label();
            this.textBoxMeetingURI = new System.Windows.Forms.TextBox();
            this.labelPIN = new System.Windows.Forms.Label();
            this.textBoxPIN = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelError
            // 
            this.labelError.Location = new System.Drawing.Point(20, 20);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(460, 23);
            this.labelError.TabIndex = 0;
            this.labelError.Text = "Meeting URI or host pin is incorrect";
            this.labelError.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // labelMeetingURI
            // 
            this.labelMeetingURI.AutoSize = true;
            this.labelMeetingURI.Location = new System.Drawing.Point(20, 63);
            this.labelMeetingURI.Name = "labelMeetingURI";
            this.labelMeetingURI.TabIndex = 1;
            this.labelMeetingURI.Text = "Meeting URI:";
            // 
            // textBoxMeetingURI
            // 
            this.textBoxMeetingURI.Location = new System.Drawing.Point(170, 60);
            this.textBoxMeetingURI.Name = "textBoxMeetingURI";
            this.textBoxMeetingURI.Size = new System.Drawing.Size(300, 20);
            this.textBoxMeetingURI.TabIndex = 2;
            // 
            // labelPIN
            // 
            this.labelPIN.AutoSize = true;
            this.labelPIN.Location = new System.Drawing.Point(20, 98);
            this.labelPIN.Name = "labelPIN";
            this.labelPIN.TabIndex = 3;
            this.labelPIN.Text = "Host PIN:";
            // 
            // textBoxPIN
            // 
            this.textBoxPIN.Location = new System.Drawing.Point(170, 95);
            this.textBoxPIN.Name = "textBoxPIN";
            this.textBoxPIN.Size = new System.Drawing.Size(300, 20);
            this.textBoxPIN.TabIndex = 4;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(250, 140);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 30);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(370, 140);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 30);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 190);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxPIN);
            this.Controls.Add(this.labelPIN);
            this.Controls.Add(this.textBoxMeetingURI);
            this.Controls.Add(this.labelMeetingURI);
            this.Controls.Add(this.labelError);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anywhere Zenritro for Outlook";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
