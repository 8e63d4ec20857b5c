/*
 * Drives Form1 through its controls as a user would, with a MeterLine pty playing the meter on the
 * far end. Each test that expects a reply starts line.Answer before the click that sends the
 * request, so the meter is already reading when the form writes. It then checks both the bytes the
 * form sent and what the window shows. Find, Click and Open work the window, while Outputs and
 * Gain read its result boxes and the written parameters. All tests share one fixed pty name, and
 * the assembly attribute in MeterLine.cs runs them one at a time.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EleCalibration.Tests
{
    ///<summary>
    /// The calibration window, driven as a user drives it.
    ///</summary>
    public class WindowTests
    {
        /// <summary>
        /// Searches child controls at every depth. Single throws unless exactly one control has the
        /// name, so a renamed or duplicated control fails the test instead of one being picked.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        ///<summary>
        /// Clicks the button and returns the text of the message box the click shows, closing it;
        /// null when none is shown.
        ///</summary>
        private static string Click(Form form, string name)
        {
            string message = null;
            // This is the Windows Forms timer, so it ticks on the UI thread's message loop. While
            // a modal message box is open, that loop keeps running and the tick can find the box,
            // read its private msgbox_text field and close it, which lets PerformClick return.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    // Stopping after the first box keeps later ticks from touching another form.
                    timer.Stop();
                    message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            Find<Button>(form, name).PerformClick();
            // Disposing stops a timer that never found a box, so it cannot fire during a later
            // click; message then stays null.
            timer.Dispose();
            return message;
        }

        ///<summary>
        /// Chooses the test's pty in 端口 and presses 打开.
        ///</summary>
        private static void Open(Form form)
        {
            // A combo box only selects an item it already lists, so the MeterLine must exist
            // before Form1 is created. The text of any box the connect click shows is dropped, and
            // tests check the port themselves.
            Find<ComboBox>(form, "comboBox_com").SelectedItem = MeterLine.PortName;
            Click(form, "button_connect");
        }

        private static string[] Outputs(Form form)
        {
            // The nine boxes are read in the A, B, C order of each name group.
            // ReadShowsRawRegisters shows they hold registers 0 to 5 and 7 to 9: registers sent as
            // 101 to 111 display as 101 to 106, then 108 to 110.
            return new[] { "Ady", "Bdy", "Cdy", "Adl", "Bdl", "Cdl", "Agl", "Bgl", "Cgl" }
                .Select(name => Find<TextBox>(form, "textBox_out" + name).Text).ToArray();
        }

        private static int Gain(byte[] frame, int index)
        {
            // Parameters start after the 8-byte header, four bytes each, so index 1 reads bytes 12
            // to 15, in the machine's byte order.
            return BitConverter.ToInt32(frame, 8 + 4 * index);
        }

        /// <summary>
        /// The MeterLine is created first so that its /dev/ttyUSB90 link already exists when the
        /// form fills the port list.
        /// </summary>
        [Fact]
        public void StartsWithPortsListedAnd9600AndL721Tip()
        {
            using (new MeterLine())
            using (var form = new Form1())
            {
                form.Show();

                Assert.Contains(MeterLine.PortName, Find<ComboBox>(form, "comboBox_com").Items.Cast<string>());
                Assert.Equal("9600", Find<ComboBox>(form, "comboBox_baud").SelectedItem);
                Assert.Equal("L721", Find<ComboBox>(form, "comboBox_type").SelectedItem);
                Assert.True(Find<RichTextBox>(form, "richTextBox_tipDL").Visible);
                Assert.Contains("功率因数应设置为1.0", Find<RichTextBox>(form, "richTextBox_tipDL").Text);
                Assert.False(Find<Label>(form, "label_tipDN").Visible);
                Assert.False(Find<RichTextBox>(form, "richTextBox_tipDN").Visible);
            }
        }

        /// <summary>
        /// No MeterLine is needed, because only the model choice is exercised and nothing is sent.
        /// </summary>
        [Fact]
        public void ModelChoiceShowsItsTips()
        {
            using (var form = new Form1())
            {
                form.Show();
                var type = Find<ComboBox>(form, "comboBox_type");

                type.SelectedItem = "SU306N";
                Assert.Contains("功率因数应设置为1.0", Find<RichTextBox>(form, "richTextBox_tipDL").Text);
                Assert.True(Find<Label>(form, "label_tipDN").Visible);
                Assert.True(Find<RichTextBox>(form, "richTextBox_tipDN").Visible);
                Assert.Contains("功率因数应设置为0.5", Find<RichTextBox>(form, "richTextBox_tipDN").Text);

                type.SelectedItem = "L721";
                Assert.False(Find<Label>(form, "label_tipDN").Visible);
                Assert.False(Find<RichTextBox>(form, "richTextBox_tipDN").Visible);
            }
        }

        [Fact]
        public void ConnectOpensChosenPortAndLocksChoicesUntilClosed()
        {
            using (new MeterLine())
            using (var form = new Form1())
            {
                form.Show();
                var button = Find<Button>(form, "button_connect");
                var combos = new[] { "comboBox_com", "comboBox_baud", "comboBox_type" }.Select(name => Find<ComboBox>(form, name)).ToArray();
                // The form's private serialPort field is read by reflection to check the name and
                // baud rate actually applied.
                var port = (SerialPort)typeof(Form1).GetField("serialPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

                // Clicking before any port is chosen must leave the button reading 打开 and every
                // choice enabled.
                Click(form, "button_connect");
                Assert.Equal("打开", button.Text);
                Assert.All(combos, combo => Assert.True(combo.Enabled));

                // The baud rate is changed before connecting, to show that 19200 rather than the
                // default 9600 reaches the port.
                combos[1].SelectedItem = "19200";
                Open(form);
                Assert.Equal("关闭", button.Text);
                Assert.All(combos, combo => Assert.False(combo.Enabled));
                Assert.True(port.IsOpen);
                Assert.Equal(MeterLine.PortName, port.PortName);
                Assert.Equal(19200, port.BaudRate);

                Click(form, "button_connect");
                Assert.Equal("打开", button.Text);
                Assert.All(combos, combo => Assert.True(combo.Enabled));
                Assert.False(port.IsOpen);
            }
        }

        [Fact]
        public void InitSendsDefaultCommandAndReportsSuccess()
        {
            using (var line = new MeterLine())
            using (var form = new Form1())
            {
                form.Show();
                Open(form);
                // request completes once the background task has read the 8-byte header; with rwtp
                // 0x00 there is no payload to read.
                var request = line.Answer(req => MeterLine.Frame(req, new byte[0]));

                Assert.Equal("初始化成功，请进行后续操作", Click(form, "button_init"));
                Assert.Equal(new byte[] { 0x01, 0x89, 0, 0xf0, 0x00, 0, 0, 0 }, request.Result);
            }
        }

        [Fact]
        public void InitAndCalibrationFailWithoutReply()
        {
            using (var line = new MeterLine())
            using (var form = new Form1())
            {
                form.Show();
                Open(form);
                // Calibrating before anything has been read fails without writing, as Pending
                // stays 0.
                Assert.Equal("标定失败，请重新标定", Click(form, "button_dlBD"));
                Assert.Equal(0, line.Pending);
                // An empty reply makes the init click fail, even though the form did send its
                // whole 8-byte request.
                var request = line.Answer(req => new byte[0]);

                Assert.Equal("初始化失败，请重新初始化", Click(form, "button_init"));
                Assert.Equal(8, request.Result.Length);

                line.Answer(req => MeterLine.Frame(req, MeterLine.Registers(1, 1, 1, 1, 1, 1)));
                // After one good read, the port is closed; from then on both init and calibration
                // must fail without writing a byte.
                Click(form, "button_readBD");
                Click(form, "button_connect");
                Assert.Equal("初始化失败，请重新初始化", Click(form, "button_init"));
                Assert.Equal("标定失败，请重新标定", Click(form, "button_dlBD"));
                Assert.Equal(0, line.Pending);
            }
        }

        [Fact]
        public void ReadShowsRawRegisters()
        {
            using (var line = new MeterLine())
            using (var form = new Form1())
            {
                form.Show();
                Open(form);
                // Eleven register values are sent and the rest are padded with zeros up to 19
                // registers, 76 bytes in all.
                var request = line.Answer(req => MeterLine.Frame(req, MeterLine.Registers(101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111)));

                Assert.Null(Click(form, "button_readBD"));
                // num is 76, 19 registers of four bytes. Pending 0 then shows that the read sent
                // only this one request.
                Assert.Equal(new byte[] { 0x01, 0x89, 0, 0xf0, 0x01, 76, 0, 0 }, request.Result);
                Assert.Equal(0, line.Pending);
                Assert.Equal(new[] { "101", "102", "103", "104", "105", "106", "108", "109", "110" }, Outputs(form));
            }
        }

        [Fact]
        public void CalibrationWritesL721Gains()
        {
            using (var line = new MeterLine())
            using (var form = new Form1())
            {
                form.Show();
                Open(form);
                // The A and C raw readings are equal and B differs. The test expects zero at index
                // 0 and 3 and values near 84700 at index 1 and 4.
                line.Answer(req => MeterLine.Frame(req, MeterLine.Registers(2963718, 2934081, 2963718, 444655, 440208, 444655)));
                Click(form, "button_readBD");
                line.Answer(req => MeterLine.Frame(req, MeterLine.Registers(22000, 22100, 22200, 150, 160, 170)));
                Click(form, "button_readNml");
                var request = line.Answer(req => MeterLine.Frame(req, new byte[0]));

                Assert.Equal("标定成功，请进行后续操作", Click(form, "button_dlBD"));
                // A write uses rwtp 0x04 with an 80-byte payload, 20 int32 parameters after the
                // header: 8 + 80 = 88 bytes.
                Assert.Equal(new byte[] { 0x01, 0x89, 0, 0xf0, 0x04, 80, 0, 0 }, request.Result.Take(8));
                Assert.Equal(88, request.Result.Length);
                Assert.Equal(0, Gain(request.Result, 0));
                Assert.InRange(Gain(request.Result, 1), 84600, 84800);
                Assert.Equal(0, Gain(request.Result, 3));
                Assert.InRange(Gain(request.Result, 4), 84600, 84800);
            }
        }

        [Fact]
        public void CalibrationWritesSU306NGains()
        {
            using (var line = new MeterLine())
            using (var form = new Form1())
            {
                form.Show();
                Find<ComboBox>(form, "comboBox_type").SelectedItem = "SU306N";
                Open(form);
                // Unlike the L721 test, no live reading comes before calibration here, and exact
                // gains are expected.
                line.Answer(req => MeterLine.Frame(req, MeterLine.Registers(40000000, 48400000, 44000000, 15000000, 15000000, 15000000)));
                Click(form, "button_readBD");
                var request = line.Answer(req => MeterLine.Frame(req, new byte[0]));

                Assert.Equal("标定成功，请进行后续操作", Click(form, "button_dlBD"));
                Assert.Equal(3276, Gain(request.Result, 0));
                Assert.Equal(62558, Gain(request.Result, 1));
                Assert.Equal(0, Gain(request.Result, 3));
            }
        }

        [Fact]
        public void LiveDataShowsValuesWithUnits()
        {
            using (var line = new MeterLine())
            using (var form = new Form1())
            {
                form.Show();
                Open(form);
                // Register 6 is 0 and not displayed. Registers 7 to 9 feed the three power boxes.
                var request = line.Answer(req => MeterLine.Frame(req, MeterLine.Registers(22000, 22100, 22200, 150, 160, 170, 0, 33000, 33100, 33200)));

                Assert.Null(Click(form, "button_readNml"));
                Assert.Equal(new byte[] { 0x01, 0x89, 0, 0xf0, 0x10, 76, 0, 0 }, request.Result);
                // Each value shows as a hundredth of its register with its unit: 22100 becomes
                // 221V, 160 becomes 1.6A and 33000 becomes 330W.
                Assert.Equal(new[] { "220V", "221V", "222V", "1.5A", "1.6A", "1.7A", "330W", "331W", "332W" }, Outputs(form));
            }
        }
    }
}
