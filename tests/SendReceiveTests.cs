using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using Xunit;

namespace EleCalibration.Tests
{
    ///<summary>
    /// The rules that SerialTask and Task.send_receive give every job, with the test as the meter.
    ///</summary>
    public class SendReceiveTests
    {
        private static int SendReceive(SerialPort sp, byte rwtp, ref byte[] data, byte num, out int retval)
        {
            return new Task().send_receive(sp, 0x01, rwtp, ref data, num, out retval);
        }

        [Fact]
        public void ReadSendsBareHeaderAndTakesPayloadOfReply()
        {
            using (var line = new MeterLine())
            using (var sp = new SerialPort(MeterLine.PortName) { ReadTimeout = 2000 })
            {
                sp.Open();
                byte[] payload = Enumerable.Range(1, 20).Select(i => (byte)i).ToArray();
                var request = line.Answer(req => MeterLine.Frame(req, payload));
                byte[] data = new byte[28];

                Assert.Equal(20, SendReceive(sp, Task.CFG_READ_BD_COM, ref data, 76, out int retval));
                Assert.Equal(new byte[] { 0x01, 0x89, 0, 0xf0, 0x01, 76, 0, 0 }, request.Result);
                Assert.Equal(0, line.Pending);
                Assert.Equal(30, retval);
                Assert.Equal(payload, data);
            }
        }

        [Fact]
        public void WriteSendsHeaderAndPayload()
        {
            using (var line = new MeterLine())
            using (var sp = new SerialPort(MeterLine.PortName) { ReadTimeout = 2000 })
            {
                sp.Open();
                var request = line.Answer(req => MeterLine.Frame(req, new byte[0]));
                byte[] data = { 11, 12, 13, 14, 15, 16, 17 };

                Assert.Equal(0, SendReceive(sp, Task.CFG_WRITE_FLASH_COM, ref data, 5, out int retval));
                Assert.Equal(new byte[] { 0x01, 0x89, 0, 0xf0, 0x04, 5, 0, 0, 11, 12, 13, 14, 15 }, request.Result);
                Assert.Equal(10, retval);
            }
        }

        [Fact]
        public void ShortReplyGivesZeroWithItsCount()
        {
            using (var line = new MeterLine())
            using (var sp = new SerialPort(MeterLine.PortName) { ReadTimeout = 2000 })
            {
                sp.Open();
                line.Answer(req => req.Take(6).ToArray());
                byte[] data = new byte[28];

                Assert.Equal(0, SendReceive(sp, Task.CFG_READ_BD_COM, ref data, 76, out int retval));
                Assert.Equal(6, retval);
            }
        }

        [Fact]
        public void ClosedPortGivesZero()
        {
            using (var sp = new SerialPort(MeterLine.PortName))
            {
                byte[] data = new byte[28];

                Assert.Equal(0, SendReceive(sp, Task.CFG_DFT_BD_COM, ref data, 0, out int retval));
                Assert.Equal(0, retval);
            }
        }

        [Fact]
        public void SilentLineGivesZeroAfterTimeout()
        {
            using (var line = new MeterLine())
            using (var sp = new SerialPort(MeterLine.PortName) { ReadTimeout = 500 })
            {
                sp.Open();
                var request = line.Answer(req => new byte[0]);
                byte[] data = new byte[28];
                var watch = Stopwatch.StartNew();

                Assert.Equal(0, SendReceive(sp, Task.CFG_DFT_BD_COM, ref data, 0, out int retval));
                Assert.Equal(0, retval);
                Assert.True(watch.ElapsedMilliseconds >= 500);
                Assert.Equal(8, request.Result.Length);
            }
        }
    }
}
