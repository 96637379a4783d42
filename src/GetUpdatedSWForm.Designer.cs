namespace Anywhere_Zenritro_for_Outlook
{
    partial class GetUpdatedSWForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button UpdateSWNowbutton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label UpdatedVersionlabel;
        private System.Windows.Forms.Label CurentVersionlabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label VersionAvailablelabel;
        private System.Windows.Forms.Label label6;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetUpdatedSWForm));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.UpdateSWNowbutton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.UpdatedVersionlabel = new System.Windows.Forms.Label();
            this.CurentVersionlabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.VersionAvailablelabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.Chocolate;
            this.progressBar1.Location = new System.Drawing.Point(315, 312);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(312, 37);
            this.progressBar1.TabIndex = 18;
            this.progressBar1.Visible = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(490, 388);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(138, 42);
            this.buttonCancel.TabIndex = 17;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // UpdateSWNowbutton
            // 
            this.UpdateSWNowbutton.Location = new System.Drawing.Point(315, 388);
            this.UpdateSWNowbutton.Margin = new System.Windows.Forms.Padding(6);
            this.UpdateSWNowbutton.Name = "UpdateSWNowbutton";
            this.UpdateSWNowbutton.Size = new System.Drawing.Size(138, 42);
            this.UpdateSWNowbutton.TabIndex = 16;
            this.UpdateSWNowbutton.Text = "Update Now";
            this.UpdateSWNowbutton.UseVisualStyleBackColor = true;
            this.UpdateSWNowbutton.Visible = false;
            this.UpdateSWNowbutton.Click += new System.EventHandler(this.buttonUpdateSWNow_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(424, 253);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 32);
            this.label4.TabIndex = 22;
            this.label4.Text = "xx.xx.xx";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(424, 194);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 32);
            this.label3.TabIndex = 21;
            this.label3.Text = "xx.xx.xx";
            // 
            // UpdatedVersionlabel
            // 
            this.UpdatedVersionlabel.AutoSize = true;
            this.UpdatedVersionlabel.BackColor = System.Drawing.Color.Transparent;
            this.UpdatedVersionlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdatedVersionlabel.Location = new System.Drawing.Point(180, 253);
            this.UpdatedVersionlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.UpdatedVersionlabel.Name = "UpdatedVersionlabel";
            this.UpdatedVersionlabel.Size = new System.Drawing.Size(30, 32);
            this.UpdatedVersionlabel.TabIndex = 20;
            this.UpdatedVersionlabel.Text = ". ";
            // 
            // CurentVersionlabel
            // 
            this.CurentVersionlabel.AutoSize = true;
            this.CurentVersionlabel.BackColor = System.Drawing.Color.Transparent;
            this.CurentVersionlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurentVersionlabel.Location = new System.Drawing.Point(180, 194);
            this.CurentVersionlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CurentVersionlabel.Name = "CurentVersionlabel";
            this.CurentVersionlabel.Size = new System.Drawing.Size(23, 32);
            this.CurentVersionlabel.TabIndex = 19;
            this.CurentVersionlabel.Text = ".";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.RentatoAnywhereLogo;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(22, 22);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(394, 66);
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // VersionAvailablelabel
            // 
            this.VersionAvailablelabel.BackColor = System.Drawing.Color.Transparent;
            this.VersionAvailablelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VersionAvailablelabel.Location = new System.Drawing.Point(22, 108);
            this.VersionAvailablelabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.VersionAvailablelabel.Name = "VersionAvailablelabel";
            this.VersionAvailablelabel.Size = new System.Drawing.Size(671, 52);
            this.VersionAvailablelabel.TabIndex = 24;
            this.VersionAvailablelabel.Text = ". . . ";
            this.VersionAvailablelabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(315, 353);
            this.label6.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(140, 25);
            this.label6.TabIndex = 25;
            this.label6.Text = "Downloading...";
            this.label6.Visible = false;
            // 
            // GetUpdatedSWForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Anywhere_Zenritro_for_Outlook.Properties.Resources.RentatoAnywhereBackgroundImage;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(708, 484);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.VersionAvailablelabel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.UpdatedVersionlabel);
            this.Controls.Add(this.CurentVersionlabel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.UpdateSWNowbutton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "GetUpdatedSWForm";
            this.Text = "Anywhere Zenritro for Outlook";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
