using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EleCalibration.Tests
{
    ///<summary>
    /// The calibration window, driven as a user drives it.
    ///</summary>
    public class WindowTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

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
    }
}
