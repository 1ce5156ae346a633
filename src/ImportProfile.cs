/*
 * Shows a single button that reads a user-picked file and unpacks it into public fields, which the
 * opener reads after the form closes. A file of any length other than 66 bytes shows error I01 and
 * returns, leaving the fields unchanged and the form open for another try. On success every field
 * is overwritten, importSuccessful is set and the form closes itself. Closing with Escape or X
 * leaves importSuccessful false.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CrossUpDesigner {
    /// <summary>
    /// Reads one profile from a layout file that ExportProfile wrote: 16 binding bytes, 16 hotkey
    /// bytes, priority, SOCD and 32 title bytes, 66 bytes in all.
    /// </summary>
    public class ImportProfile : Form {
        /// <summary>
        /// Sized to match the two 16-byte blocks at offsets 0 and 16 that btnImport_Click copies
        /// into them.
        /// </summary>
        public btnFunctions_t[] btnBinds = new btnFunctions_t[16];
        public btnFunctions_t[] hotkeyBinds = new btnFunctions_t[16];
        public inputPriority_t priority;
        public SOCDKind_t socd;
        public string profileTitle;
        /// <summary>
        /// Set only after a whole layout has been read, so the fields above hold one only when this
        /// is true.
        /// </summary>
        public Boolean importSuccessful;

        public ImportProfile() {
            InitializeComponent();
            importSuccessful = false;
        }

        private void ImportProfile_KeyDown(Object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                Close();
            }
        }

        private void btnImport_Click(Object sender, EventArgs e) {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            byte[] layout = File.ReadAllBytes(openFileDialog.FileName);
            // Only the length is checked; each byte is then cast to its enum type as it is.
            if (layout.Length != 66) {
                MessageBox.Show("This is not a layout file, a layout file holds exactly 66 bytes.", "Error I01", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return;
            }
            for (int i = 0; i < 16; i++) {
                // Example: when i = 5, layout[5] goes to btnBinds[5] and layout[21] goes to
                // hotkeyBinds[5].
                btnBinds[i] = (btnFunctions_t)layout[i];
                hotkeyBinds[i] = (btnFunctions_t)layout[16 + i];
            }
            priority = (inputPriority_t)layout[32];
            socd = (SOCDKind_t)layout[33];
            // Keeps the padding, as Form1_Load does with the titles in crossup.settings.
            profileTitle = Encoding.ASCII.GetString(layout, 34, 32);
            // Set only after every field is filled. If ReadAllBytes throws, the flag stays false.
            importSuccessful = true;
            Close();
        }

        private void btnExit_Click(Object sender, EventArgs e) {
            Close();
        }

	private System.Windows.Forms.Button btnImport;
	private System.Windows.Forms.Button btnExit;
	private void InitializeComponent()
	{
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.btnImport.BackColor = System.Drawing.Color.DarkCyan;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.Location = new System.Drawing.Point(12, 24);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(198, 21);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "Import Layout From File";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkCyan;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(205, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(18, 18);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "X";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(223, 57);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnImport);
            this.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ImportProfile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ImportProfile";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImportProfile_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
	}
    }
}
