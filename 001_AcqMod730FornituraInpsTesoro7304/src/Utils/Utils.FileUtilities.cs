/*
 * Detects a file's MIME type by reading up to its first 4096 bytes and passing them, with the
 * path, to the Windows urlmon FindMimeFromData function through P/Invoke.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace AcqMod730.FornituraInpsTesoro7304.Utils
{
    internal static class FileUtilities
    {
        #region Native mime type

        [DllImport(@"urlmon.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int FindMimeFromData(IntPtr pBC, [MarshalAs(UnmanagedType.LPWStr)] string pwzUrl, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 3)] byte[] pBuffer, int cbSize, [MarshalAs(UnmanagedType.LPWStr)]  string pwzMimeProposed, int dwMimeFlags, out IntPtr ppwzMimeOut, int dwReserved);

        #endregion

        /// <summary>
        /// Mime type di un file in input
        /// </summary>
        internal static string GetMimeFromFile(string file)
        {
            if (!File.Exists(file))
                throw new FileNotFoundException(file + " not found");

            FileStream fs = File.OpenRead(file);
            // The sample is capped at 4096 bytes: a 10,000-byte file gives 4096, and a 300-byte
            // file gives 300.
            int maxContent = (int)new FileInfo(file).Length;
            if (maxContent > 4096)
                maxContent = 4096;
            byte[] buf = new byte[maxContent];
            fs.Read(buf, 0, maxContent);
            fs.Close();

            var result = FindMimeFromData(IntPtr.Zero, file, buf, maxContent, null, 0, out var mimeTypePtr, 0);
            // A non-zero HRESULT is turned into the matching .NET exception.
            if (result != 0)
                throw Marshal.GetExceptionForHR(result);

            string mime = Marshal.PtrToStringUni(mimeTypePtr);
            // The native string is allocated with the COM task allocator, so it is copied into a
            // managed string first and then freed.
            Marshal.FreeCoTaskMem(mimeTypePtr);

            return mime;
        }
    }
}
