/*
 * Builds a calibration configuration frame, sends it over a serial port and returns the reply's
 * payload. Every frame starts with an 8-byte header written through a CfgHead pointer, and the two
 * write sub-commands append a payload after it. The reply is read back through SerialTask, and its
 * first 8 bytes and last 2 bytes are removed.
 */
using System;
using System.IO.Ports;

namespace EleCalibration
{
    class Task
    {
        /// <summary>
        /// Every frame carries CFG_COMMAND in cmd and CFG_CALIC_DATA in type; only rwtp, station
        /// and num vary per call.
        /// </summary>
        public const int CFG_COMMAND = 0x89;
        public const int CFG_CALIC_DATA = 0xf0;

        /// <summary>
        /// Sub-command codes for rwtp; only CFG_WRITE_BD_COM and CFG_WRITE_FLASH_COM make
        /// send_receive append data to the frame.
        /// </summary>
        public const int CFG_DFT_BD_COM = 0x00;
        public const int CFG_READ_BD_COM = 0x01;
        public const int CFG_WRITE_BD_COM = 0x02;
        public const int CFG_READ_FLASH_COM = 0x03;
        public const int CFG_WRITE_FLASH_COM = 0x04;
        public const int CFG_CALIC_RUN_COM = 0x05;
        public const int CFG_READ_NML_COM = 0x10;

        /// <summary>
        /// Header is sent by overlaying this struct on the first 8 bytes, so field order and sizes
        /// fix the frame layout; reserved is left zero.
        /// </summary>
        public unsafe struct CfgHead
        {
            public byte station;
            public byte cmd;
            public byte reserved;
            public byte type;
            public byte rwtp;
            public byte num;
            public ushort start;
        }

        /// <summary>
        /// Holds 19 uint fields, 76 bytes with the default sequential layout.
        /// </summary>
        public unsafe struct calic_data_t
        {
            public uint reg_ua;
            public uint reg_ub;
            public uint reg_uc;

            public uint reg_ia;
            public uint reg_ib;
            public uint reg_ic;
            public uint reg_in;

            public uint reg_pta;
            public uint reg_ptb;
            public uint reg_ptc;

            public uint reg_qta;
            public uint reg_qtb;
            public uint reg_qtc;

            public uint reg_sta;
            public uint reg_stb;
            public uint reg_stc;

            public uint reg_pfa;
            public uint reg_pfb;
            public uint reg_pfc;
        }

        /// <summary>
        /// Holds 20 int fields, 80 bytes with the default sequential layout.
        /// </summary>
        public unsafe struct calic_param_t
        {
            public int VGainA;
            public int VGainB;
            public int VGainC;

            public int IGainA;
            public int IGainB;
            public int IGainC;
            public int IGainN;

            public int PGainA;
            public int PGainB;
            public int PGainC;

            public int VOffA;
            public int VOffB;
            public int VOffC;

            public int IOffA;
            public int IOffB;
            public int IOffC;
            public int IOffN;

            public int POffA;
            public int POffB;
            public int POffC;
        }

        /// <summary>
        /// Returns the payload length, or 0 when sending fails or the reply is shorter than 10
        /// bytes; on success data is replaced by the payload, and retval holds the transmit or
        /// receive count.
        /// </summary>
        public unsafe int send_receive(SerialPort sp, byte station, byte rwtp, ref byte[]data, byte num, out int retval)
        {
            byte[] databuff;

            // A write frame with num = 20 is 28 bytes; a read frame is always 8 bytes, and the
            // incoming data is ignored.
            if ((rwtp == CFG_WRITE_FLASH_COM)
                || (rwtp == CFG_WRITE_BD_COM))
                databuff = new byte[8 + num];
            else
                databuff = new byte[8];

            // The array is pinned so the header pointer can write its first 8 bytes in place;
            // start is always 0.
            fixed (byte* p = databuff)
            {
                CfgHead* pCH = (CfgHead*)p;
                pCH->station = station;
                pCH->cmd = CFG_COMMAND;
                pCH->type = CFG_CALIC_DATA;
                pCH->rwtp = rwtp;
                pCH->num = num;
                pCH->start = 0;

                if ((rwtp == CFG_WRITE_FLASH_COM)
                    || (rwtp == CFG_WRITE_BD_COM))
                {
                    // This throws if data holds fewer than num bytes.
                    Array.Copy(data, 0, databuff, 8, num);
                }

            }

            retval = SerialTask.sp_tx_send(sp, databuff, databuff.Length);

            if (retval > 0)
            {
                retval = SerialTask.sp_rx_receive(sp, out databuff);
                // A 30-byte reply yields a 20-byte payload, taken from offset 8 with the final 2
                // bytes dropped.
                if (retval < 10)
                    return 0;

                data = new byte[databuff.Length - 10];

                Array.Copy(databuff, 8, data, 0, data.Length);

                return data.Length;
            }
            else
            {
                // retval is reset here, so callers see 0 rather than the send result.
                retval = 0;
                return 0;
            }
        }

    }
}
