// Stand-in for the energy meter board (L721 / SU306N) on the far end of the serial line.
// socat joins its standard input and output to a pseudo-terminal; it answers the calibration
// frames that Task.send_receive builds and logs every frame on standard error.
using System;
using System.IO;
using System.Linq;

namespace Meter
{
    class Program
    {
        /// <summary>
        /// Raw (--raw) and live (--live) registers in calic_data_t order, and the calibration
        /// parameters last written, in calic_param_t order.
        /// </summary>
        static uint[] raw = new uint[19];
        static uint[] live = new uint[19];
        static int[] param = new int[20];

        static int Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                uint[] regs = args[i] == "--raw" ? raw : args[i] == "--live" ? live : null;
                if (regs == null)
                {
                    Console.Error.WriteLine("usage: Meter.exe [--raw V,V,...] [--live V,V,...]");
                    return 2;
                }
                uint[] values = args[i + 1].Split(',').Select(uint.Parse).ToArray();
                Array.Copy(values, regs, Math.Min(values.Length, regs.Length));
            }

            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            byte[] head = new byte[8];
            while (ReadFull(input, head))
            {
                byte rwtp = head[4];
                byte[] payload = new byte[rwtp == 0x02 || rwtp == 0x04 ? head[5] : 0];
                if (!ReadFull(input, payload))
                {
                    break;
                }
                Log("received", head.Concat(payload));

                byte[] reply;
                switch (rwtp)
                {
                    case 0x00:
                        Array.Clear(param, 0, param.Length);
                        reply = new byte[0];
                        break;
                    case 0x01:
                        reply = Registers(raw, head[5]);
                        break;
                    case 0x02:
                    case 0x04:
                        Buffer.BlockCopy(payload, 0, param, 0, Math.Min(payload.Length, param.Length * 4));
                        Console.Error.WriteLine("parameters: " + string.Join(" ", param));
                        reply = new byte[0];
                        break;
                    case 0x10:
                        reply = Registers(live, head[5]);
                        break;
                    default:
                        continue;
                }

                byte[] frame = new byte[8 + reply.Length + 2];
                frame[0] = head[0];
                frame[1] = head[1];
                frame[3] = head[3];
                frame[4] = rwtp;
                frame[5] = (byte)reply.Length;
                reply.CopyTo(frame, 8);
                int sum = frame.Take(8 + reply.Length).Sum(b => b);
                frame[8 + reply.Length] = (byte)sum;
                frame[9 + reply.Length] = (byte)(sum >> 8);
                output.Write(frame, 0, frame.Length);
                output.Flush();
                Log("sent", frame);
            }
            return 0;
        }

        /// <summary>
        /// The first num bytes of the registers, little-endian.
        /// </summary>
        static byte[] Registers(uint[] regs, int num)
        {
            byte[] bytes = new byte[num];
            Buffer.BlockCopy(regs, 0, bytes, 0, Math.Min(num, regs.Length * 4));
            return bytes;
        }

        static bool ReadFull(Stream input, byte[] buff)
        {
            for (int got = 0, n; got < buff.Length; got += n)
            {
                n = input.Read(buff, got, buff.Length - got);
                if (n <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        static void Log(string what, System.Collections.Generic.IEnumerable<byte> frame)
        {
            Console.Error.WriteLine(what + ": " + string.Join(" ", frame.Select(b => b.ToString("X2"))));
        }
    }
}
