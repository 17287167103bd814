namespace Text2Label
{
    partial class Form_setting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_setting));
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_unit = new System.Windows.Forms.Label();
            this.textBox_width = new System.Windows.Forms.TextBox();
            this.label_width = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton_600 = new System.Windows.Forms.RadioButton();
            this.radioButton_300 = new System.Windows.Forms.RadioButton();
            this.radioButton_203 = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox_unit = new System.Windows.Forms.GroupBox();
            this.radioButton_mm = new System.Windows.Forms.RadioButton();
            this.radioButton_inch = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox_unit.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_unit);
            this.groupBox1.Controls.Add(this.textBox_width);
            this.groupBox1.Controls.Add(this.label_width);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label_unit
            // 
            resources.ApplyResources(this.label_unit, "label_unit");
            this.label_unit.Name = "label_unit";
            // 
            // textBox_width
            // 
            resources.ApplyResources(this.textBox_width, "textBox_width");
            this.textBox_width.Name = "textBox_width";
            this.textBox_width.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_width_KeyPress);
            // 
            // label_width
            // 
            resources.ApplyResources(this.label_width, "label_width");
            this.label_width.Name = "label_width";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton_600);
            this.groupBox2.Controls.Add(this.radioButton_300);
            this.groupBox2.Controls.Add(this.radioButton_203);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // radioButton_600
            // 
            resources.ApplyResources(this.radioButton_600, "radioButton_600");
            this.radioButton_600.Name = "radioButton_600";
            this.radioButton_600.TabStop = true;
            this.radioButton_600.UseVisualStyleBackColor = true;
            // 
            // radioButton_300
            // 
            resources.ApplyResources(this.radioButton_300, "radioButton_300");
            this.radioButton_300.Name = "radioButton_300";
            this.radioButton_300.TabStop = true;
            this.radioButton_300.UseVisualStyleBackColor = true;
            // 
            // radioButton_203
            // 
            resources.ApplyResources(this.radioButton_203, "radioButton_203");
            this.radioButton_203.Name = "radioButton_203";
            this.radioButton_203.TabStop = true;
            this.radioButton_203.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox_unit
            // 
            this.groupBox_unit.Controls.Add(this.radioButton_mm);
            this.groupBox_unit.Controls.Add(this.radioButton_inch);
            resources.ApplyResources(this.groupBox_unit, "groupBox_unit");
            this.groupBox_unit.Name = "groupBox_unit";
            this.groupBox_unit.TabStop = false;
            // 
            // radioButton_mm
            // 
            resources.ApplyResources(this.radioButton_mm, "radioButton_mm");
            this.radioButton_mm.Name = "radioButton_mm";
            this.radioButton_mm.TabStop = true;
            this.radioButton_mm.UseVisualStyleBackColor = true;
            // 
            // radioButton_inch
            // 
            resources.ApplyResources(this.radioButton_inch, "radioButton_inch");
            this.radioButton_inch.Name = "radioButton_inch";
            this.radioButton_inch.TabStop = true;
            this.radioButton_inch.UseVisualStyleBackColor = true;
            // 
            // Form_setting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_unit);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_setting";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox_unit.ResumeLayout(false);
            this.groupBox_unit.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_width;
        private System.Windows.Forms.Label label_width;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton_600;
        private System.Windows.Forms.RadioButton radioButton_300;
        private System.Windows.Forms.RadioButton radioButton_203;
        private System.Windows.Forms.Label label_unit;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox_unit;
        private System.Windows.Forms.RadioButton radioButton_mm;
        private System.Windows.Forms.RadioButton radioButton_inch;
    }
}
