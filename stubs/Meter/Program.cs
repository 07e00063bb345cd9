// Stand-in for one digital multimeter (DMM) on a serial port. It is not part of Final_DMM: it
// plays the device so that the program can be run and tested without one.
//
// It makes a pseudo-terminal, links its terminal end to the given name (e.g. /dev/ttyUSB0, which
// SerialPort.GetPortNames() lists) and talks the meter frames on it:
// - a start request (5E 01, 16 bytes, or 18 bytes with the checksum in byte 17) makes it send a
//   frame at once and then one every 250 ms, until a stop request (5E 00). A 16-byte request
//   brings 16-byte frames, an 18-byte request 18-byte frames. Other input is ignored.
// - frame: 24, function, count (3 bytes, bit 7 of the first = minus), secondary count (3 bytes),
//   flags (byte 8), range, hour, minute, second, day, month (BCD), byte 15; in 18-byte frames then
//   byte 16 = 0 and the checksum 256 - (sum of bytes 0..16) mod 256. Where that sum is a multiple
//   of 256 (a checksum of 256 fails the program's Convert.ToByte) or the checksum would be 0x24 (a
//   frame start to the decoders that look for it), byte 16, which no decoder reads, is 1 instead.
// - while no program holds the port open, frames are dropped, as on a closed serial port.
//
// Usage: mono Meter.exe PORT FUNCTION RANGE COUNT [STEP [LOW HIGH]] [sub=N] [flags=N] [b15=N]
//   FUNCTION  byte 1 as the decimal number the decoders read: tens = function, units = sub-function
//             (30 V DC, 31 V AC+DC, 50 resistance, 90 mA DC, 100 A DC, ...)
//   RANGE     byte 9, decimal: tens = primary range, units = secondary range
//   COUNT     the first count shown; negative counts are sent with the minus bit
//   STEP      added to the count after each frame (default 0); it wraps within LOW..HIGH
//             (default 0..59999).
//   sub=N     secondary count (default 0); flags=N byte 8 (default 0); b15=N byte 15 (default 0x20,
//             AUTO). Numbers may be written in hex with 0x.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;

namespace Meter
{
    static class Program
    {
        const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800, F_SETFL = 4;
        const short POLLIN = 1, POLLHUP = 0x10;
        const int EINTR = 4, EAGAIN = 11, TCOFLUSH = 1, TCSANOW = 0;
        const int Period = 250;

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcflush(int fd, int queue);
        [DllImport("libc", SetLastError = true)] static extern int fcntl(int fd, int cmd, int arg);
        [DllImport("libc", SetLastError = true)] static extern int poll([In, Out] PollFd[] fds, UIntPtr n, int timeout);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, UIntPtr n);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, UIntPtr n);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] static extern int unlink(string path);
        [DllImport("libc", SetLastError = true)] static extern IntPtr readlink(string path, byte[] buf, UIntPtr n);

        static int master;
        static int function, range, flags, byte15 = 0x20;
        static int count, step, low, high = 59999, sub;
        static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        static byte[] pending;
        static int pendingOffset;

        static int Main(string[] args)
        {
            try
            {
                Parse(args);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Meter: " + ex.Message);
                Console.Error.WriteLine("usage: Meter.exe PORT FUNCTION RANGE COUNT [STEP [LOW HIGH]] [sub=N] [flags=N] [b15=N]");
                return 2;
            }
            string link = args[0];

            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                return Fail("cannot make a pseudo-terminal");
            string slave = Marshal.PtrToStringAnsi(ptsname(master));
            byte[] termios = new byte[256];
            if (tcgetattr(master, termios) == 0)
            {
                cfmakeraw(termios);
                tcsetattr(master, TCSANOW, termios);
            }
            fcntl(master, F_SETFL, O_NONBLOCK);
            if (symlink(slave, link) != 0)
            {
                // An old link (from a meter that was killed) is replaced; anything else is left.
                if (readlink(link, new byte[256], (UIntPtr)256).ToInt64() < 0)
                    return Fail("cannot link " + link + " to " + slave);
                unlink(link);
                if (symlink(slave, link) != 0)
                    return Fail("cannot link " + link + " to " + slave);
            }
            Console.WriteLine("Meter on " + link + " -> " + slave);

            Run();
            return 0;
        }

        static int Fail(string what)
        {
            Console.Error.WriteLine("Meter: " + what + " (errno " + Marshal.GetLastWin32Error() + ")");
            return 1;
        }

        static void Parse(string[] args)
        {
            if (args.Length < 4)
                throw new ArgumentException("too few arguments");
            var numbers = new List<int>();
            for (int i = 1; i < args.Length; i++)
            {
                string[] kv = args[i].Split('=');
                if (kv.Length == 1)
                {
                    numbers.Add(Number(kv[0]));
                    continue;
                }
                int v = Number(kv[1]);
                switch (kv[0])
                {
                    case "sub": sub = v; break;
                    case "flags": flags = v; break;
                    case "b15": byte15 = v; break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            if (numbers.Count != 3 && numbers.Count != 4 && numbers.Count != 6)
                throw new ArgumentException("expected FUNCTION RANGE COUNT [STEP [LOW HIGH]]");
            function = numbers[0];
            range = numbers[1];
            count = numbers[2];
            if (numbers.Count > 3)
                step = numbers[3];
            if (numbers.Count > 5)
            {
                low = numbers[4];
                high = numbers[5];
            }
            if (function > 255 || range > 255 || flags > 255 || byte15 > 255 || function < 0 || range < 0 || flags < 0 || byte15 < 0)
                throw new ArgumentException("FUNCTION, RANGE, flags and b15 are bytes (0..255)");
            if (low > high || count < low || count > high || Math.Abs(low) > 0x7FFFFF || Math.Abs(high) > 0x7FFFFF)
                throw new ArgumentException("COUNT must lie in LOW..HIGH, within -8388607..8388607");
            if (Math.Abs(sub) > 0x7FFFFF)
                throw new ArgumentException("sub=" + sub + " lies outside -8388607..8388607");
        }

        static int Number(string s)
        {
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return int.Parse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return int.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }

        static int Wrap(int value)
        {
            int span = high - low + 1;
            return low + (int)((((long)value - low) % span + span) % span);
        }

        static void Advance()
        {
            if (step == 0)
                return;
            count = Wrap(count + step);
        }

        static void PutCount(byte[] f, int at, int value)
        {
            int m = Math.Abs(value);
            f[at] = (byte)(((m >> 16) & 0x7F) | (value < 0 ? 0x80 : 0));
            f[at + 1] = (byte)(m >> 8);
            f[at + 2] = (byte)m;
        }

        static byte Bcd(int v)
        {
            return (byte)((v / 10) * 16 + v % 10);
        }

        static byte[] Frame(int length)
        {
            byte[] f = new byte[length];
            DateTime now = DateTime.Now;
            f[0] = 0x24;
            f[1] = (byte)function;
            PutCount(f, 2, count);
            PutCount(f, 5, sub);
            f[8] = (byte)flags;
            f[9] = (byte)range;
            f[10] = Bcd(now.Hour);
            f[11] = Bcd(now.Minute);
            f[12] = Bcd(now.Second);
            f[13] = Bcd(now.Day);
            f[14] = Bcd(now.Month);
            f[15] = (byte)byte15;
            if (length == 18)
            {
                int sum = 0;
                for (int i = 0; i < 16; i++)
                    sum += f[i];
                if (sum % 256 == 0 || 256 - sum % 256 == 0x24)
                    f[16] = 1;
                sum += f[16];
                f[17] = (byte)(256 - sum % 256);
            }
            return f;
        }

        /// <summary>
        /// Writes what is left of the frame in hand. A frame the reader has no room for stays in
        /// hand, and new frames are dropped until it is gone, so that frames never break apart.
        /// </summary>
        static void Flush()
        {
            while (pending != null)
            {
                long n = (long)write(master, SubArray(pending, pendingOffset), (UIntPtr)(pending.Length - pendingOffset));
                if (n < 0)
                {
                    int e = Marshal.GetLastWin32Error();
                    if (e == EAGAIN || e == EINTR)
                        return;
                    pending = null;
                    return;
                }
                pendingOffset += (int)n;
                if (pendingOffset >= pending.Length)
                    pending = null;
            }
        }

        static byte[] SubArray(byte[] a, int from)
        {
            if (from == 0)
                return a;
            byte[] b = new byte[a.Length - from];
            Array.Copy(a, from, b, 0, b.Length);
            return b;
        }

        static void Send(byte[] frame)
        {
            Flush();
            if (pending != null)
                return;
            pending = frame;
            pendingOffset = 0;
            Flush();
        }

        static long Now()
        {
            return clock.ElapsedMilliseconds;
        }

        static void Run()
        {
            var input = new List<byte>();
            var fds = new PollFd[] { new PollFd { fd = master, events = POLLIN } };
            byte[] buf = new byte[4096];
            bool streaming = false, closed = true;
            int length = 18;
            long next = 0, lastInput = 0;

            while (true)
            {
                int timeout = streaming ? (int)Math.Max(0, Math.Min(Period, next - Now())) : Period;
                if (input.Count >= 16)
                    timeout = Math.Min(timeout, 20);
                fds[0].revents = 0;
                if (poll(fds, (UIntPtr)1, timeout) < 0 && Marshal.GetLastWin32Error() != EINTR)
                    return;

                bool hup = (fds[0].revents & POLLHUP) != 0;
                if ((fds[0].revents & POLLIN) != 0)
                {
                    long n = (long)read(master, buf, (UIntPtr)buf.Length);
                    for (int i = 0; i < n; i++)
                        input.Add(buf[i]);
                    if (n > 0)
                        lastInput = Now();
                }
                if (!hup)
                    closed = false;

                while (true)
                {
                    int start = input.IndexOf(0x5E);
                    if (start < 0)
                    {
                        input.Clear();
                        break;
                    }
                    input.RemoveRange(0, start);
                    if (input.Count < 16)
                        break;
                    // A 16-byte request is followed by nothing or by the next request's 5E; an
                    // 18-byte request has a zero in byte 16.
                    int size;
                    if (input.Count > 16)
                        size = input[16] == 0 ? 18 : 16;
                    else if (Now() - lastInput < 20 && !hup)
                        break;
                    else
                        size = 16;
                    if (input.Count < size)
                    {
                        if (Now() - lastInput < 500 && !hup)
                            break;
                        input.RemoveAt(0);
                        continue;
                    }
                    byte[] request = input.GetRange(0, size).ToArray();
                    input.RemoveRange(0, size);
                    if (size == 18)
                    {
                        int sum = 0;
                        for (int i = 0; i < 17; i++)
                            sum += request[i];
                        if (request[17] != (byte)(256 - sum % 256))
                            continue;
                    }
                    if (request[1] == 1)
                    {
                        streaming = true;
                        length = size;
                        next = Now();
                    }
                    else if (request[1] == 0)
                        streaming = false;
                }

                if (hup)
                {
                    // Nobody holds the port (a request written just before the close has been
                    // taken above): what was sent and not read is lost, as on a closed serial port.
                    if (!closed)
                        tcflush(master, TCOFLUSH);
                    closed = true;
                    input.Clear();
                    pending = null;
                }

                if (streaming && Now() >= next)
                {
                    if (!closed)
                        Send(Frame(length));
                    Advance();
                    next += Period;
                    if (next < Now())
                        next = Now() + Period;
                }
                else if (!closed)
                    Flush();

                if (hup && (fds[0].revents & POLLIN) == 0)
                    Thread.Sleep(20);
            }
        }
    }
}
