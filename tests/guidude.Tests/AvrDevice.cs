/*
 * Helpers for driving the main window against a device process. AvrDevice runs a python3 script on
 * one fixed port for the length of a test and chooses that port in a form. Hex writes, reads and
 * fills Intel hex files used as flash and EEPROM images. A test creates AvrDevice before the form,
 * so the port exists when ChoosePort lists ports again. It disposes AvrDevice afterwards, so the
 * next test can open the same port.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace guidude.Tests {
    // The device stand-in, started for one test and ended by its process id.
    sealed class AvrDevice : IDisposable {
        public const string Port = "/dev/ttyACM9";
        readonly Process process;

        public AvrDevice() {
            // Output is redirected so the script's first line can be read; a line equal to Port
            // means it is ready, and anything else, including end of stream, fails the test.
            process = Process.Start(new ProcessStartInfo("python3", Path.Combine(Ui.Root, "stubs", "avr_device.py") + " " + Port) { UseShellExecute = false, RedirectStandardOutput = true });
            if (process.StandardOutput.ReadLine() != Port) {
                throw new InvalidOperationException("the device stand-in did not start on " + Port);
            }
        }

        public void Dispose() {
            // Killing by id and then waiting for exit frees the port before the next test starts
            // its own process on it.
            Process.GetProcessById(process.Id).Kill();
            process.WaitForExit();
        }

        // A main window outside Arduino mode, on the device's port, with arduino and m328p chosen.
        public static MainForm Form() {
            MainForm form = Ui.NewForm();
            Ui.Get<CheckBox>(form, "cbArduinoMode").CheckState = CheckState.Unchecked;
            ComboBox programmer = Ui.Get<ComboBox>(form, "cmbxProgrammer");
            programmer.SelectedItem = programmer.Items.Cast<string>().First(item => item.EndsWith("(arduino)"));
            Ui.Get<ComboBox>(form, "cmbxDevice").SelectedItem = "ATmega328P (m328p)";
            ChoosePort(form);
            return form;
        }

        // Opens the Port drop-down, which lists the ports again, and chooses the device's.
        public static void ChoosePort(MainForm form) {
            ToolStripComboBox port = Ui.Get<ToolStripComboBox>(form, "cmbxPort");
            // OnDropDown is protected, so reflection raises it the way opening the list would.
            typeof(ToolStripComboBox).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(port, new object[] { EventArgs.Empty });
            port.SelectedItem = Port;
        }
    }

    // Intel hex files as avrdude reads and writes them.
    static class Hex {
        public static void Write(string path, int address, byte[] data) {
            List<string> lines = new List<string>();
            for (int offset = 0; offset < data.Length; offset += 16) {
                // Each record holds at most 16 data bytes, the low 16 bits of its address and type
                // 00; 300 bytes give 19 records, the last one with 12.
                List<byte> record = new List<byte> { (byte)Math.Min(16, data.Length - offset), (byte)((address + offset) >> 8), (byte)(address + offset), 0 };
                record.AddRange(data.Skip(offset).Take(16));
                // The checksum is the negated byte sum, so all bytes of a record add up to zero
                // modulo 256.
                record.Add((byte)-record.Sum(b => b));
                lines.Add(":" + string.Concat(record.Select(b => b.ToString("X2"))));
            }
            lines.Add(":00000001FF");
            File.WriteAllLines(path, lines);
        }

        public static Dictionary<int, byte> Read(string path) {
            Dictionary<int, byte> memory = new Dictionary<int, byte>();
            // Only type 00 data records are kept; each byte is stored at its record's address plus
            // its index, and a later record overwrites an earlier one at the same address.
            foreach (string line in File.ReadAllLines(path).Where(l => l.StartsWith(":") && l.Substring(7, 2) == "00")) {
                int address = Convert.ToInt32(line.Substring(3, 4), 16);
                for (int i = 0; i < Convert.ToInt32(line.Substring(1, 2), 16); i++) {
                    memory[address + i] = Convert.ToByte(line.Substring(9 + 2 * i, 2), 16);
                }
            }
            return memory;
        }

        public static byte[] Bytes(int count, int seed) {
            // Byte i is i*seed+3 truncated to a byte, so seed 7 gives 3, 10, 17; different seeds
            // give images that differ.
            return Enumerable.Range(0, count).Select(i => (byte)(i * seed + 3)).ToArray();
        }
    }
}
