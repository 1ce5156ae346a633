/*
 * Resets a serial-attached board to default firmware by running external avrdude processes and
 * watching which COM ports appear. btnFlashR3_Click first calls NewPCBProgram, which records the
 * current ports in PreprogramCOMPorts and pulses one of them at 1200 baud. After an optional delay
 * the click handler rescans into CurrentCOMPorts. If exactly one new port appeared, it takes the
 * second-generation path: avrdude2, a second USB-chip write, then NewPCBUSB. Ports checked in
 * clbxIgnoredPorts are filtered out of every scan, and the exact success text in lblStatus decides
 * whether closing shows a power-cycle note.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace CrossUpDesigner
{
    public partial class FormUpdateFirmware : Form
    {
        /// <summary>
        /// Unignored ports found after the reset pulse; compared with PreprogramCOMPorts to spot a
        /// newly appeared port.
        /// </summary>
        List<string> CurrentCOMPorts;
        /// <summary>
        /// Unignored ports recorded by NewPCBProgram before it pulses the board.
        /// </summary>
        List<string> PreprogramCOMPorts;
        /// <summary>
        /// Set to false only by NewPCBProgram when no usable port exists; when false, no flashing
        /// step runs.
        /// </summary>
        bool COMPortsFound;
        /// <summary>
        /// True only when exactly one new port appeared after the pulse; selects avrdude2 and the
        /// second USB-chip write.
        /// </summary>
        bool isGen2PCB;

        /// <summary>
        /// Reused for each external run; NewPCBUSB replaces it with a new Process.
        /// </summary>
        public Process flasher;

        public FormUpdateFirmware()
        {
            InitializeComponent();
            // Every port present at startup is listed unchecked, so the user checks the ones to
            // skip.
            foreach(String s in System.IO.Ports.SerialPort.GetPortNames())
            {
                clbxIgnoredPorts.Items.Add(s);
            }
            CurrentCOMPorts = new List<string>();
            PreprogramCOMPorts = new List<string>();
            COMPortsFound = true;
            this.lblStatus.Text = "";
        }

        private static string QuoteArgument(string value)
        {
            // Removes every double quote and trailing backslash before wrapping, e.g. COM5\
            // becomes "COM5". Under Windows argument parsing, a backslash before the closing quote
            // would escape it.
            return "\"" + value.Replace("\"", "").TrimEnd('\\') + "\"";
        }

        private void FormUpdateFirmware_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape reaches the form whichever control has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                // This match must stay identical to the text set after a successful run, or the
                // note is skipped.
                if (lblStatus.Text.Equals("Successfully Initialized Cross|Up to v1.05"))
                    MessageBox.Show("Power cycle your Cross|Up (unplug and replug from PC and console), and click 'Load Layouts From Controller' before making any layout edits in order to not accidentally overwrite the defaults!", "Important Note", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                this.Close();
            }
        }

        private void checkBoxSpecifyPort_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSpecifyPort.Checked)
            {
                // The list is rebuilt on each check and cleared on uncheck, so toggling never
                // duplicates entries.
                comboBoxPortList.Enabled = true;
                String[] CurrentPorts = SerialPort.GetPortNames();
                for(int i = 0; i < CurrentPorts.Length; i++)
                {
                    // A port checked in the ignore list is kept out of the combo box.
                    bool isIgnoredPort = false;
                    foreach(var entry in clbxIgnoredPorts.CheckedItems)
                    {
                        if (entry.ToString().Equals(CurrentPorts[i]))
                            isIgnoredPort = true;
                    }
                    if (!isIgnoredPort)
                        comboBoxPortList.Items.Add(CurrentPorts[i]);
                }
                // Opens the drop-down at once so the user can pick a port.
                comboBoxPortList.DroppedDown = true;
            }
            else
            {
                comboBoxPortList.Enabled = false;
                comboBoxPortList.Items.Clear();
                comboBoxPortList.Text = "";
            }
        }

        private void comboBoxPortList_Leave(object sender, EventArgs e)
        {
            // Keeps typed text as a list item; empty text and names already listed are not added.
            if (comboBoxPortList.Text != "" && !comboBoxPortList.Items.Contains(comboBoxPortList.Text))
                comboBoxPortList.Items.Add(comboBoxPortList.Text);
        }

        private void clbxIgnoredPorts_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Unchecking runs checkBoxSpecifyPort_CheckedChanged, which clears the combo box, so
            // it cannot keep a port that has just been ignored.
            if (checkBoxSpecifyPort.Checked)
                checkBoxSpecifyPort.Checked = false;
        }

        private void btnResetIgnoredPorts_Click(object sender, EventArgs e)
        {
            // Rebuilds the list from the ports present now, all unchecked, and drops any specified
            // port.
            clbxIgnoredPorts.Items.Clear();
            foreach (String s in System.IO.Ports.SerialPort.GetPortNames())
            {
                clbxIgnoredPorts.Items.Add(s);
            }
            checkBoxSpecifyPort.Checked = false;
        }

        private void btnFlashR3_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("You are about to initialize your Zentrix Cross|Up to v1.05. Doing so will set your controller to default settings.", "Reinitialize Cross|Up", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, MessageBoxOptions.DefaultDesktopOnly);
            if (result == DialogResult.OK)
            {
                // Both flags are reset on each run so results from an earlier click do not carry
                // over.
                isGen2PCB = false;
                COMPortsFound = true;
                // Must run before the rescan below, since it records the "before" port list and
                // sends the pulse.
                NewPCBProgram();
                // Delay is 0 to 5000 ms (default 2000), so the rescan happens after the pulse has
                // had that long to take effect.
                if (cbxWriteDelays.Checked)
                    Thread.Sleep(Convert.ToInt32(nudWriteDelay.Value));
                string comPort = "";
                string newPCBPort = "";
                try
                {
                    CurrentCOMPorts.Clear();
                    foreach (String s in System.IO.Ports.SerialPort.GetPortNames())
                    {
                        bool isIgnoredPort = false;
                        foreach (var entry in clbxIgnoredPorts.CheckedItems)
                        {
                            if (entry.ToString().Equals(s))
                                isIgnoredPort = true;
                        }
                        if (!isIgnoredPort)
                            CurrentCOMPorts.Add(s);
                    }
                    // Example: before {COM3}, after {COM3, COM5} gives COM5. With no new port or
                    // more than one, newPCBPort stays empty.
                    var NewPorts = CurrentCOMPorts.Except(PreprogramCOMPorts).ToList();
                    if (NewPorts.Count == 1)
                        newPCBPort = NewPorts.ElementAt(0);
                    // A single new port always wins, even with a port specified. Otherwise the
                    // combo selection is used, or the first unignored port. If no ports remain,
                    // ElementAt(0) throws and the catch reports failure.
                    if (checkBoxSpecifyPort.Checked)
                    {
                        if (newPCBPort != "")
                        {
                            comPort = newPCBPort;
                            isGen2PCB = true;
                        }
                        else
                            comPort = comboBoxPortList.SelectedIndex != -1 ? comboBoxPortList.SelectedItem.ToString() : CurrentCOMPorts.ElementAt(0);
                    }
                    else
                    {
                        if (newPCBPort != "")
                        {
                            comPort = newPCBPort;
                            isGen2PCB = true;
                        }
                        else
                            comPort = CurrentCOMPorts.ElementAt(0);
                    }
                    // When NewPCBProgram found no port, nothing is flashed and the status text is
                    // left as it was.
                    if (COMPortsFound)
                    {
                        flasher = new Process();
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        // Both branches write the same flash and EEPROM images in raw (:r) format,
                        // and -D skips the chip erase. They differ in the executable, the config
                        // file and the -c programmer type.
                        if (!isGen2PCB)
                        {
                            startInfo.FileName = "avrdude.exe";
                            startInfo.Arguments = "-Cavrdude.conf -patmega2560 -P" + QuoteArgument(comPort) + " -cavrispv2 -D -Uflash:w:crossup20190919.bin:r -Ueeprom:w:crossupNVRAM20190919.bin:r";
                        }
                        else
                        {
                            startInfo.FileName = "avrdude2.exe";
                            startInfo.Arguments = "-Cavrdude2.conf -patmega2560 -P" + QuoteArgument(comPort) + " -cwiring -D -Uflash:w:crossup20190919.bin:r -Ueeprom:w:crossupNVRAM20190919.bin:r";
                        }
                        
                        flasher.StartInfo = startInfo;
                        flasher.Start();
                        // While avrdude runs, the port is opened at 115200 baud with DTR and RTS
                        // raised, then closed. If this fails, it is only logged and the run
                        // continues.
                        SerialPort checkPCB = new SerialPort(comPort, 115200, Parity.None, 8, StopBits.One);
                        try
                        {
                            checkPCB.Open();
                            checkPCB.DtrEnable = true;
                            checkPCB.RtsEnable = true;
                            checkPCB.Close();
                        }
                        catch (Exception)
                        { Console.WriteLine("Could not open port to load Cross|Up values", "Error F09", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        if (cbxWriteDelays.Checked)
                            Thread.Sleep(Convert.ToInt32(nudWriteDelay.Value));
                        // Spins until the process ends, so the UI thread is blocked for the whole
                        // write.
                        while (!flasher.HasExited) { }
                        // A failed write ends like any other failure, never as a success.
                        if (flasher.ExitCode != 0)
                            throw new Exception("avrdude exited with code " + flasher.ExitCode);

                        // Second step for the new-port case: writes the USB image to a second part
                        // through avr109 at 57600 baud, with the same port toggle and delay as
                        // before.
                        if (isGen2PCB && comPort != "")
                        {
                            startInfo.FileName = "avrdude2.exe";
                            startInfo.Arguments = "-Cavrdude2.conf -patmega16u2 -cavr109 -P" + QuoteArgument(comPort) + " -b57600 -D -Uflash:w:USBbuild03322019.bin:r";
                            flasher.StartInfo = startInfo;
                            flasher.Start();
                            checkPCB = new SerialPort(comPort, 115200, Parity.None, 8, StopBits.One);
                            try
                            {
                                checkPCB.Open();
                                checkPCB.DtrEnable = true;
                                checkPCB.RtsEnable = true;
                                checkPCB.Close();
                            }
                            catch (Exception)
                            { Console.WriteLine("Could not open port to load Cross|Up values", "Error F09", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                            if (cbxWriteDelays.Checked)
                                Thread.Sleep(Convert.ToInt32(nudWriteDelay.Value));
                            while (!flasher.HasExited) { }
                            if (flasher.ExitCode != 0)
                                throw new Exception("avrdude2 exited with code " + flasher.ExitCode);
                            // Starts the follow-up avrdude2 call without waiting for it to finish.
                            NewPCBUSB(comPort);
                        }

                        this.Activate();
                        // This exact text is what FormUpdateFirmware_KeyDown and btnExit_Click
                        // compare against.
                        this.lblStatus.Text = "Successfully Initialized Cross|Up to v1.05";
                    }
                }
                catch (Exception)
                {
                    // Any exception lands here, including a non-zero exit code or an empty port
                    // list. On the new-port path, NewPCBUSB still runs before failure is shown.
                    if (cbxWriteDelays.Checked)
                        Thread.Sleep(Convert.ToInt32(nudWriteDelay.Value));
                    if (isGen2PCB && comPort != "") // Prevent flash if there are no COM ports plugged-in
                        NewPCBUSB(comPort);
                    this.Activate();
                    this.lblStatus.Text = "Could not initialize Cross|Up.";
                }
            }
        }

        /// <summary>
        /// Chooses the port to pulse: the combo selection if a port is specified and selected,
        /// otherwise the first unignored port. With no unignored ports, the specified selection is
        /// not used either.
        /// </summary>
        private void NewPCBProgram()
        {
            string comPort = "";
            PreprogramCOMPorts.Clear();
            foreach (String s in System.IO.Ports.SerialPort.GetPortNames())
            {
                bool isIgnoredPort = false;
                foreach (var entry in clbxIgnoredPorts.CheckedItems)
                {
                    if (entry.ToString().Equals(s))
                        isIgnoredPort = true;
                }
                if (!isIgnoredPort)
                    PreprogramCOMPorts.Add(s);
            }
            try
            {
                if (checkBoxSpecifyPort.Checked && PreprogramCOMPorts.Count != 0 && comboBoxPortList.SelectedIndex != -1)
                {
                    comPort = comboBoxPortList.SelectedItem.ToString();
                }
                else if (PreprogramCOMPorts.Count != 0)
                {
                    comPort = PreprogramCOMPorts.ElementAt(0);
                }
                // No port at all: shows error F03 and sets COMPortsFound to false, which stops
                // btnFlashR3_Click from flashing.
                if (comPort.Equals(""))
                {
                    MessageBox.Show("No valid COM ports found. Check that your Cross|Up is plugged in, that it's listed in Windows Device Manager with an assigned COM port and that you haven't exempted that COM port in the Ignored COM Ports tab.", "Error F03", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, MessageBoxOptions.DefaultDesktopOnly);
                    COMPortsFound = false;
                    return;
                }
                // Opens at 1200 baud with DTR low and RTS high, closes after 1 ms, then waits one
                // second before returning.
                SerialPort port = new SerialPort(comPort, 1200, Parity.None, 8, StopBits.One);
                try
                {
                    port.Open();
                    port.DtrEnable = false;
                    port.RtsEnable = true;
                    Thread.Sleep(1);
                    port.Close();
                    Thread.Sleep(1000);
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show("Could not open port.", "Error F01", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, MessageBoxOptions.DefaultDesktopOnly);
                }
            }
            catch (Exception) { MessageBox.Show("Could not set Cross|Up into programming mode, please power cycle your Cross|Up", "Error F02", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, MessageBoxOptions.DefaultDesktopOnly); }
        }
        /// <summary>
        /// Runs avrdude2 against the USB part with no -U operation, in a hidden window and without
        /// waiting for it to end. Only a failure to start the process shows F05.
        /// </summary>
        private void NewPCBUSB(string comPort)
        {
            try
            {
                flasher = new Process();
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = "avrdude2.exe";
                startInfo.Arguments = "-Cavrdude2.conf -patmega16u2 -cavr109 -b57600 -P" + QuoteArgument(comPort);
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                flasher.StartInfo = startInfo;
                flasher.Start();
            }
            catch (Exception) { MessageBox.Show("Could not set Cross|Up back to USB mode.", "Error F05", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, MessageBoxOptions.DefaultDesktopOnly); }
        }

        private void cbxWriteDelays_CheckedChanged(object sender, EventArgs e)
        {
            // The delay box is editable only while the delay is on; its value is read at the three
            // delay points in btnFlashR3_Click.
            if (cbxWriteDelays.Checked)
                nudWriteDelay.Enabled = true;
            else
                nudWriteDelay.Enabled = false;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Same check as the Escape handler, so both ways of closing show the note after a
            // success.
            if (lblStatus.Text.Equals("Successfully Initialized Cross|Up to v1.05"))
                MessageBox.Show("Power cycle your Cross|Up (unplug and replug from PC and console), and click 'Load Layouts From Controller' before making any layout edits in order to not accidentally overwrite the defaults!", "Important Note", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            this.Close();
        }
    }
}
