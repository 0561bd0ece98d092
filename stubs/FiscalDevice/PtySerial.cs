// Stands in for the fiscal register's serial line: a pseudo-terminal whose slave is linked as
// /dev/ttyUSB<n>, so SerialPort.GetPortNames() lists it. Frames in: STX, 2-byte length (low
// byte first), payload, ETX, XOR of all bytes before it. Answer out: XML, ETX, XOR of XML+ETX.
// A frame with a wrong XOR gets NAK. Only frames sent at the register's line speed (its COM
// setting, SET COM) are answered; at any other speed they are noise to it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace FiscalDevice
{
    public class PtySerial
    {
        private const int O_RDWR = 2, O_NOCTTY = 0x100, TCSANOW = 0, TCIFLUSH = 0;
        private const byte STX = 0x02, ETX = 0x03, NAK = 0x15;

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] private static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int tcflush(int fd, int queue);
        [DllImport("libc", SetLastError = true)] private static extern uint cfgetospeed(byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] private static extern int unlink(string path);

        private int master = -1, slave = -1;
        private readonly Register register;
        public string LinkName { get; private set; }

        private PtySerial(Register register_)
        {
            register = register_;
        }

        public static PtySerial Start(string linkName, Register register)
        {
            var pty = new PtySerial(register);
            pty.Open(linkName);
            new Thread(pty.Loop) { IsBackground = true }.Start();
            return pty;
        }

        private void Open(string linkName)
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException("no pseudo-terminal: errno " + Marshal.GetLastWin32Error());
            string slaveName = Marshal.PtrToStringAnsi(ptsname(master));
            // one slave descriptor stays open here, so the master never sees a hangup when the
            // program closes the port after a command
            slave = open(slaveName, O_RDWR | O_NOCTTY);
            if (slave < 0)
                throw new IOException("cannot open " + slaveName);
            byte[] termios = new byte[256];
            if (tcgetattr(slave, termios) == 0)
            {
                cfmakeraw(termios);
                tcsetattr(slave, TCSANOW, termios);
            }
            // a link left by an earlier run is replaced; a real device file is not touched
            Mono.Unix.Native.Stat st;
            if (Mono.Unix.Native.Syscall.lstat(linkName, out st) == 0
                && (st.st_mode & Mono.Unix.Native.FilePermissions.S_IFMT) != Mono.Unix.Native.FilePermissions.S_IFLNK)
                throw new IOException(linkName + " exists and is not a link");
            unlink(linkName);
            if (symlink(slaveName, linkName) != 0)
                throw new IOException("cannot link " + linkName + ": errno " + Marshal.GetLastWin32Error());
            LinkName = linkName;
        }

        public void Stop()
        {
            if (LinkName != null)
                unlink(LinkName);
            LinkName = null;
        }

        private void Loop()
        {
            var frame = new List<byte>();
            byte[] buf = new byte[4096];
            while (true)
            {
                long n = read(master, buf, (IntPtr)buf.Length).ToInt64();
                if (n <= 0)
                {
                    Thread.Sleep(50);
                    continue;
                }
                for (int i = 0; i < n; i++)
                {
                    byte b = buf[i];
                    // bytes before STX are line noise
                    if (frame.Count == 0 && b != STX)
                        continue;
                    frame.Add(b);
                    // STX, two length bytes, payload up to ETX, then the XOR byte
                    if (frame.Count >= 5 && frame[frame.Count - 2] == ETX && frame.IndexOf(ETX, 3) == frame.Count - 2)
                    {
                        Answer(frame.ToArray());
                        frame.Clear();
                    }
                }
            }
        }

        private void Answer(byte[] frame)
        {
            byte xor = 0;
            for (int i = 0; i < frame.Length - 1; i++)
                xor ^= frame[i];
            if (xor != frame[frame.Length - 1])
            {
                Send(new[] { NAK });
                return;
            }
            if (LineSpeed() != register.ComBaudRate)
                return;
            string command = Messages.Text.GetString(frame, 3, frame.Length - 5);
            string answer = register.Execute(command);
            Console.WriteLine($"COM < {command}\nCOM > {answer}");
            var reply = new List<byte>(Messages.Text.GetBytes(answer)) { ETX };
            byte lrc = 0;
            foreach (byte b in reply)
                lrc ^= b;
            reply.Add(lrc);
            // answers the program did not wait for are dropped before the new one
            tcflush(slave, TCIFLUSH);
            Send(reply.ToArray());
        }

        /// <summary>
        /// The speed the program set on the line (termios of the pseudo-terminal), in baud.
        /// </summary>
        private int LineSpeed()
        {
            byte[] termios = new byte[256];
            if (tcgetattr(slave, termios) != 0)
                return 0;
            // Linux speed codes: B9600 13, B19200 14, B38400 15, B57600 0x1001, B115200 0x1002
            switch (cfgetospeed(termios))
            {
                case 13: return 9600;
                case 14: return 19200;
                case 15: return 38400;
                case 0x1001: return 57600;
                case 0x1002: return 115200;
                default: return 0;
            }
        }

        private void Send(byte[] data)
        {
            write(master, data, (IntPtr)data.Length);
        }
    }
}
