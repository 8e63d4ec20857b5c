using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EleCalibration.Tests
{
    ///<summary>
    /// A socat pty pair: the program's end is linked at a /dev/ttyUSB name, so 端口 lists it, and
    /// the test plays the meter on the other end.
    ///</summary>
    sealed class MeterLine : IDisposable
    {
        public const string PortName = "/dev/ttyUSB90";
        private const string MeterEnd = "/tmp/EleCalibration.Tests.meter";
        private readonly Process socat;
        private readonly SerialPort meter = new SerialPort(MeterEnd) { ReadTimeout = 5000 };

        public MeterLine()
        {
            File.Delete(PortName);
            File.Delete(MeterEnd);
            socat = Process.Start("socat", $"PTY,link={PortName},raw,echo=0 PTY,link={MeterEnd},raw,echo=0");
            for (int i = 0; i < 50 && !(File.Exists(PortName) && File.Exists(MeterEnd)); i++)
            {
                Thread.Sleep(100);
            }
            meter.Open();
        }

        ///<summary>
        /// Answers the next request in the background: reads its header and, for a write, its
        /// payload, then sends what reply makes of them. The result is the request.
        ///</summary>
        public System.Threading.Tasks.Task<byte[]> Answer(Func<byte[], byte[]> reply)
        {
            return System.Threading.Tasks.Task.Run(() =>
            {
                byte[] head = Receive(8);
                byte[] request = head.Concat(Receive(head[4] == 0x02 || head[4] == 0x04 ? head[5] : 0)).ToArray();
                byte[] bytes = reply(request);
                meter.Write(bytes, 0, bytes.Length);
                return request;
            });
        }

        ///<summary>
        /// A reply frame: the request's header with num set to the payload's length, the payload
        /// and two check bytes.
        ///</summary>
        public static byte[] Frame(byte[] request, byte[] payload)
        {
            byte[] frame = request.Take(8).Concat(payload).Concat(new byte[2]).ToArray();
            frame[5] = (byte)payload.Length;
            return frame;
        }

        ///<summary>
        /// Registers as the meter sends them: little-endian uint32 in calic_data_t order.
        ///</summary>
        public static byte[] Registers(params uint[] regs)
        {
            return regs.Concat(new uint[19 - regs.Length]).SelectMany(BitConverter.GetBytes).ToArray();
        }

        ///<summary>
        /// Bytes the program sent that no answer has read.
        ///</summary>
        public int Pending
        {
            get { return meter.BytesToRead; }
        }

        private byte[] Receive(int count)
        {
            byte[] buff = new byte[count];
            for (int got = 0; got < count; got += meter.Read(buff, got, count - got))
            {
            }
            return buff;
        }

        public void Dispose()
        {
            meter.Close();
            socat.Kill();
            socat.WaitForExit();
            File.Delete(PortName);
            File.Delete(MeterEnd);
        }
    }
}
