// Stand-in for the radio (a device) at the other end of the USB serial link. It opens a
// pseudo-terminal, links its slave into the WIN32_SERIALPORT_DIR folder under the given name and
// answers, one reply per frame, the frames that SerialManager.SendSerial sends, keeping the
// radio's flash (0xE80000 up to 0x1000000) in memory.
// Usage: mono Radio.exe <link name> <version, 8 characters> <flash file> [flash ID]
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Radio
{
    static class Program
    {
        const int FlashBase = 0xE80000;
        const int FlashSize = 0x180000;

        static byte[] flash = Enumerable.Repeat((byte)0xFF, FlashSize).ToArray();

        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern int read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] static extern int write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);

        const int O_RDWR = 2;
        const int O_NOCTTY = 0x100;

        static int Main(string[] args)
        {
            string linkName = args[0];
            string version = args[1];
            string flashFile = args[2];
            string flashID = args.Length > 3 ? args[3] : "AM059N\0\0\0\0";

            int master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                Console.Error.WriteLine("posix_openpt failed: " + Marshal.GetLastWin32Error());
                return 1;
            }
            string slave = Marshal.PtrToStringAnsi(ptsname(master));
            // The slave stays open here, so reads do not fail while the program has the port
            // closed.
            int slaveFd = open(slave, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            tcgetattr(slaveFd, termios);
            cfmakeraw(termios);
            tcsetattr(slaveFd, 0, termios);

            string dir = Environment.GetEnvironmentVariable("WIN32_SERIALPORT_DIR") ?? "/dev/serial/by-id";
            symlink(slave, Path.Combine(dir, linkName));

            StringBuilder frame = new StringBuilder();
            byte[] buffer = new byte[4096];
            while (true)
            {
                int n = read(master, buffer, (IntPtr)buffer.Length);
                if (n <= 0)
                {
                    System.Threading.Thread.Sleep(10);
                    continue;
                }
                for (int i = 0; i < n; i++)
                {
                    char c = (char)buffer[i];
                    // Anything outside a frame, such as the ';' after "\r\n;", is skipped.
                    if (frame.Length == 0 && c != '#')
                    {
                        continue;
                    }
                    frame.Append(c);
                    if (frame.Length >= 2 && frame[frame.Length - 2] == '\r' && c == '\n')
                    {
                        string reply = Answer(frame.ToString(0, frame.Length - 2), version, flashID, flashFile);
                        frame.Clear();
                        if (reply != null)
                        {
                            byte[] bytes = Encoding.ASCII.GetBytes(reply);
                            write(master, bytes, (IntPtr)bytes.Length);
                        }
                    }
                }
            }
        }

        static string CheckSum(string text)
        {
            char sum = text[0];
            for (int i = 1; i < text.Length; i++)
            {
                sum ^= text[i];
            }
            return ((byte)sum).ToString("X2");
        }

        static string Status(bool ok)
        {
            string text = "#CFLSD\t" + (ok ? "00" : "01") + "\t";
            return text + CheckSum(text) + "\r\n";
        }

        static string Answer(string frame, string version, string flashID, string flashFile)
        {
            int tab = frame.LastIndexOf('\t');
            if (tab >= 0 && frame.Substring(tab + 1) != CheckSum(frame.Substring(0, tab + 1)))
            {
                return "#CMDSM\r\n";
            }
            string[] fields = frame.Split('\t');
            switch (fields[0])
            {
                case "#CFLSL":
                    return fields[1] == "02" ? "#CMDOK\r\n" : "#CMDER\r\n";
                case "#CVRRQ":
                    string text = "#CVRDQ\t" + version + "\t";
                    return text + CheckSum(text) + "\r\n";
                case "#CMDNR":
                    return "#CMDND\r\n";
                case "#CFLID":
                    return Status(fields[1] == flashID);
                case "#CMDSY":
                    return "#CMDOK\r\n";
                case "#CFLMC":
                    if (fields[1] == "03")
                    {
                        File.WriteAllBytes(flashFile, flash);
                        return "#CMDOK\r\n";
                    }
                    return fields[1] == "01" ? "#CMDOK\r\n" : "#CMDER\r\n";
                case "#CFLER":
                    for (int i = 0; i < FlashSize; i++)
                    {
                        flash[i] = 0xFF;
                    }
                    return "#CMDOK\r\n";
                case "#CFLCB":
                    return flash.All(b => b == 0xFF) ? "#CMDOK\r\n" : "#CMDER\r\n";
                case "#CFLSR":
                    return Status(true);
                case "#CMDOK":
                    return null;
                case "#CFLWR":
                    int address = Convert.ToInt32(fields[1], 16) - FlashBase;
                    int size = Convert.ToInt32(fields[2], 16);
                    if (address < 0 || address + size > FlashSize)
                    {
                        return Status(false);
                    }
                    for (int i = 0; i < size; i++)
                    {
                        flash[address + i] = Convert.ToByte(fields[3].Substring(i * 2, 2), 16);
                    }
                    return Status(true);
                default:
                    return "#CMDUN\r\n";
            }
        }
    }
}
