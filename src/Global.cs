/*
 * Holds static state shared across the forms, plus a serial read helper.
 */
using System;
using System.IO.Ports;

namespace MA5042
{
    public class Global
    {
        public static Boolean DeviceOn;
        public static byte DrawOn;

        public static Boolean VWMouseDown;
        public static int VWMouseDownX;
        public static int VWMouseDownY;
        public static int VWSelectNum;
        public static int VWANAreaNum;
        public static System.Drawing.Image DefaultImage;
        public static Byte TV_Num;
        public static int[] OutputInfo;
        /// <summary>
        /// Returns the number of bytes SerialPort.Read placed at the start of buf, at most Len; any
        /// exception, such as a read timeout, is swallowed and yields 0, the same as an empty read.
        /// </summary>
        public static int RS232Read(SerialPort m_RS232, byte[] buf, int Len)
        {
            try
            {
                return m_RS232.Read(buf, 0, Len);
            }
            catch
            {
            }
            return 0;
        }
    }
}
