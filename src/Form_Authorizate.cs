/*
 * Shows a dialog holding the device code. When the typed license code equals
 * Authorization.GetLocolKey(FormMain.RealySoftVer), it saves that code as ASCII into the given
 * license file, marks the file read-only and closes with LicenseSta set true.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Text2Label
{
    public partial class Form_Authorizate : Form
    {
        /// <summary>
        /// Remains false after a wrong code or a plain close of the dialog.
        /// </summary>
        public bool LicenseSta = false;
        private string licenseFileName;

        public Form_Authorizate(string deviceCode, string licenseFileName)
        {
            this.InitializeComponent();
            this.textBox_DeviceCode.Text = deviceCode;
            this.licenseFileName = licenseFileName;
        }

        private void button_Authorizate_Click(object sender, EventArgs e)
        {
            if (this.textBox_LicenseCode.Text != Authorization.GetLocolKey(FormMain.RealySoftVer))
            {
                MessageBox.Show("授权码错误，请重新输入", "提示");
                return;
            }
            //授权码写入授权文件并设为只读
            File.WriteAllBytes(this.licenseFileName, Encoding.ASCII.GetBytes(this.textBox_LicenseCode.Text));
            File.SetAttributes(this.licenseFileName, FileAttributes.ReadOnly);
            this.LicenseSta = true;
            this.Close();
        }
    }
}
