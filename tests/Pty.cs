using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace GARDAREL.Tests
{
    /// <summary>
    /// A pseudo-terminal whose slave the program opens as its port, so that a test reads what
    /// the program sends and writes what it receives.
    /// </summary>
    sealed class Pty : IDisposable
    {
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] static extern int write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] static extern int close(int fd);

        private readonly int _Master = posix_openpt(2 | 0x100 | 0x800); // O_RDWR | O_NOCTTY | O_NONBLOCK
        internal string Slave { get; }

        internal Pty()
        {
            grantpt(_Master);
            unlockpt(_Master);
            Slave = Marshal.PtrToStringAnsi(ptsname(_Master));
        }

        /// <summary>Reads until length characters have come, or two seconds have passed.</summary>
        internal string Read(int length)
        {
            StringBuilder text = new StringBuilder();
            byte[] buffer = new byte[4096];
            Stopwatch watch = Stopwatch.StartNew();
            while (text.Length < length && watch.Elapsed.TotalSeconds < 2)
            {
                int n = read(_Master, buffer, (IntPtr)buffer.Length);
                if (n > 0)
                {
                    text.Append(Encoding.ASCII.GetString(buffer, 0, n));
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
            return text.ToString();
        }

        internal void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            write(_Master, bytes, (IntPtr)bytes.Length);
        }

        public void Dispose()
        {
            close(_Master);
        }
    }
}
