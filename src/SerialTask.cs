using System;
using System.IO;
using System.IO.Ports;

namespace EleCalibration
{
    class SerialTask
    {
        /// <summary>
        /// Quiet time on the line, in ms, that ends a reply once its first byte has come.
        /// </summary>
        public const int RX_GAP = 50;

        /// <summary>
        /// Writes the first len bytes of data and returns how many went out; 0 when the port is
        /// not open or the write fails.
        /// </summary>
        public static int sp_tx_send(SerialPort sp, byte[] data, int len)
        {
            try
            {
                sp.Write(data, 0, len);
                return len;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Receives one reply: waits up to sp.ReadTimeout for its first byte, then reads until the
        /// line stays quiet for RX_GAP ms. data holds exactly the bytes received, empty when none
        /// came in time or the port failed.
        /// </summary>
        public static int sp_rx_receive(SerialPort sp, out byte[] data)
        {
            MemoryStream rxbuff = new MemoryStream();
            byte[] chunk = new byte[256];
            int timeout = sp.ReadTimeout;

            try
            {
                rxbuff.Write(chunk, 0, sp.Read(chunk, 0, chunk.Length));
                sp.ReadTimeout = RX_GAP;
                while (true)
                {
                    rxbuff.Write(chunk, 0, sp.Read(chunk, 0, chunk.Length));
                }
            }
            catch (TimeoutException)
            {
            }
            catch (Exception)
            {
                rxbuff.SetLength(0);
            }
            finally
            {
                sp.ReadTimeout = timeout;
            }

            data = rxbuff.ToArray();
            return data.Length;
        }
    }
}
