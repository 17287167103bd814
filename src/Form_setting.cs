/*
 * Sends a label width to a USB printer as a ^PW command, after converting a width typed in
 * millimetres or inches into dots for the chosen resolution. The constructor applies localized
 * captions and wires the unit handlers before setting defaults, so setting the defaults already
 * runs those handlers. The key filter limits what reaches the width box, and the unit handlers
 * rewrite the box when the unit flips.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Resources;

namespace Text2Label
{
    public partial class Form_setting : Form
    {
        /// <summary>
        /// Printer identifier from the constructor, used to open the USB device on each confirm.
        /// </summary>
        private string usbprint = "";
        private ResourceManager RM;
        /// <summary>
        /// Unit of the number in the width box; after a switch it holds localized resource text,
        /// which the unit handlers compare to decide whether to convert.
        /// </summary>
        private string CurUnit = "mm";

        public Form_setting(string printer)
        {
            this.InitializeComponent();
            // Turns off the Windows Forms check that throws when controls are used from a thread
            // other than their creator.
            Form_setting.CheckForIllegalCrossThreadCalls = false;
            this.RM = new ResourceManager(typeof(Form_setting));
            this.SettingformLangugeDisplay(this.RM);
            this.radioButton_mm.CheckedChanged += new EventHandler(this.radioButton_mm_CheckedChanged);
            this.radioButton_inch.CheckedChanged += new EventHandler(this.radioButton_inch_CheckedChanged);
            this.usbprint = printer;
            this.InitSettingPara();
        }

        private void InitSettingPara()
        {
            // Defaults are millimetres, 203 dpi and 40.0; 1.57 is 40 mm divided by 25.4.
            this.radioButton_mm.Checked = true;
            this.radioButton_203.Checked = true;
            this.CurUnit = "mm";
            if (this.radioButton_mm.Checked)
            {
                this.textBox_width.Text = "40.0";
            }
            else
            {
                this.textBox_width.Text = "1.57";
            }

        }
        private void InputRegx(Object sender, KeyPressEventArgs e)
        {
            string c = e.KeyChar.ToString().ToUpper();
            e.KeyChar = System.Convert.ToChar(c);
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || e.KeyChar == '.')
            {
                // 输入的是数字

                if (((TextBox)sender).TextLength >= 6)
                {
                    // Once the box holds 6 characters, a key passes only if it is backspace (code
                    // 8) or replaces selected text; Handled set to true drops the key.
                    if (e.KeyChar == 8 || ((TextBox)sender).SelectionLength > 0)
                    {
                        //输入退格键
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                // 输入的不是数字
                e.Handled = true;
            }
        }



        /// <summary>
        /// Example: 40 mm at 203 dpi gives 8 × 40 = 320, so the printer receives ^PW320 and CR LF;
        /// 1.57 inch is 39.878 mm, 8 × 39.878 = 319.02, truncated by the uint cast to 319.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            UInt32 WriteBytesCount;
            uint resolution = 8; //203 dpi
            double labelwidth;
            uint widthparameter;
            string cmd = "^PW";

            if(this.textBox_width.Text == "")
            {
                MessageBox.Show(this.RM.GetString("RS_Remind_1"));
                return;
            }
            // The invariant culture makes '.' the decimal separator on any system locale.
            labelwidth = System.Convert.ToDouble(this.textBox_width.Text, CultureInfo.InvariantCulture);
            if (this.radioButton_inch.Checked)
            {
                labelwidth = labelwidth * 25.4;
            }
            // The range is checked in millimetres after conversion, so 4.25 inch (107.95 mm)
            // passes; only the message depends on the unit.
            if (labelwidth > 108.0 || labelwidth < 5.0)
            {
                if (this.radioButton_inch.Checked)
                {
                    MessageBox.Show(this.RM.GetString("RS_Remind_2"));
                }
                else
                {
                    MessageBox.Show(this.RM.GetString("RS_Remind_3"));
                }
                return;
            }
            // Dots per millimetre: 8 for 203 dpi, 12 for 300 dpi, 24 for any other choice, which
            // is the 600 dpi button.
            if (this.radioButton_203.Checked)
            {
                resolution = 8;
            }
            else if (this.radioButton_300.Checked)
            {
                resolution = 12;
            }
            else
            {
                resolution = 24;
            }
            widthparameter = (uint)(resolution * labelwidth);
            cmd += widthparameter.ToString();
            cmd += "\r\n";
            byte[] writebytes = Encoding.UTF8.GetBytes(cmd);
            DorleLorIO.Open_DorleLorUsbDevice(this.usbprint);
            DorleLorIO.Write_UsbPrtDevice(writebytes, (uint)writebytes.Length, out WriteBytesCount, 500u);
        }

        private void SettingformLangugeDisplay(ResourceManager Resm)
        {
            this.Text = Resm.GetString("Form_Text");
            this.groupBox2.Text = Resm.GetString("GB_Dpi");
            this.groupBox_unit.Text = Resm.GetString("GB_Unit");
            this.groupBox1.Text = Resm.GetString("GB_Size");
            this.button1.Text = Resm.GetString("BT_Confirm");
            this.button2.Text = Resm.GetString("BT_Close");
            this.label_width.Text = Resm.GetString("LB_Width");
            this.radioButton_inch.Text = Resm.GetString("RS_Inch");
        }


        private void textBox_width_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.InputRegx(sender, e);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Both unit handlers run on each switch, one for the button being cleared and one for the
        /// button being set; the CurUnit guard lets only the new unit's handler convert. Inch to mm
        /// keeps one decimal: 1.57 becomes 39.9.
        /// </summary>
        private void radioButton_mm_CheckedChanged(object sender, EventArgs e)
        {
            double times;
            if (this.CurUnit == this.RM.GetString("RS_Inch"))
            {
                this.CurUnit = this.label_unit.Text = this.RM.GetString("RS_Mm");
                times = System.Convert.ToDouble(this.textBox_width.Text, CultureInfo.InvariantCulture) * 25.4;
                this.textBox_width.Text = times.ToString("F1", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Mm to inch keeps two decimals, so a round trip can drift: 40.0 becomes 1.57, which comes
        /// back as 39.9.
        /// </summary>
        private void radioButton_inch_CheckedChanged(object sender, EventArgs e)
        {
            double times;
            if (this.CurUnit == this.RM.GetString("RS_Mm"))
            {
                this.CurUnit = this.label_unit.Text = this.RM.GetString("RS_Inch");
                times = System.Convert.ToDouble(this.textBox_width.Text, CultureInfo.InvariantCulture) / 25.4;
                this.textBox_width.Text = times.ToString("F2", CultureInfo.InvariantCulture);
            }
        }
    }
}
