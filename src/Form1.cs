/*
 * Drives a serial calibration tool for two meter models: once a port is open, each command handler
 * creates its own Task and buffer and calls send_receive with the fixed station address. The
 * calibration write converts the raw voltage and current registers held in calic_data into gains
 * in calic_param, using the formulas chosen by deviceType, then marshals calic_param and sends it.
 * Only these fields carry state from one click to the next. The live read decodes the same layout
 * but only displays it, scaled to units.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace EleCalibration
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // InitializeComponent must run first because it creates the controls and hooks
            // SelectedIndexChanged, which FormInit relies on to set deviceType.
            InitializeComponent();
            FormInit();
        }

        /// <summary>
        /// Set only in ViewTip from the model combo; FormInit's selection of L721 fires that
        /// handler, so it already holds "L721" before any button is clicked.
        /// </summary>
        private string deviceType = string.Empty;
        /// <summary>
        /// Station address passed with every command in this form; nothing here changes it.
        /// </summary>
        private byte station = 0x01;
        /// <summary>
        /// Only the calibration read fills calic_data; the live read shows its values without
        /// keeping them.
        /// </summary>
        private Task.calic_data_t calic_data = new Task.calic_data_t();
        /// <summary>
        /// Receives the gains computed by Gain_L721 or Gain_SU306N. Only the six voltage and
        /// current gain fields are set in this form, and the whole structure is marshalled for the
        /// write.
        /// </summary>
        private Task.calic_param_t calic_param = new Task.calic_param_t();

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void FormInit()
        {
            GetPortName();
            comboBox_baud.SelectedItem = "9600";
            // Selecting an item raises SelectedIndexChanged, so ViewTip fills the tip boxes and
            // deviceType during construction.
            comboBox_type.SelectedItem = "L721";
        }

        private void GetPortName()
        {
            // Ports are listed once at startup; a port attached later only shows up after the form
            // is recreated.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            foreach (var port in ports)
            {
                comboBox_com.Items.Add(port);
            }
        }
        private void ViewTip()
        {
            deviceType = comboBox_type.SelectedItem.ToString();
            switch (deviceType)
            {
                // These settings match the 220 and 1.5 used as references in vGain_L721 and
                // iGain_L721; L721 needs only this tip, so the second row is hidden.
                case "L721":
                    richTextBox_tipDL.Text = "电流应设置为1.5A，电压应设置为220V，功率因数应设置为1.0";
                    label_tipDN.Visible = false;
                    richTextBox_tipDN.Visible = false;
                    break;
                case "SU306N":
                    richTextBox_tipDL.Text = "电流应设置为1.5A，电压应设置为220V，功率因数应设置为1.0";
                    richTextBox_tipDN.Text = "电流应设置为1.5A，电压应设置为220V，功率因数应设置为0.5";
                    label_tipDN.Visible = true;
                    richTextBox_tipDN.Visible = true;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// True means the port is open: the button then offers closing, and port, baud and model
        /// are locked, so deviceType cannot change while connected.
        /// </summary>
        private void SelectEnable(bool enable)
        {
            if (enable)
            {
                button_connect.Text = "关闭";
            }
            else
            {
                button_connect.Text = "打开";
            }
            comboBox_com.Enabled = !enable;
            comboBox_baud.Enabled = !enable;
            comboBox_type.Enabled = !enable;
        }

        private void button_connect_Click(object sender, EventArgs e)
        {
            try
            {
                // The button text doubles as the open/closed flag, so it has to match the texts
                // SelectEnable writes.
                if(button_connect.Text == "打开")
                {
                    serialPort.Encoding = Encoding.Default;
                    serialPort.PortName = (string)comboBox_com.SelectedItem;
                    serialPort.BaudRate = Convert.ToInt32((string)comboBox_baud.SelectedItem);
                    // If Open or a setting above throws, as with no port selected, the empty catch
                    // skips SelectEnable and the form stays in its closed state.
                    serialPort.Open();
                    SelectEnable(true);
                }
                else
                {
                    serialPort.Close();
                    SelectEnable(false);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 下拉选择显示提示信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            ViewTip();
        }

        private void button_init_Click(object sender, EventArgs e)
        {
            // No payload is sent (length 0); success is judged only by len being positive.
            byte[] dat = new byte[28];
            int len;

            Task task = new Task();
            task.send_receive(serialPort, station, Task.CFG_DFT_BD_COM, ref dat, 0, out len);
            if (len > 0)
            {
                MessageBox.Show("初始化成功，请进行后续操作");
            }
            else
            {
                MessageBox.Show("初始化失败，请重新初始化");
            }
        }

        /// <summary>
        /// 读取标定原始數據
        /// </summary>
        private unsafe void button_readBD_Click(object sender, EventArgs e)
        {
            byte[] dat = new byte[28];
            int len;
            Task task = new Task();
            // Command 0x01. The result must equal sizeof(calic_data_t), and that many bytes are
            // copied from dat, which send_receive has replaced with the reply's payload.
            var state=task.send_receive(serialPort, station, Task.CFG_READ_BD_COM, ref dat, (byte)sizeof(Task.calic_data_t), out len);
            if (state == sizeof(Task.calic_data_t))
            {
                // The reply bytes pass through unmanaged memory so PtrToStructure can lay them out
                // as calic_data_t; the finally frees the block however the try exits.
                var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(calic_data));
                try
                {
                    Marshal.Copy(dat, 0, ptr, sizeof(Task.calic_data_t));
                    calic_data = (Task.calic_data_t)Marshal.PtrToStructure(ptr, typeof(Task.calic_data_t));

                    // Raw register values are shown unscaled, unlike the live read, which divides
                    // by 100 and adds units.
                    textBox_outAdy.Text = calic_data.reg_ua.ToString();
                    textBox_outBdy.Text = calic_data.reg_ub.ToString();
                    textBox_outCdy.Text = calic_data.reg_uc.ToString();
                    textBox_outAdl.Text = calic_data.reg_ia.ToString();
                    textBox_outBdl.Text = calic_data.reg_ib.ToString();
                    textBox_outCdl.Text = calic_data.reg_ic.ToString();
                    textBox_outAgl.Text = calic_data.reg_pta.ToString();
                    textBox_outBgl.Text = calic_data.reg_ptb.ToString();
                    textBox_outCgl.Text = calic_data.reg_ptc.ToString();
                }
                catch (ArgumentException)
                {
                    throw;
                }
                finally
                {
                    Marshal.FreeHGlobal(ptr);
                }
            }
        }
        /// <summary>
        /// Since -tp/(1+tp) reduces to ref/raw - 1, this returns that ratio scaled by 0x8000 as a
        /// 16-bit two's-complement pattern. Example: vRaw 40,000,000 gives temp 0.1 and 3276; vRaw
        /// 48,400,000 gives tp 0.1, temp about -0.0909, temp times 0x8000 about -2978, and the
        /// result is 0x10000 - 2978 = 62558.
        /// </summary>
        private int vGain_SU306N(uint vRaw)
        {
            uint tpVRef = 44000000;
            int fData;

            float tp = ((float)vRaw - tpVRef) / tpVRef;
            float temp = tp * -1 / (1 + tp);

            if (temp >= 0)
            {
                fData = (UInt16)(temp * 0x8000);

            }
            else
            {
                fData = (UInt16)(0x10000 + (int)(temp * 0x8000));
            }
            return fData;
        }
        /// <summary>
        /// Same formula as vGain_SU306N with the current reference 15,000,000; an iRaw equal to
        /// that reference gives 0.
        /// </summary>
        private int iGain_SU306N(uint iRaw)
        {
            uint tpIRef = 15000000;
            int fData;

            float tp = ((float)iRaw - tpIRef) / tpIRef;
            float temp = tp * -1 / (1 + tp);

            if (temp >= 0)
            {
                fData = (UInt16)(temp * 0x8000);
            }
            else
            {
                fData = (UInt16)(0x10000 + (int)(temp * 0x8000));
            }
            return fData;
        }
        /// <summary>
        /// Only the six voltage and current registers feed the gains; the power registers in
        /// calic_data are not used.
        /// </summary>
        private void Gain_SU306N()
        {
            calic_param.VGainA = vGain_SU306N(calic_data.reg_ua);
            calic_param.VGainB = vGain_SU306N(calic_data.reg_ub);
            calic_param.VGainC = vGain_SU306N(calic_data.reg_uc);
            calic_param.IGainA = iGain_SU306N(calic_data.reg_ia);
            calic_param.IGainB = iGain_SU306N(calic_data.reg_ib);
            calic_param.IGainC = iGain_SU306N(calic_data.reg_ic);
        }
        /// <summary>
        /// Returns target/raw - 1 scaled by 2^23 (8388608) as a signed int. The target is 4191910
        /// times 220/311.17, rounded, which is about 2.96 million. A vRaw 1% below it gives about
        /// 0.0101 times 8388608, roughly 84,730, and a vRaw equal to it gives 0.
        /// </summary>
        private int vGain_L721(uint vRaw)
        {
            int fData;

            float tpVolRef = 311.17f;
            float tpVRatio = 220 / tpVolRef;

            double tpVoltage;
            tpVoltage = tpVRatio * 4191910;
            int tp = (int)Math.Round(tpVoltage);

            // Multiplying by 1.0f forces floating division. A raw value above the target yields a
            // plain negative int, not the wrapped 16-bit pattern of the SU306N form.
            tpVoltage = (tp * 1.0f / vRaw) - 1;
            fData = (int)(tpVoltage * 8388608);

            return fData;
        }
        /// <summary>
        /// Same as vGain_L721, but the target is 4191910 times 1.5/14.141, about 444,650.
        /// </summary>
        private int iGain_L721(uint iRaw)
        {
            int fData;

            float tpCurRef = 14.141f;
            double tpIRatio = 1.5 / tpCurRef;

            double tpCurrent;
            tpCurrent = tpIRatio * 4191910;
            int tp = (int)Math.Round(tpCurrent);

            tpCurrent = (tp * 1.0f / iRaw) - 1;
            fData = (int)(tpCurrent * 8388608);

            return fData;
        }
        private void Gain_L721()
        {
            calic_param.VGainA = vGain_L721(calic_data.reg_ua);
            calic_param.VGainB = vGain_L721(calic_data.reg_ub);
            calic_param.VGainC = vGain_L721(calic_data.reg_uc);
            calic_param.IGainA = iGain_L721(calic_data.reg_ia);
            calic_param.IGainB = iGain_L721(calic_data.reg_ib);
            calic_param.IGainC = iGain_L721(calic_data.reg_ic);
        }
        private unsafe void button_dlBD_Click(object sender, EventArgs e)
        {
            byte[] dat = new byte[80];
            int len;
            Task task = new Task();

            // Gains come from calic_data as last read, so the calibration read must come first. A
            // register of zero, as before any read, has no gain, and nothing is sent.
            if (calic_data.reg_ua == 0 || calic_data.reg_ub == 0 || calic_data.reg_uc == 0
                || calic_data.reg_ia == 0 || calic_data.reg_ib == 0 || calic_data.reg_ic == 0)
            {
                MessageBox.Show("标定失败，请重新标定");
                return;
            }
            // The combo is a drop-down list holding only these two models; the default branch
            // would leave calic_param unchanged.
            switch (deviceType)
            {
                case "L721":
                    Gain_L721();
                    break;
                case "SU306N":
                    Gain_SU306N();
                    break;
                default:
                    break;
            }

            // calic_param is marshalled to unmanaged memory and 80 bytes are copied into dat,
            // while the length argument passed to send_receive is sizeof(calic_param_t).
            var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(calic_param));
            Marshal.StructureToPtr(calic_param, ptr, true);
            Marshal.Copy(ptr, dat, 0, 80);
            Marshal.FreeHGlobal(ptr);
            task.send_receive(serialPort, station, Task.CFG_WRITE_FLASH_COM, ref dat, (byte)sizeof(Task.calic_param_t), out len);
            // As with initialisation, only a positive len counts as success.
            if (len > 0)
            {
                MessageBox.Show("标定成功，请进行后续操作");
            }
            else
            {
                MessageBox.Show("标定失败，请重新标定");
            }
        }

        /// <summary>
        /// 读取实时数据
        /// </summary>
        private unsafe void button_readNml_Click(object sender, EventArgs e)
        {
            byte[] dat = new byte[28];
            int len;
            Task task = new Task();
            // Command 0x10 returns the calibration read's layout; the result leaves calic_data as
            // the calibration read left it.
            var state = task.send_receive(serialPort, station, Task.CFG_READ_NML_COM, ref dat, (byte)sizeof(Task.calic_data_t), out len);
            if (state == sizeof(Task.calic_data_t))
            {
                var ptr = Marshal.AllocHGlobal(Marshal.SizeOf(calic_data));
                try
                {
                    Marshal.Copy(dat, 0, ptr, sizeof(Task.calic_data_t));
                    var liveData = (Task.calic_data_t)Marshal.PtrToStructure(ptr, typeof(Task.calic_data_t));

                    // Live values are divided by 100 and given a unit suffix; for example reg_ua
                    // 22000 shows "220V".
                    textBox_outAdy.Text = (liveData.reg_ua / 100.0).ToString() + "V";
                    textBox_outBdy.Text = (liveData.reg_ub / 100.0).ToString() + "V";
                    textBox_outCdy.Text = (liveData.reg_uc / 100.0).ToString() + "V";
                    textBox_outAdl.Text = (liveData.reg_ia / 100.0).ToString() + "A";
                    textBox_outBdl.Text = (liveData.reg_ib / 100.0).ToString() + "A";
                    textBox_outCdl.Text = (liveData.reg_ic / 100.0).ToString() + "A";
                    textBox_outAgl.Text = (liveData.reg_pta / 100.0).ToString() + "W";
                    textBox_outBgl.Text = (liveData.reg_ptb / 100.0).ToString() + "W";
                    textBox_outCgl.Text = (liveData.reg_ptc / 100.0).ToString() + "W";
                }
                catch (ArgumentException)
                {
                    throw;
                }
                finally
                {
                    Marshal.FreeHGlobal(ptr);
                }
            }
        }
    }
}
