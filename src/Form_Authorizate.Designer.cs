namespace Text2Label
{
    partial class Form_Authorizate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_DeviceCode = new System.Windows.Forms.Label();
            this.textBox_DeviceCode = new System.Windows.Forms.TextBox();
            this.label_LicenseCode = new System.Windows.Forms.Label();
            this.textBox_LicenseCode = new System.Windows.Forms.TextBox();
            this.button_Authorizate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_DeviceCode
            // 
            this.label_DeviceCode.AutoSize = true;
            this.label_DeviceCode.Location = new System.Drawing.Point(20, 23);
            this.label_DeviceCode.Name = "label_DeviceCode";
            this.label_DeviceCode.Size = new System.Drawing.Size(65, 12);
            this.label_DeviceCode.TabIndex = 0;
            this.label_DeviceCode.Text = "设备码：";
            // 
            // textBox_DeviceCode
            // 
            this.textBox_DeviceCode.Location = new System.Drawing.Point(90, 20);
            this.textBox_DeviceCode.Name = "textBox_DeviceCode";
            this.textBox_DeviceCode.ReadOnly = true;
            this.textBox_DeviceCode.Size = new System.Drawing.Size(310, 21);
            this.textBox_DeviceCode.TabIndex = 1;
            // 
            // label_LicenseCode
            // 
            this.label_LicenseCode.AutoSize = true;
            this.label_LicenseCode.Location = new System.Drawing.Point(20, 63);
            this.label_LicenseCode.Name = "label_LicenseCode";
            this.label_LicenseCode.Size = new System.Drawing.Size(65, 12);
            this.label_LicenseCode.TabIndex = 2;
            this.label_LicenseCode.Text = "授权码：";
            // 
            // textBox_LicenseCode
            // 
            this.textBox_LicenseCode.Location = new System.Drawing.Point(90, 60);
            this.textBox_LicenseCode.Name = "textBox_LicenseCode";
            this.textBox_LicenseCode.Size = new System.Drawing.Size(310, 21);
            this.textBox_LicenseCode.TabIndex = 3;
            // 
            // button_Authorizate
            // 
            this.button_Authorizate.Location = new System.Drawing.Point(310, 100);
            this.button_Authorizate.Name = "button_Authorizate";
            this.button_Authorizate.Size = new System.Drawing.Size(90, 28);
            this.button_Authorizate.TabIndex = 4;
            this.button_Authorizate.Text = "授权";
            this.button_Authorizate.UseVisualStyleBackColor = true;
            this.button_Authorizate.Click += new System.EventHandler(this.button_Authorizate_Click);
            // 
            // Form_Authorizate
            // 
            this.AcceptButton = this.button_Authorizate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 145);
            this.Controls.Add(this.button_Authorizate);
            this.Controls.Add(this.textBox_LicenseCode);
            this.Controls.Add(this.label_LicenseCode);
            this.Controls.Add(this.textBox_DeviceCode);
            this.Controls.Add(this.label_DeviceCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Authorizate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件授权";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_DeviceCode;
        private System.Windows.Forms.TextBox textBox_DeviceCode;
        private System.Windows.Forms.Label label_LicenseCode;
        private System.Windows.Forms.TextBox textBox_LicenseCode;
        private System.Windows.Forms.Button button_Authorizate;
    }
}
