/*
 * Shows a small form that takes a title and, when its export button is clicked, writes the
 * bindings, hotkeys, priority and SOCD values given to the constructor, followed by the
 * space-padded title, as raw bytes to a file the user picks. The constructor only stores the
 * values, and nothing is written until the click. After a write, the status label reports success
 * and the form stays open for another export. Escape or the X button closes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CrossUpDesigner {
    /// <summary>
    /// Writes one profile to a layout file in the order of its record in crossup.settings: 16
    /// binding bytes, 16 hotkey bytes, priority, SOCD and 32 title bytes, 66 bytes in all.
    /// ImportProfile reads it back.
    /// </summary>
    public class ExportProfile : Form {
        /// <summary>
        /// Kept as given; btnExport_Click writes one byte per element, so the array lengths set the
        /// file's size, and ImportProfile accepts only 66 bytes.
        /// </summary>
        private btnFunctions_t[] buttonBinds;
        private btnFunctions_t[] hotkeyBinds;
        private inputPriority_t priority;
        private SOCDKind_t socd;

        public ExportProfile(btnFunctions_t[] buttonbinds, btnFunctions_t[] hotkeybinds, inputPriority_t priority, SOCDKind_t socd) {
            InitializeComponent();
            buttonBinds = buttonbinds;
            hotkeyBinds = hotkeybinds;
            this.priority = priority;
            this.socd = socd;
            // Clears the placeholder "Text" that InitializeComponent puts in the label, so it
            // stays blank until an export succeeds.
            lblStatus.Text = "";
        }

        private void ExportProfile_KeyDown(Object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                Close();
            }
        }

        private void btnExport_Click(Object sender, EventArgs e) {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Cancelling returns before anything is built, leaving the status label unchanged.
            if (saveFileDialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            List<byte> layout = new List<byte>();
            // The write order must match the fixed offsets ImportProfile reads: bindings from 0,
            // hotkeys from 16, priority at 32, SOCD at 33 and the title from 34.
            foreach (btnFunctions_t function in buttonBinds) {
                layout.Add((byte)function);
            }
            foreach (btnFunctions_t function in hotkeyBinds) {
                layout.Add((byte)function);
            }
            layout.Add((byte)priority);
            layout.Add((byte)socd);
            // The text box takes at most 32 characters, so the padding makes the title 32 bytes.
            layout.AddRange(Encoding.ASCII.GetBytes(tbxTitle.Text.PadRight(32)));
            // WriteAllBytes replaces any file already at the chosen path.
            File.WriteAllBytes(saveFileDialog.FileName, layout.ToArray());
            lblStatus.Text = "Successfully Exported Layout.";
        }

        private void btnExit_Click(Object sender, EventArgs e) {
            Close();
        }

	private System.Windows.Forms.Label lblTitle;
	private System.Windows.Forms.TextBox tbxTitle;
	private System.Windows.Forms.Button btnExport;
	private System.Windows.Forms.Label lblStatus;
	private System.Windows.Forms.Button btnExit;
	/// <summary>
	/// KeyPreview set here lets ExportProfile_KeyDown see Escape even while the text box has focus.
	/// </summary>
	private void InitializeComponent()
	{
            this.lblTitle = new System.Windows.Forms.Label();
            this.tbxTitle = new System.Windows.Forms.TextBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(62, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Layout Title";
            this.tbxTitle.BackColor = System.Drawing.Color.Black;
            this.tbxTitle.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.tbxTitle.Location = new System.Drawing.Point(12, 28);
            this.tbxTitle.MaxLength = 32;
            this.tbxTitle.Name = "tbxTitle";
            this.tbxTitle.Size = new System.Drawing.Size(198, 20);
            this.tbxTitle.TabIndex = 1;
            this.btnExport.BackColor = System.Drawing.Color.DarkCyan;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(12, 54);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(198, 21);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export Layout To File";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 78);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(28, 13);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "Text";
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkCyan;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(205, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(18, 18);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "X";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(223, 94);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.tbxTitle);
            this.Controls.Add(this.lblTitle);
            this.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ExportProfile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ExportProfile";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExportProfile_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
	}
    }
}
