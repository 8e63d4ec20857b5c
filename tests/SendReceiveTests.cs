using System.IO.Ports;
using System.Linq;
using Xunit;

namespace EleCalibration.Tests
{
    ///<summary>
    /// A rule of Task.send_receive that the window does not show, with the test as the meter.
    ///</summary>
    public class SendReceiveTests
    {
        [Fact]
        public void ShortReplyGivesZeroWithItsCount()
        {
            using (var line = new MeterLine())
            using (var sp = new SerialPort(MeterLine.PortName) { ReadTimeout = 2000 })
            {
                sp.Open();
                line.Answer(req => req.Take(6).ToArray());
                byte[] data = new byte[28];

                Assert.Equal(0, new Task().send_receive(sp, 0x01, Task.CFG_READ_BD_COM, ref data, 76, out int retval));
                Assert.Equal(6, retval);
            }
        }
    }
}
