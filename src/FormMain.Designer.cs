namespace Text2Label
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelcomm = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_number = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_width = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_height = new System.Windows.Forms.ToolStripStatusLabel();
            this.button_printText = new System.Windows.Forms.Button();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.skinComboBox1 = new CCWin.SkinControl.SkinComboBox();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.skinComboBox2 = new CCWin.SkinControl.SkinComboBox();
            this.button_scan = new System.Windows.Forms.Button();
            this.skinTextBox_File = new CCWin.SkinControl.SkinTextBox();
            this.button_SendFile = new System.Windows.Forms.Button();
            this.panel_encode = new System.Windows.Forms.Panel();
            this.panel_printbtn = new System.Windows.Forms.Panel();
            this.button_SETTING = new System.Windows.Forms.Button();
            this.skinTextBox_text = new CCWin.SkinControl.SkinTextBox();
            this.skinComboBox3 = new CCWin.SkinControl.SkinComboBox();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_encode.SuspendLayout();
            this.panel_printbtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_4,
            this.toolStripStatusLabelcomm,
            this.toolStripStatusLabel_1,
            this.toolStripStatusLabel_number,
            this.toolStripStatusLabel_2,
            this.toolStripStatusLabel_width,
            this.toolStripStatusLabel_3,
            this.toolStripStatusLabel_height});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripStatusLabel_4
            // 
            this.toolStripStatusLabel_4.Name = "toolStripStatusLabel_4";
            resources.ApplyResources(this.toolStripStatusLabel_4, "toolStripStatusLabel_4");
            // 
            // toolStripStatusLabelcomm
            // 
            this.toolStripStatusLabelcomm.Name = "toolStripStatusLabelcomm";
            resources.ApplyResources(this.toolStripStatusLabelcomm, "toolStripStatusLabelcomm");
            // 
            // toolStripStatusLabel_1
            // 
            this.toolStripStatusLabel_1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel_1.Name = "toolStripStatusLabel_1";
            resources.ApplyResources(this.toolStripStatusLabel_1, "toolStripStatusLabel_1");
            // 
            // toolStripStatusLabel_number
            // 
            this.toolStripStatusLabel_number.Name = "toolStripStatusLabel_number";
            resources.ApplyResources(this.toolStripStatusLabel_number, "toolStripStatusLabel_number");
            // 
            // toolStripStatusLabel_2
            // 
            this.toolStripStatusLabel_2.Name = "toolStripStatusLabel_2";
            resources.ApplyResources(this.toolStripStatusLabel_2, "toolStripStatusLabel_2");
            // 
            // toolStripStatusLabel_width
            // 
            this.toolStripStatusLabel_width.Name = "toolStripStatusLabel_width";
            resources.ApplyResources(this.toolStripStatusLabel_width, "toolStripStatusLabel_width");
            // 
            // toolStripStatusLabel_3
            // 
            this.toolStripStatusLabel_3.Name = "toolStripStatusLabel_3";
            resources.ApplyResources(this.toolStripStatusLabel_3, "toolStripStatusLabel_3");
            // 
            // toolStripStatusLabel_height
            // 
            this.toolStripStatusLabel_height.Name = "toolStripStatusLabel_height";
            resources.ApplyResources(this.toolStripStatusLabel_height, "toolStripStatusLabel_height");
            // 
            // button_printText
            // 
            this.button_printText.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.button_printText, "button_printText");
            this.button_printText.Name = "button_printText";
            this.button_printText.UseVisualStyleBackColor = false;
            this.button_printText.Click += new System.EventHandler(this.button_printText_Click);
            // 
            // skinLabel1
            // 
            resources.ApplyResources(this.skinLabel1, "skinLabel1");
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Name = "skinLabel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.skinComboBox1);
            this.panel2.Controls.Add(this.skinLabel1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // skinComboBox1
            // 
            this.skinComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.skinComboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.skinComboBox1, "skinComboBox1");
            this.skinComboBox1.Name = "skinComboBox1";
            this.skinComboBox1.WaterText = "";
            // 
            // skinLabel3
            // 
            resources.ApplyResources(this.skinLabel3, "skinLabel3");
            this.skinLabel3.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel3.BorderColor = System.Drawing.Color.White;
            this.skinLabel3.Name = "skinLabel3";
            // 
            // skinComboBox2
            // 
            this.skinComboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.skinComboBox2.FormattingEnabled = true;
            this.skinComboBox2.Items.AddRange(new object[] {
            resources.GetString("skinComboBox2.Items"),
            resources.GetString("skinComboBox2.Items1"),
            resources.GetString("skinComboBox2.Items2"),
            resources.GetString("skinComboBox2.Items3"),
            resources.GetString("skinComboBox2.Items4")});
            resources.ApplyResources(this.skinComboBox2, "skinComboBox2");
            this.skinComboBox2.Name = "skinComboBox2";
            this.skinComboBox2.WaterText = "";
            // 
            // button_scan
            // 
            this.button_scan.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.button_scan, "button_scan");
            this.button_scan.Name = "button_scan";
            this.button_scan.UseVisualStyleBackColor = false;
            this.button_scan.Click += new System.EventHandler(this.button_scan_Click);
            // 
            // skinTextBox_File
            // 
            this.skinTextBox_File.BackColor = System.Drawing.Color.Transparent;
            this.skinTextBox_File.DownBack = null;
            resources.ApplyResources(this.skinTextBox_File, "skinTextBox_File");
            this.skinTextBox_File.Icon = null;
            this.skinTextBox_File.IconIsButton = false;
            this.skinTextBox_File.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox_File.IsPasswordChat = '\0';
            this.skinTextBox_File.IsSystemPasswordChar = false;
            this.skinTextBox_File.Lines = new string[0];
            this.skinTextBox_File.MaxLength = 32767;
            this.skinTextBox_File.MouseBack = null;
            this.skinTextBox_File.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox_File.Multiline = false;
            this.skinTextBox_File.Name = "skinTextBox_File";
            this.skinTextBox_File.NormlBack = null;
            this.skinTextBox_File.ReadOnly = false;
            this.skinTextBox_File.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // 
            // skinTextBox_File.SkinTxt
            // 
            this.skinTextBox_File.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTextBox_File.SkinTxt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("resource.Dock")));
            this.skinTextBox_File.SkinTxt.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.skinTextBox_File.SkinTxt.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location")));
            this.skinTextBox_File.SkinTxt.Name = "BaseText";
            this.skinTextBox_File.SkinTxt.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("resource.ScrollBars")));
            this.skinTextBox_File.SkinTxt.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size")));
            this.skinTextBox_File.SkinTxt.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.skinTextBox_File.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBox_File.SkinTxt.WaterText = "";
            this.skinTextBox_File.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.skinTextBox_File.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBox_File.WaterText = "";
            this.skinTextBox_File.WordWrap = true;
            // 
            // button_SendFile
            // 
            this.button_SendFile.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources(this.button_SendFile, "button_SendFile");
            this.button_SendFile.Name = "button_SendFile";
            this.button_SendFile.UseVisualStyleBackColor = false;
            this.button_SendFile.Click += new System.EventHandler(this.button_SendFile_Click);
            // 
            // panel_encode
            // 
            this.panel_encode.Controls.Add(this.skinComboBox3);
            this.panel_encode.Controls.Add(this.skinLabel3);
            this.panel_encode.Controls.Add(this.skinComboBox2);
            resources.ApplyResources(this.panel_encode, "panel_encode");
            this.panel_encode.Name = "panel_encode";
            // 
            // panel_printbtn
            // 
            this.panel_printbtn.Controls.Add(this.button_SETTING);
            this.panel_printbtn.Controls.Add(this.button_printText);
            this.panel_printbtn.Controls.Add(this.button_scan);
            this.panel_printbtn.Controls.Add(this.button_SendFile);
            resources.ApplyResources(this.panel_printbtn, "panel_printbtn");
            this.panel_printbtn.Name = "panel_printbtn";
            // 
            // button_SETTING
            // 
            this.button_SETTING.BackColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.button_SETTING, "button_SETTING");
            this.button_SETTING.Name = "button_SETTING";
            this.button_SETTING.UseVisualStyleBackColor = false;
            this.button_SETTING.Click += new System.EventHandler(this.button_SETTING_Click);
            // 
            // skinTextBox_text
            // 
            resources.ApplyResources(this.skinTextBox_text, "skinTextBox_text");
            this.skinTextBox_text.BackColor = System.Drawing.Color.Transparent;
            this.skinTextBox_text.DownBack = null;
            this.skinTextBox_text.Icon = null;
            this.skinTextBox_text.IconIsButton = false;
            this.skinTextBox_text.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox_text.IsPasswordChat = '\0';
            this.skinTextBox_text.IsSystemPasswordChar = false;
            this.skinTextBox_text.Lines = new string[0];
            this.skinTextBox_text.MaxLength = 32767;
            this.skinTextBox_text.MouseBack = null;
            this.skinTextBox_text.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBox_text.Multiline = true;
            this.skinTextBox_text.Name = "skinTextBox_text";
            this.skinTextBox_text.NormlBack = null;
            this.skinTextBox_text.ReadOnly = false;
            this.skinTextBox_text.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // 
            // skinTextBox_text.SkinTxt
            // 
            this.skinTextBox_text.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTextBox_text.SkinTxt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("resource.Dock1")));
            this.skinTextBox_text.SkinTxt.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.skinTextBox_text.SkinTxt.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location1")));
            this.skinTextBox_text.SkinTxt.Multiline = ((bool)(resources.GetObject("resource.Multiline")));
            this.skinTextBox_text.SkinTxt.Name = "BaseText";
            this.skinTextBox_text.SkinTxt.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("resource.ScrollBars1")));
            this.skinTextBox_text.SkinTxt.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size1")));
            this.skinTextBox_text.SkinTxt.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.skinTextBox_text.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBox_text.SkinTxt.WaterText = "";
            this.skinTextBox_text.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.skinTextBox_text.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBox_text.WaterText = "";
            this.skinTextBox_text.WordWrap = true;
            // 
            // skinComboBox3
            // 
            this.skinComboBox3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.skinComboBox3.FormattingEnabled = true;
            this.skinComboBox3.Items.AddRange(new object[] {
            resources.GetString("skinComboBox3.Items"),
            resources.GetString("skinComboBox3.Items1"),
            resources.GetString("skinComboBox3.Items2")});
            resources.ApplyResources(this.skinComboBox3, "skinComboBox3");
            this.skinComboBox3.Name = "skinComboBox3";
            this.skinComboBox3.WaterText = "";
            this.skinComboBox3.SelectedIndexChanged += new System.EventHandler(this.skinComboBox3_SelectedIndexChanged);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.skinTextBox_File);
            this.Controls.Add(this.skinTextBox_text);
            this.Controls.Add(this.panel_printbtn);
            this.Controls.Add(this.panel_encode);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Name = "FormMain";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel_encode.ResumeLayout(false);
            this.panel_encode.PerformLayout();
            this.panel_printbtn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button button_printText;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private System.Windows.Forms.Panel panel2;
        private CCWin.SkinControl.SkinLabel skinLabel3;
        private CCWin.SkinControl.SkinComboBox skinComboBox2;
        private CCWin.SkinControl.SkinComboBox skinComboBox1;
        private System.Windows.Forms.Button button_scan;
        private CCWin.SkinControl.SkinTextBox skinTextBox_File;
        private System.Windows.Forms.Button button_SendFile;
        private System.Windows.Forms.Panel panel_encode;
        private System.Windows.Forms.Panel panel_printbtn;
        private CCWin.SkinControl.SkinTextBox skinTextBox_text;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_number;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_width;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_height;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelcomm;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_1;
        private System.Windows.Forms.Button button_SETTING;
        private CCWin.SkinControl.SkinComboBox skinComboBox3;
    }
}
