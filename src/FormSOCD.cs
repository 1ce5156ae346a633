/*
 * Edits two option bytes in the caller's array. SOCDOptions[0] holds the input priority: 0 for
 * hybrid, 1 for D-pad over left stick, 2 for left stick over D-pad. SOCDOptions[1] holds SOCD
 * resolution: 0 classic, 1 first input, 2 second input, 3 natural. The constructor keeps the
 * passed array itself and checks the matching buttons, and setOptions copies button state back, so
 * the caller sees changes without reading anything else.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;

namespace CrossUpDesigner {
    public class FormSOCD : Form {
        public byte[] SOCDOptions;

        /// <summary>
        /// The array needs at least two elements; a byte outside its listed values leaves its group
        /// unchecked, and setOptions then leaves that byte as it was.
        /// </summary>
        public FormSOCD(byte[] existingOptions) {
            InitializeComponent();
            SOCDOptions = existingOptions;
            if (SOCDOptions[0] == 0) {
                rbPriorityHB.Checked = true;
            } else if (SOCDOptions[0] == 1) {
                rbPriorityDPad.Checked = true;
            } else if (SOCDOptions[0] == 2) {
                rbPriorityLS.Checked = true;
            }
            if (SOCDOptions[1] == 0) {
                rbSOCDHB.Checked = true;
            } else if (SOCDOptions[1] == 1) {
                rbSOCDFIP.Checked = true;
            } else if (SOCDOptions[1] == 2) {
                rbSOCDSIP.Checked = true;
            } else if (SOCDOptions[1] == 3) {
                rbSOCDNatural.Checked = true;
            }
        }

        private void btnExit_Click(Object sender, EventArgs e) {
            setOptions();
            Close();
        }

        private void FormSOCD_KeyDown(Object sender, KeyEventArgs e) {
            // Runs for every key, not only Escape, so the bytes are written back before any close.
            setOptions();
            if (e.KeyCode == Keys.Escape) {
                Close();
            }
        }

        private void OverridePriority_CheckedChanged(Object sender, EventArgs e) {
            setOptions();
        }

        private void SOCDType_CheckedChanged(Object sender, EventArgs e) {
            setOptions();
        }

        /// <summary>
        /// Each group writes the value of its first checked button in the same mapping the
        /// constructor reads; with no button checked, the byte keeps its old value.
        /// </summary>
        private void setOptions() {
            if (rbPriorityHB.Checked) {
                SOCDOptions[0] = 0;
            } else if (rbPriorityDPad.Checked) {
                SOCDOptions[0] = 1;
            } else if (rbPriorityLS.Checked) {
                SOCDOptions[0] = 2;
            }
            if (rbSOCDHB.Checked) {
                SOCDOptions[1] = 0;
            } else if (rbSOCDFIP.Checked) {
                SOCDOptions[1] = 1;
            } else if (rbSOCDSIP.Checked) {
                SOCDOptions[1] = 2;
            } else if (rbSOCDNatural.Checked) {
                SOCDOptions[1] = 3;
            }
        }

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel panelStickPriority;
	private System.Windows.Forms.Button btnExit;
	private System.Windows.Forms.RadioButton rbPriorityLS;
	private System.Windows.Forms.RadioButton rbPriorityDPad;
	private System.Windows.Forms.RadioButton rbPriorityHB;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.RadioButton rbSOCDSIP;
	private System.Windows.Forms.RadioButton rbSOCDFIP;
	private System.Windows.Forms.RadioButton rbSOCDHB;
	private System.Windows.Forms.RadioButton rbSOCDNatural;
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
            this.panelStickPriority = new System.Windows.Forms.Panel();
            this.rbPriorityLS = new System.Windows.Forms.RadioButton();
            this.rbPriorityDPad = new System.Windows.Forms.RadioButton();
            this.rbPriorityHB = new System.Windows.Forms.RadioButton();
            this.btnExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbSOCDNatural = new System.Windows.Forms.RadioButton();
            this.rbSOCDSIP = new System.Windows.Forms.RadioButton();
            this.rbSOCDFIP = new System.Windows.Forms.RadioButton();
            this.rbSOCDHB = new System.Windows.Forms.RadioButton();
            this.panelStickPriority.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panelStickPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStickPriority.Controls.Add(this.rbPriorityLS);
            this.panelStickPriority.Controls.Add(this.rbPriorityDPad);
            this.panelStickPriority.Controls.Add(this.rbPriorityHB);
            this.panelStickPriority.Location = new System.Drawing.Point(12, 29);
            this.panelStickPriority.Name = "panelStickPriority";
            this.panelStickPriority.Size = new System.Drawing.Size(157, 96);
            this.panelStickPriority.TabIndex = 0;
            this.rbPriorityLS.AutoSize = true;
            this.rbPriorityLS.Location = new System.Drawing.Point(3, 49);
            this.rbPriorityLS.Name = "rbPriorityLS";
            this.rbPriorityLS.Size = new System.Drawing.Size(151, 17);
            this.rbPriorityLS.TabIndex = 3;
            this.rbPriorityLS.Text = "Left Stick Overrides D-Pad";
            this.rbPriorityLS.UseVisualStyleBackColor = true;
            this.rbPriorityLS.CheckedChanged += new System.EventHandler(this.OverridePriority_CheckedChanged);
            this.rbPriorityDPad.AutoSize = true;
            this.rbPriorityDPad.Location = new System.Drawing.Point(3, 26);
            this.rbPriorityDPad.Name = "rbPriorityDPad";
            this.rbPriorityDPad.Size = new System.Drawing.Size(151, 17);
            this.rbPriorityDPad.TabIndex = 2;
            this.rbPriorityDPad.Text = "D-Pad Overrides Left Stick";
            this.rbPriorityDPad.UseVisualStyleBackColor = true;
            this.rbPriorityDPad.CheckedChanged += new System.EventHandler(this.OverridePriority_CheckedChanged);
            this.rbPriorityHB.AutoSize = true;
            this.rbPriorityHB.Location = new System.Drawing.Point(3, 3);
            this.rbPriorityHB.Name = "rbPriorityHB";
            this.rbPriorityHB.Size = new System.Drawing.Size(106, 17);
            this.rbPriorityHB.TabIndex = 0;
            this.rbPriorityHB.Text = "Cross|Up (Hybrid)";
            this.rbPriorityHB.UseVisualStyleBackColor = true;
            this.rbPriorityHB.CheckedChanged += new System.EventHandler(this.OverridePriority_CheckedChanged);
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkCyan;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.btnExit.Location = new System.Drawing.Point(328, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(18, 18);
            this.btnExit.TabIndex = 93;
            this.btnExit.Text = "X";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 94;
            this.label1.Text = "Input Method Priority";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(175, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 95;
            this.label2.Text = "SOCD Resolution";
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rbSOCDNatural);
            this.panel1.Controls.Add(this.rbSOCDSIP);
            this.panel1.Controls.Add(this.rbSOCDFIP);
            this.panel1.Controls.Add(this.rbSOCDHB);
            this.panel1.Location = new System.Drawing.Point(178, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(161, 96);
            this.panel1.TabIndex = 4;
            this.rbSOCDNatural.AutoSize = true;
            this.rbSOCDNatural.Location = new System.Drawing.Point(3, 72);
            this.rbSOCDNatural.Name = "rbSOCDNatural";
            this.rbSOCDNatural.Size = new System.Drawing.Size(137, 17);
            this.rbSOCDNatural.TabIndex = 3;
            this.rbSOCDNatural.Text = "Natural (Like Gamepad)";
            this.rbSOCDNatural.UseVisualStyleBackColor = true;
            this.rbSOCDSIP.AutoSize = true;
            this.rbSOCDSIP.Location = new System.Drawing.Point(3, 49);
            this.rbSOCDSIP.Name = "rbSOCDSIP";
            this.rbSOCDSIP.Size = new System.Drawing.Size(137, 17);
            this.rbSOCDSIP.TabIndex = 2;
            this.rbSOCDSIP.Text = "Second Input Overrides";
            this.rbSOCDSIP.UseVisualStyleBackColor = true;
            this.rbSOCDSIP.CheckedChanged += new System.EventHandler(this.SOCDType_CheckedChanged);
            this.rbSOCDFIP.AutoSize = true;
            this.rbSOCDFIP.Location = new System.Drawing.Point(3, 26);
            this.rbSOCDFIP.Name = "rbSOCDFIP";
            this.rbSOCDFIP.Size = new System.Drawing.Size(119, 17);
            this.rbSOCDFIP.TabIndex = 1;
            this.rbSOCDFIP.Text = "First Input Overrides";
            this.rbSOCDFIP.UseVisualStyleBackColor = true;
            this.rbSOCDFIP.CheckedChanged += new System.EventHandler(this.SOCDType_CheckedChanged);
            this.rbSOCDHB.Location = new System.Drawing.Point(3, 3);
            this.rbSOCDHB.Name = "rbSOCDHB";
            this.rbSOCDHB.Size = new System.Drawing.Size(153, 17);
            this.rbSOCDHB.TabIndex = 0;
            this.rbSOCDHB.Text = "Classic Hit Box";
            this.rbSOCDHB.UseVisualStyleBackColor = true;
            this.rbSOCDHB.CheckedChanged += new System.EventHandler(this.SOCDType_CheckedChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(346, 137);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.panelStickPriority);
            this.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormSOCD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSOCD";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSOCD_KeyDown);
            this.panelStickPriority.ResumeLayout(false);
            this.panelStickPriority.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
	}
    }
}
