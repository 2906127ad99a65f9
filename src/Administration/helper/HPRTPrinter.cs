/*
 * Declares one stdcall import from hprtio_api that takes a byte buffer and its length.
 */
using System.Runtime.InteropServices;

namespace Administration.helper
{
    public class HPRTPrinter
    {
        [DllImport("hprtio_api", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetUsbDescList(byte[] buf, int buflen);
    }
}
