namespace EleCalibration
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_connect = new System.Windows.Forms.Button();
            this.comboBox_type = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_baud = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_com = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBox_outCgl = new System.Windows.Forms.TextBox();
            this.label178 = new System.Windows.Forms.Label();
            this.textBox_outBgl = new System.Windows.Forms.TextBox();
            this.label179 = new System.Windows.Forms.Label();
            this.textBox_outAgl = new System.Windows.Forms.TextBox();
            this.label180 = new System.Windows.Forms.Label();
            this.textBox_outCdl = new System.Windows.Forms.TextBox();
            this.label249 = new System.Windows.Forms.Label();
            this.textBox_outBdl = new System.Windows.Forms.TextBox();
            this.label227 = new System.Windows.Forms.Label();
            this.textBox_outAdl = new System.Windows.Forms.TextBox();
            this.label225 = new System.Windows.Forms.Label();
            this.textBox_outCdy = new System.Windows.Forms.TextBox();
            this.label223 = new System.Windows.Forms.Label();
            this.textBox_outBdy = new System.Windows.Forms.TextBox();
            this.label219 = new System.Windows.Forms.Label();
            this.textBox_outAdy = new System.Windows.Forms.TextBox();
            this.label215 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button_readNml = new System.Windows.Forms.Button();
            this.button_dlBD = new System.Windows.Forms.Button();
            this.button_init = new System.Windows.Forms.Button();
            this.button_readBD = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.richTextBox_tipDN = new System.Windows.Forms.RichTextBox();
            this.richTextBox_tipDL = new System.Windows.Forms.RichTextBox();
            this.label_tipDN = new System.Windows.Forms.Label();
            this.label_tipDL = new System.Windows.Forms.Label();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_connect);
            this.groupBox1.Controls.Add(this.comboBox_type);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBox_baud);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBox_com);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(529, 44);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // button_connect
            // 
            this.button_connect.Location = new System.Drawing.Point(448, 12);
            this.button_connect.Name = "button_connect";
            this.button_connect.Size = new System.Drawing.Size(75, 23);
            this.button_connect.TabIndex = 6;
            this.button_connect.Text = "打开";
            this.button_connect.UseVisualStyleBackColor = true;
            this.button_connect.Click += new System.EventHandler(this.button_connect_Click);
            // 
            // comboBox_type
            // 
            this.comboBox_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_type.FormattingEnabled = true;
            this.comboBox_type.Items.AddRange(new object[] {
            "L721",
            "SU306N"});
            this.comboBox_type.Location = new System.Drawing.Point(349, 14);
            this.comboBox_type.Name = "comboBox_type";
            this.comboBox_type.Size = new System.Drawing.Size(74, 20);
            this.comboBox_type.TabIndex = 5;
            this.comboBox_type.SelectedIndexChanged += new System.EventHandler(this.comboBox_type_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(290, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "设备型号";
            // 
            // comboBox_baud
            // 
            this.comboBox_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_baud.FormattingEnabled = true;
            this.comboBox_baud.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comboBox_baud.Location = new System.Drawing.Point(196, 14);
            this.comboBox_baud.Name = "comboBox_baud";
            this.comboBox_baud.Size = new System.Drawing.Size(74, 20);
            this.comboBox_baud.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(149, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "波特率";
            // 
            // comboBox_com
            // 
            this.comboBox_com.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_com.FormattingEnabled = true;
            this.comboBox_com.Location = new System.Drawing.Point(47, 14);
            this.comboBox_com.Name = "comboBox_com";
            this.comboBox_com.Size = new System.Drawing.Size(74, 20);
            this.comboBox_com.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "端口";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 44);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(529, 311);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBox_outCgl);
            this.groupBox5.Controls.Add(this.label178);
            this.groupBox5.Controls.Add(this.textBox_outBgl);
            this.groupBox5.Controls.Add(this.label179);
            this.groupBox5.Controls.Add(this.textBox_outAgl);
            this.groupBox5.Controls.Add(this.label180);
            this.groupBox5.Controls.Add(this.textBox_outCdl);
            this.groupBox5.Controls.Add(this.label249);
            this.groupBox5.Controls.Add(this.textBox_outBdl);
            this.groupBox5.Controls.Add(this.label227);
            this.groupBox5.Controls.Add(this.textBox_outAdl);
            this.groupBox5.Controls.Add(this.label225);
            this.groupBox5.Controls.Add(this.textBox_outCdy);
            this.groupBox5.Controls.Add(this.label223);
            this.groupBox5.Controls.Add(this.textBox_outBdy);
            this.groupBox5.Controls.Add(this.label219);
            this.groupBox5.Controls.Add(this.textBox_outAdy);
            this.groupBox5.Controls.Add(this.label215);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 99);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(523, 142);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "输出数据";
            // 
            // textBox_outCgl
            // 
            this.textBox_outCgl.Location = new System.Drawing.Point(414, 94);
            this.textBox_outCgl.Name = "textBox_outCgl";
            this.textBox_outCgl.ReadOnly = true;
            this.textBox_outCgl.Size = new System.Drawing.Size(87, 21);
            this.textBox_outCgl.TabIndex = 31;
            // 
            // label178
            // 
            this.label178.AutoSize = true;
            this.label178.Location = new System.Drawing.Point(335, 97);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(71, 12);
            this.label178.TabIndex = 30;
            this.label178.Text = "C相有功功率";
            // 
            // textBox_outBgl
            // 
            this.textBox_outBgl.Location = new System.Drawing.Point(414, 65);
            this.textBox_outBgl.Name = "textBox_outBgl";
            this.textBox_outBgl.ReadOnly = true;
            this.textBox_outBgl.Size = new System.Drawing.Size(87, 21);
            this.textBox_outBgl.TabIndex = 29;
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(335, 68);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(71, 12);
            this.label179.TabIndex = 28;
            this.label179.Text = "B相有功功率";
            // 
            // textBox_outAgl
            // 
            this.textBox_outAgl.Location = new System.Drawing.Point(414, 36);
            this.textBox_outAgl.Name = "textBox_outAgl";
            this.textBox_outAgl.ReadOnly = true;
            this.textBox_outAgl.Size = new System.Drawing.Size(87, 21);
            this.textBox_outAgl.TabIndex = 27;
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.Location = new System.Drawing.Point(335, 39);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(71, 12);
            this.label180.TabIndex = 26;
            this.label180.Text = "A相有功功率";
            // 
            // textBox_outCdl
            // 
            this.textBox_outCdl.Location = new System.Drawing.Point(227, 94);
            this.textBox_outCdl.Name = "textBox_outCdl";
            this.textBox_outCdl.ReadOnly = true;
            this.textBox_outCdl.Size = new System.Drawing.Size(87, 21);
            this.textBox_outCdl.TabIndex = 25;
            // 
            // label249
            // 
            this.label249.AutoSize = true;
            this.label249.Location = new System.Drawing.Point(174, 97);
            this.label249.Name = "label249";
            this.label249.Size = new System.Drawing.Size(47, 12);
            this.label249.TabIndex = 24;
            this.label249.Text = "C相电流";
            // 
            // textBox_outBdl
            // 
            this.textBox_outBdl.Location = new System.Drawing.Point(227, 65);
            this.textBox_outBdl.Name = "textBox_outBdl";
            this.textBox_outBdl.ReadOnly = true;
            this.textBox_outBdl.Size = new System.Drawing.Size(87, 21);
            this.textBox_outBdl.TabIndex = 23;
            // 
            // label227
            // 
            this.label227.AutoSize = true;
            this.label227.Location = new System.Drawing.Point(174, 68);
            this.label227.Name = "label227";
            this.label227.Size = new System.Drawing.Size(47, 12);
            this.label227.TabIndex = 22;
            this.label227.Text = "B相电流";
            // 
            // textBox_outAdl
            // 
            this.textBox_outAdl.Location = new System.Drawing.Point(227, 36);
            this.textBox_outAdl.Name = "textBox_outAdl";
            this.textBox_outAdl.ReadOnly = true;
            this.textBox_outAdl.Size = new System.Drawing.Size(87, 21);
            this.textBox_outAdl.TabIndex = 21;
            // 
            // label225
            // 
            this.label225.AutoSize = true;
            this.label225.Location = new System.Drawing.Point(174, 39);
            this.label225.Name = "label225";
            this.label225.Size = new System.Drawing.Size(47, 12);
            this.label225.TabIndex = 20;
            this.label225.Text = "A相电流";
            // 
            // textBox_outCdy
            // 
            this.textBox_outCdy.Location = new System.Drawing.Point(66, 94);
            this.textBox_outCdy.Name = "textBox_outCdy";
            this.textBox_outCdy.ReadOnly = true;
            this.textBox_outCdy.Size = new System.Drawing.Size(87, 21);
            this.textBox_outCdy.TabIndex = 16;
            // 
            // label223
            // 
            this.label223.AutoSize = true;
            this.label223.Location = new System.Drawing.Point(12, 97);
            this.label223.Name = "label223";
            this.label223.Size = new System.Drawing.Size(47, 12);
            this.label223.TabIndex = 15;
            this.label223.Text = "C相电压";
            // 
            // textBox_outBdy
            // 
            this.textBox_outBdy.Location = new System.Drawing.Point(66, 65);
            this.textBox_outBdy.Name = "textBox_outBdy";
            this.textBox_outBdy.ReadOnly = true;
            this.textBox_outBdy.Size = new System.Drawing.Size(87, 21);
            this.textBox_outBdy.TabIndex = 14;
            // 
            // label219
            // 
            this.label219.AutoSize = true;
            this.label219.Location = new System.Drawing.Point(12, 68);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size(47, 12);
            this.label219.TabIndex = 13;
            this.label219.Text = "B相电压";
            // 
            // textBox_outAdy
            // 
            this.textBox_outAdy.Location = new System.Drawing.Point(66, 36);
            this.textBox_outAdy.Name = "textBox_outAdy";
            this.textBox_outAdy.ReadOnly = true;
            this.textBox_outAdy.Size = new System.Drawing.Size(87, 21);
            this.textBox_outAdy.TabIndex = 12;
            // 
            // label215
            // 
            this.label215.AutoSize = true;
            this.label215.Location = new System.Drawing.Point(12, 39);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(47, 12);
            this.label215.TabIndex = 11;
            this.label215.Text = "A相电压";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button_readNml);
            this.groupBox4.Controls.Add(this.button_dlBD);
            this.groupBox4.Controls.Add(this.button_init);
            this.groupBox4.Controls.Add(this.button_readBD);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox4.Location = new System.Drawing.Point(3, 241);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(523, 67);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            // 
            // button_readNml
            // 
            this.button_readNml.Location = new System.Drawing.Point(407, 26);
            this.button_readNml.Name = "button_readNml";
            this.button_readNml.Size = new System.Drawing.Size(75, 23);
            this.button_readNml.TabIndex = 13;
            this.button_readNml.Text = "实时数据";
            this.button_readNml.UseVisualStyleBackColor = true;
            this.button_readNml.Click += new System.EventHandler(this.button_readNml_Click);
            // 
            // button_dlBD
            // 
            this.button_dlBD.Location = new System.Drawing.Point(285, 26);
            this.button_dlBD.Name = "button_dlBD";
            this.button_dlBD.Size = new System.Drawing.Size(75, 23);
            this.button_dlBD.TabIndex = 12;
            this.button_dlBD.Text = "电量标定";
            this.button_dlBD.UseVisualStyleBackColor = true;
            this.button_dlBD.Click += new System.EventHandler(this.button_dlBD_Click);
            // 
            // button_init
            // 
            this.button_init.Location = new System.Drawing.Point(41, 26);
            this.button_init.Name = "button_init";
            this.button_init.Size = new System.Drawing.Size(75, 23);
            this.button_init.TabIndex = 11;
            this.button_init.Text = "初始化";
            this.button_init.UseVisualStyleBackColor = true;
            this.button_init.Click += new System.EventHandler(this.button_init_Click);
            // 
            // button_readBD
            // 
            this.button_readBD.Location = new System.Drawing.Point(163, 26);
            this.button_readBD.Name = "button_readBD";
            this.button_readBD.Size = new System.Drawing.Size(75, 23);
            this.button_readBD.TabIndex = 10;
            this.button_readBD.Text = "读取";
            this.button_readBD.UseVisualStyleBackColor = true;
            this.button_readBD.Click += new System.EventHandler(this.button_readBD_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.richTextBox_tipDN);
            this.groupBox3.Controls.Add(this.richTextBox_tipDL);
            this.groupBox3.Controls.Add(this.label_tipDN);
            this.groupBox3.Controls.Add(this.label_tipDL);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(3, 17);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(523, 82);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "标准源设置";
            // 
            // richTextBox_tipDN
            // 
            this.richTextBox_tipDN.Enabled = false;
            this.richTextBox_tipDN.ForeColor = System.Drawing.Color.Red;
            this.richTextBox_tipDN.Location = new System.Drawing.Point(136, 50);
            this.richTextBox_tipDN.Name = "richTextBox_tipDN";
            this.richTextBox_tipDN.Size = new System.Drawing.Size(348, 21);
            this.richTextBox_tipDN.TabIndex = 5;
            this.richTextBox_tipDN.Text = "";
            // 
            // richTextBox_tipDL
            // 
            this.richTextBox_tipDL.Enabled = false;
            this.richTextBox_tipDL.ForeColor = System.Drawing.Color.Red;
            this.richTextBox_tipDL.Location = new System.Drawing.Point(136, 23);
            this.richTextBox_tipDL.Name = "richTextBox_tipDL";
            this.richTextBox_tipDL.Size = new System.Drawing.Size(348, 21);
            this.richTextBox_tipDL.TabIndex = 4;
            this.richTextBox_tipDL.Text = "";
            // 
            // label_tipDN
            // 
            this.label_tipDN.AutoSize = true;
            this.label_tipDN.ForeColor = System.Drawing.Color.Red;
            this.label_tipDN.Location = new System.Drawing.Point(65, 52);
            this.label_tipDN.Name = "label_tipDN";
            this.label_tipDN.Size = new System.Drawing.Size(65, 12);
            this.label_tipDN.TabIndex = 1;
            this.label_tipDN.Text = "电能标定：";
            // 
            // label_tipDL
            // 
            this.label_tipDL.AutoSize = true;
            this.label_tipDL.ForeColor = System.Drawing.Color.Red;
            this.label_tipDL.Location = new System.Drawing.Point(65, 26);
            this.label_tipDL.Name = "label_tipDL";
            this.label_tipDL.Size = new System.Drawing.Size(65, 12);
            this.label_tipDL.TabIndex = 0;
            this.label_tipDL.Text = "电量标定：";
            // 
            // serialPort
            // 
            this.serialPort.ReadTimeout = 2000;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 355);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电量标定软件";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_connect;
        private System.Windows.Forms.ComboBox comboBox_type;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_baud;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_com;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBox_outCgl;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.TextBox textBox_outBgl;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.TextBox textBox_outAgl;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.TextBox textBox_outCdl;
        private System.Windows.Forms.Label label249;
        private System.Windows.Forms.TextBox textBox_outBdl;
        private System.Windows.Forms.Label label227;
        private System.Windows.Forms.TextBox textBox_outAdl;
        private System.Windows.Forms.Label label225;
        private System.Windows.Forms.TextBox textBox_outCdy;
        private System.Windows.Forms.Label label223;
        private System.Windows.Forms.TextBox textBox_outBdy;
        private System.Windows.Forms.Label label219;
        private System.Windows.Forms.TextBox textBox_outAdy;
        private System.Windows.Forms.Label label215;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button_readNml;
        private System.Windows.Forms.Button button_dlBD;
        private System.Windows.Forms.Button button_init;
        private System.Windows.Forms.Button button_readBD;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label_tipDN;
        private System.Windows.Forms.Label label_tipDL;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.RichTextBox richTextBox_tipDN;
        private System.Windows.Forms.RichTextBox richTextBox_tipDL;

    }
}
