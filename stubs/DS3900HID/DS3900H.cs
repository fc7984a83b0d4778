// Stand-in for the DS3900HID USB-to-I2C adapter library. This is NOT the vendor library: it only
// serves the 16 calls the form makes, from a plain-text register file, so that the program's online
// code can run without the kit.
// The adapter is present only when the environment variable DS3900H_REGISTERS names that file;
// otherwise OpenDS3900H() returns false, as with no adapter plugged in.
// File: one register per line, "address page command byte byte ..." in hex, 8-bit address, e.g.
// "9A 00 8B E8 03" = READ_VOUT 1000 mV on page 0. Text after '#' is a comment. Only the addresses
// named in the file acknowledge. Page FF lines are device-wide: they answer on every page that has
// no value of its own, and a command that the file holds only on page FF is device-wide on the chip
// (as D1h and 02h): a write to it updates that value, whichever page is selected. Writes live in
// memory only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace DS3900HID
{
    public class DS3900H
    {
        /// <summary>
        /// Chip memory, keyed by address, page and command; null while no adapter is open.
        /// </summary>
        private Dictionary<int, byte[]> registers;
        /// <summary>
        /// Selected page per acknowledging address.
        /// </summary>
        private Dictionary<byte, byte> pages;
        /// <summary>
        /// Keys (page FFh) of the commands that the file holds only on page FFh.
        /// </summary>
        private HashSet<int> deviceWide;
        private bool[] pins = new bool[256];
        private byte frequency;

        // State of a byte-level transaction (I2CStart .. I2CStop).
        private byte address;
        private int command = -1;
        private int offset;
        private bool expectAddress, acked, reading;

        private static int Key(byte address, byte page, byte command)
        {
            return (address << 16) | (page << 8) | command;
        }

        private byte[] Lookup(byte address, byte command)
        {
            byte[] bytes;
            if (registers.TryGetValue(Key(address, pages[address], command), out bytes) ||
                registers.TryGetValue(Key(address, 0xFF, command), out bytes))
                return bytes;
            return new byte[0];
        }

        public bool OpenDS3900H()
        {
            if (registers != null)
                return true;
            string file = Environment.GetEnvironmentVariable("DS3900H_REGISTERS");
            if (string.IsNullOrEmpty(file))
                return false;
            registers = new Dictionary<int, byte[]>();
            pages = new Dictionary<byte, byte>();
            try
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] fields = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    byte[] b = new byte[fields.Length];
                    bool ok = fields.Length >= 3;
                    for (int i = 0; ok && i < fields.Length; i++)
                        ok = byte.TryParse(fields[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b[i]);
                    if (!ok)
                        continue;
                    pages[(byte)(b[0] & 0xFE)] = 0;
                    byte[] bytes = new byte[b.Length - 3];
                    Array.Copy(b, 3, bytes, 0, bytes.Length);
                    registers[Key((byte)(b[0] & 0xFE), b[1], b[2])] = bytes;
                }
            }
            catch (Exception)
            {
                registers = null;
                return false;
            }
            deviceWide = new HashSet<int>();
            foreach (int key in registers.Keys)
                if ((key & 0xFF00) == 0xFF00)
                    deviceWide.Add(key);
            foreach (int key in registers.Keys)
                if ((key & 0xFF00) != 0xFF00)
                    deviceWide.Remove(key | 0xFF00);
            return true;
        }

        public bool CloseDS3900H()
        {
            registers = null;
            return true;
        }

        public bool DS3900HPresent()
        {
            return registers != null;
        }

        /// <summary>
        /// -1 when no adapter is open; the stand-in has no firmware of its own and reports 0.
        /// </summary>
        public int GetDS3900HFirmwareVersion()
        {
            return registers != null ? 0 : -1;
        }

        public bool PulseEnable(bool enable)
        {
            return registers != null;
        }

        public bool PinWrite(byte pin, bool level)
        {
            pins[pin] = level;
            return registers != null;
        }

        public bool PinRead(byte pin, ref bool level)
        {
            level = pins[pin];
            return registers != null;
        }

        public bool SetMode(byte mode)
        {
            return registers != null;
        }

        public bool FrequencySet(byte code)
        {
            frequency = code;
            return registers != null;
        }

        public bool FrequencyGet(ref byte code)
        {
            code = frequency;
            return registers != null;
        }

        /// <summary>
        /// Writes count bytes of data to command. PAGE (00h) selects the page; a write with page FFh
        /// selected, or to a command held only on page FFh, replaces that command on every page.
        /// </summary>
        public bool I2CPacketWrite(byte address, ushort count, ushort command, byte[] data)
        {
            address &= 0xFE;
            if (registers == null || !pages.ContainsKey(address))
                return false;
            byte[] bytes = new byte[Math.Min(count, data.Length)];
            Array.Copy(data, bytes, bytes.Length);
            if (command == 0x00 && bytes.Length > 0)
            {
                pages[address] = bytes[0];
                return true;
            }
            byte selected = deviceWide.Contains(Key(address, 0xFF, (byte)command)) ? (byte)0xFF : pages[address];
            if (selected == 0xFF)
                for (int page = 0; page < 0xFF; page++)
                    registers.Remove(Key(address, (byte)page, (byte)command));
            registers[Key(address, selected, (byte)command)] = bytes;
            return true;
        }

        /// <summary>
        /// Fills data[0..count-1] in place with the stored bytes, zero where none are stored.
        /// </summary>
        public bool I2CPacketRead(byte address, ushort count, ushort command, ref byte[] data)
        {
            address &= 0xFE;
            if (registers == null || !pages.ContainsKey(address))
                return false;
            byte[] bytes = Lookup(address, (byte)command);
            for (int i = 0; i < count && i < data.Length; i++)
                data[i] = i < bytes.Length ? bytes[i] : (byte)0;
            return true;
        }

        /// <summary>
        /// Start or repeated start: the next byte written is an address.
        /// </summary>
        public bool I2CStart()
        {
            expectAddress = true;
            return registers != null;
        }

        public bool I2CStop()
        {
            expectAddress = acked = false;
            command = -1;
            return registers != null;
        }

        /// <summary>
        /// After a start: the address byte, acknowledged only by the file's addresses. Then the first
        /// byte of a write is the command that a following read streams from.
        /// </summary>
        public bool I2CByteWrite(byte b)
        {
            if (registers == null)
                return false;
            if (expectAddress)
            {
                expectAddress = false;
                address = (byte)(b & 0xFE);
                reading = (b & 1) != 0;
                acked = pages.ContainsKey(address);
                offset = 0;
                return acked;
            }
            if (!acked || reading)
                return false;
            if (command < 0)
                command = b;
            return true;
        }

        /// <summary>
        /// Next byte of the selected command's stored bytes, zero past their end.
        /// </summary>
        public bool I2CByteRead(ref byte b, bool ack)
        {
            if (registers == null || !acked || !reading)
                return false;
            byte[] bytes = command < 0 ? new byte[0] : Lookup(address, (byte)command);
            b = offset < bytes.Length ? bytes[offset] : (byte)0;
            offset++;
            return true;
        }
    }
}
