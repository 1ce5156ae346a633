/*
 * Reads the controller's EEPROM into eepromcontents through avrdude, or writes valuesToWrite to it
 * instead when that field is set. A click on the load button first calls NewPCBProgram, which
 * records the serial port list and briefly opens one port at 1200 baud. The click then lists the
 * ports again and treats a single port that was not there before as the board's new port, marking
 * it with isGen2PCB. avrdude runs against the chosen port, and a marked board is afterwards handed
 * to NewPCBUSB. When avrdude exits with code zero, a write only updates the label, while a read
 * loads the dump file and sets successfullyLoadedProfiles.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;

namespace CrossUpDesigner {
    public class FormLoadProfiles : Form {
        /// <summary>
        /// Filled only after a read whose dump file loads; a failed read or any write leaves it as
        /// it was.
        /// </summary>
        public byte[] eepromcontents;
        /// <summary>
        /// Reset to false on each click and set true only when exactly one port appeared after
        /// NewPCBProgram; it decides whether NewPCBUSB runs.
        /// </summary>
        private Boolean isGen2PCB;
        /// <summary>
        /// Port names recorded by NewPCBProgram before its 1200-baud open; the click compares them
        /// with CurrentCOMPorts.
        /// </summary>
        private List<string> PreprogramCOMPorts;
        private List<string> CurrentCOMPorts;
        /// <summary>
        /// Reset to true at the start of each click; NewPCBProgram clears it when no port could be
        /// chosen, which ends the click early.
        /// </summary>
        private Boolean COMPortsFound = true;
        public Boolean successfullyLoadedProfiles;
        /// <summary>
        /// The avrdude2 process started by NewPCBUSB; nothing here waits on it or reads its exit
        /// code.
        /// </summary>
        public Process flasher;
        /// <summary>
        /// Null for a load. FormSaveProfiles sets it to the image that avrdude writes to the
        /// EEPROM in place of the dump it reads.
        /// </summary>
        protected byte[] valuesToWrite;

        public FormLoadProfiles() {
            InitializeComponent();
            PreprogramCOMPorts = new List<String>();
            CurrentCOMPorts = new List<String>();
            // Clears the designer's placeholder text so the label starts empty.
            lblStatus.Text = "";
            successfullyLoadedProfiles = false;
        }

        private void FormLoadProfiles_KeyDown(Object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                Close();
            }
        }

        private void checkBoxSpecifyPort_CheckedChanged(Object sender, EventArgs e) {
            // Checking appends the current port names and unchecking clears the list, so repeated
            // toggles never pile up duplicates; checking also forces the debug window on and opens
            // the list.
            if (checkBoxSpecifyPort.Checked) {
                comboBoxPortList.Enabled = true;
                String[] allPorts = SerialPort.GetPortNames();
                for (Int32 i = 0; i < allPorts.Length; i++) {
                    comboBoxPortList.Items.Add(allPorts[i]);
                }
                cbxShowCmd.Checked = true;
                comboBoxPortList.DroppedDown = true;
            } else {
                comboBoxPortList.Enabled = false;
                comboBoxPortList.Items.Clear();
                comboBoxPortList.Text = "";
            }
        }

        private void NewPCBProgram() {
            // Chooses the combo's selected item when a specific port is requested and one is
            // selected, otherwise the first listed port; with COM3 and COM5 listed and nothing
            // selected, COM3 is used. The port is opened at 1200 baud with DTR low and RTS high,
            // closed, and followed by a one-second pause so that a port the board brings up can
            // appear before the caller lists ports again.
            String comPort = "";
            PreprogramCOMPorts.Clear();
            String[] allPorts = SerialPort.GetPortNames();
            foreach (String portName in allPorts) {
                PreprogramCOMPorts.Add(portName);
            }
            try {
                if (checkBoxSpecifyPort.Checked && PreprogramCOMPorts.Count != 0 && comboBoxPortList.SelectedIndex != -1) {
                    comPort = comboBoxPortList.SelectedItem.ToString();
                } else {
                    if (PreprogramCOMPorts.Count != 0) {
                        comPort = PreprogramCOMPorts.ElementAt(0);
                    }
                }
                // Empty only when GetPortNames returned no ports, because both branches otherwise
                // assign a name.
                if (comPort.Equals("")) {
                    MessageBox.Show("No valid COM ports found. Check that your Cross|Up is plugged in, that it's listed in Windows Device Manager with an assigned COM port and that you haven't exempted that COM port in the Designer Options tab.", "Error F03", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    COMPortsFound = false;
                    return;
                }
                SerialPort sp = new SerialPort(comPort, 1200, Parity.None, 8, StopBits.One);
                try {
                    sp.Open();
                    sp.DtrEnable = false;
                    sp.RtsEnable = true;
                    Thread.Sleep(1);
                    sp.Close();
                    Thread.Sleep(1000);
                } catch (System.IO.IOException) {
                    Console.WriteLine("Could not open port.", "Error F01", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } catch (Exception) {
                MessageBox.Show("Could not set Cross|Up into programming mode, please power cycle your Smash Box", "Error F02", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
        }

        private void NewPCBUSB(String comPort) {
            // Starts avrdude2 with a hidden window for an atmega16u2 over avr109 at 57600 baud,
            // without waiting for it to finish; quotes are stripped from the port name so it can
            // be wrapped in quotes safely.
            try {
                flasher = new Process();
                ProcessStartInfo flasherStartInfo = new ProcessStartInfo();
                flasherStartInfo.FileName = "avrdude2.exe";
                flasherStartInfo.Arguments = "-Cavrdude2.conf -patmega16u2 -cavr109 -b57600 -P\"" + comPort.Replace("\"", "") + "\"";
                flasherStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                flasher.StartInfo = flasherStartInfo;
                flasher.Start();
            } catch (Exception) {
                MessageBox.Show("Could not set Cross|Up back to USB mode, try specifying its current COM port and clicking the 'Set To USB Mode' button in the Designer Options tab", "Error F05", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return;
            }
        }

        private void btnGetProfiles_Click(Object sender, EventArgs e) {
            isGen2PCB = false;
            COMPortsFound = true;
            String comPort = "";
            String newPCBPort = "";
            NewPCBProgram();
            if (!COMPortsFound) {
                return;
            }
            try {
                CurrentCOMPorts.Clear();
                String[] allPorts = SerialPort.GetPortNames();
                foreach (String portName in allPorts) {
                    CurrentCOMPorts.Add(portName);
                }
                // Ports present now but absent from the snapshot. With COM3 before and COM3 and
                // COM7 after, COM7 becomes newPCBPort; none or two or more new ports leave it
                // empty and the code falls back to a chosen port.
                List<String> allDifferentPorts = CurrentCOMPorts.Except(PreprogramCOMPorts).ToList();
                if (allDifferentPorts.Count == 1) {
                    newPCBPort = allDifferentPorts.ElementAt(0);
                }
                // A single new port wins even when a specific port is requested, since it is the
                // port the board came back on.
                if (checkBoxSpecifyPort.Checked) {
                    if (newPCBPort != "") {
                        comPort = newPCBPort;
                        isGen2PCB = true;
                    } else {
                        comPort = comboBoxPortList.SelectedIndex != -1 ? comboBoxPortList.SelectedItem.ToString() : CurrentCOMPorts.ElementAt(0);
                    }
                } else {
                    if (newPCBPort != "") {
                        comPort = newPCBPort;
                        isGen2PCB = true;
                    } else {
                        comPort = CurrentCOMPorts.ElementAt(0);
                    }
                }
                Process avrdude = new Process();
                ProcessStartInfo avrdudeStartInfo = new ProcessStartInfo();
                if (!cbxShowCmd.Checked) {
                    avrdudeStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                }
                avrdudeStartInfo.FileName = "avrdude.exe";
                // -D stops avrdude from erasing flash. The EEPROM is dumped as raw binary to a
                // name relative to the current directory, the same name read back below. A save
                // writes the EEPROM from a file there instead.
                avrdudeStartInfo.Arguments = "-Cavrdude.conf -patmega2560 -P\"" + comPort.Replace("\"", "") + "\" -cavrispv2 -D -Ueeprom:" + (valuesToWrite == null ? "r:downloadedcrossupvalues.bin:r" : "w:uploadcrossupvalues.bin:r");
                // The image must be on disk before avrdude starts, because avrdude reads this file
                // for the write.
                if (valuesToWrite != null) {
                    File.WriteAllBytes("uploadcrossupvalues.bin", valuesToWrite);
                }
                avrdude.StartInfo = avrdudeStartInfo;
                avrdude.Start();

                // This comes after avrdude.Start, so avrdude is already launched when DTR and RTS
                // are raised. A port that cannot be opened, or that avrdude already holds, is only
                // logged.
                SerialPort sp = new SerialPort(comPort, 115200, Parity.None, 8, StopBits.One);
                try {
                    sp.Open();
                    sp.DtrEnable = true;
                    sp.RtsEnable = true;
                    sp.Close();
                } catch (Exception) {
                    Console.WriteLine("Could not open port to load Cross|Up values", "Error F04", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // avrdude has to finish before the board is switched back or the dump file is
                // read.
                do { } while (!avrdude.HasExited);
                // This runs before the exit-code check, so a marked board is returned to USB mode
                // even when avrdude failed.
                if (isGen2PCB && comPort != "") {
                    NewPCBUSB(comPort);
                }
                // A failed run can leave an earlier run's dump behind, so it ends like a port that
                // cannot be opened.
                if (avrdude.ExitCode != 0) {
                    throw new IOException("avrdude exited with code " + avrdude.ExitCode);
                }
            } catch (Exception) {
                MessageBox.Show("Could not open port to load Cross|Up values", "Error F06", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return;
            }
            // A write stops here, leaving eepromcontents and successfullyLoadedProfiles unchanged.
            if (valuesToWrite != null) {
                lblStatus.Text = "Successfully Wrote To Controller.";
                return;
            }
            try {
                // Same relative name that avrdude was told to dump into, so it depends on the
                // current directory being unchanged.
                eepromcontents = File.ReadAllBytes("downloadedcrossupvalues.bin");
                lblStatus.Text = "Successfully Read From Controller.";
                successfullyLoadedProfiles = true;
            } catch (Exception) {
                MessageBox.Show("Could not find set Cross|Up values in Designer, check your Windows Administrative permissions.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
        }

        private void comboBoxPortList_Leave(Object sender, EventArgs e) {
            // A port name typed into the box becomes a list item when focus leaves; the Contains
            // check keeps it from being added twice.
            if (comboBoxPortList.Text != "" && !comboBoxPortList.Items.Contains(comboBoxPortList.Text)) {
                comboBoxPortList.Items.Add(comboBoxPortList.Text);
            }
        }

        private void btnExit_Click(Object sender, EventArgs e) {
            Close();
        }

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.CheckBox cbxShowCmd;
	private System.Windows.Forms.ComboBox comboBoxPortList;
	private System.Windows.Forms.CheckBox checkBoxSpecifyPort;
	protected System.Windows.Forms.Button btnGetProfiles;
	private System.Windows.Forms.Label lblStatus;
	private System.Windows.Forms.Button btnExit;
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
            this.cbxShowCmd = new System.Windows.Forms.CheckBox();
            this.comboBoxPortList = new System.Windows.Forms.ComboBox();
            this.checkBoxSpecifyPort = new System.Windows.Forms.CheckBox();
            this.btnGetProfiles = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.cbxShowCmd.AutoSize = true;
            this.cbxShowCmd.Checked = true;
            this.cbxShowCmd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxShowCmd.Location = new System.Drawing.Point(12, 51);
            this.cbxShowCmd.Name = "cbxShowCmd";
            this.cbxShowCmd.Size = new System.Drawing.Size(130, 17);
            this.cbxShowCmd.TabIndex = 88;
            this.cbxShowCmd.Text = "Show Debug Window";
            this.cbxShowCmd.UseVisualStyleBackColor = true;
            this.comboBoxPortList.Enabled = false;
            this.comboBoxPortList.FormattingEnabled = true;
            this.comboBoxPortList.Location = new System.Drawing.Point(12, 28);
            this.comboBoxPortList.Name = "comboBoxPortList";
            this.comboBoxPortList.Size = new System.Drawing.Size(198, 21);
            this.comboBoxPortList.TabIndex = 87;
            this.comboBoxPortList.Leave += new System.EventHandler(this.comboBoxPortList_Leave);
            this.checkBoxSpecifyPort.AutoSize = true;
            this.checkBoxSpecifyPort.Location = new System.Drawing.Point(12, 12);
            this.checkBoxSpecifyPort.Name = "checkBoxSpecifyPort";
            this.checkBoxSpecifyPort.Size = new System.Drawing.Size(145, 17);
            this.checkBoxSpecifyPort.TabIndex = 86;
            this.checkBoxSpecifyPort.Text = "Use A Specific COM Port";
            this.checkBoxSpecifyPort.UseVisualStyleBackColor = true;
            this.checkBoxSpecifyPort.CheckedChanged += new System.EventHandler(this.checkBoxSpecifyPort_CheckedChanged);
            this.btnGetProfiles.BackColor = System.Drawing.Color.DarkCyan;
            this.btnGetProfiles.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGetProfiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetProfiles.ForeColor = System.Drawing.Color.White;
            this.btnGetProfiles.Location = new System.Drawing.Point(12, 74);
            this.btnGetProfiles.Name = "btnGetProfiles";
            this.btnGetProfiles.Size = new System.Drawing.Size(198, 21);
            this.btnGetProfiles.TabIndex = 85;
            this.btnGetProfiles.Text = "Load Values From Cross|Up";
            this.btnGetProfiles.UseVisualStyleBackColor = false;
            this.btnGetProfiles.Click += new System.EventHandler(this.btnGetProfiles_Click);
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.lblStatus.Location = new System.Drawing.Point(12, 98);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(28, 13);
            this.lblStatus.TabIndex = 90;
            this.lblStatus.Text = "Text";
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkCyan;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.btnExit.Location = new System.Drawing.Point(205, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(18, 18);
            this.btnExit.TabIndex = 91;
            this.btnExit.Text = "X";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(223, 114);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cbxShowCmd);
            this.Controls.Add(this.comboBoxPortList);
            this.Controls.Add(this.checkBoxSpecifyPort);
            this.Controls.Add(this.btnGetProfiles);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormLoadProfiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormLoadProfiles";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormLoadProfiles_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
	}
    }
}
