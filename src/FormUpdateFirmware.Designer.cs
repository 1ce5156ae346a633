namespace CrossUpDesigner
{
    partial class FormUpdateFirmware
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label166 = new System.Windows.Forms.Label();
            this.nudWriteDelay = new System.Windows.Forms.NumericUpDown();
            this.cbxWriteDelays = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnResetIgnoredPorts = new System.Windows.Forms.Button();
            this.clbxIgnoredPorts = new System.Windows.Forms.CheckedListBox();
            this.checkBoxSpecifyPort = new System.Windows.Forms.CheckBox();
            this.comboBoxPortList = new System.Windows.Forms.ComboBox();
            this.btnFlashR3 = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudWriteDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.label166.Location = new System.Drawing.Point(293, 97);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(20, 13);
            this.label166.TabIndex = 89;
            this.label166.Text = "ms";
            // 
            // nudWriteDelay
            // 
            this.nudWriteDelay.BackColor = System.Drawing.Color.Black;
            this.nudWriteDelay.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.nudWriteDelay.Location = new System.Drawing.Point(166, 95);
            this.nudWriteDelay.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudWriteDelay.Name = "nudWriteDelay";
            this.nudWriteDelay.Size = new System.Drawing.Size(121, 20);
            this.nudWriteDelay.TabIndex = 88;
            this.nudWriteDelay.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // cbxWriteDelays
            // 
            this.cbxWriteDelays.AutoSize = true;
            this.cbxWriteDelays.Checked = true;
            this.cbxWriteDelays.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxWriteDelays.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.cbxWriteDelays.Location = new System.Drawing.Point(164, 75);
            this.cbxWriteDelays.Name = "cbxWriteDelays";
            this.cbxWriteDelays.Size = new System.Drawing.Size(158, 17);
            this.cbxWriteDelays.TabIndex = 87;
            this.cbxWriteDelays.Text = "Insert Delay Before Flashing";
            this.cbxWriteDelays.UseVisualStyleBackColor = true;
            this.cbxWriteDelays.CheckedChanged += new System.EventHandler(this.cbxWriteDelays_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 86;
            this.label1.Text = "Ignore these COM ports";
            // 
            // btnResetIgnoredPorts
            // 
            this.btnResetIgnoredPorts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetIgnoredPorts.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.btnResetIgnoredPorts.Location = new System.Drawing.Point(12, 95);
            this.btnResetIgnoredPorts.Name = "btnResetIgnoredPorts";
            this.btnResetIgnoredPorts.Size = new System.Drawing.Size(145, 23);
            this.btnResetIgnoredPorts.TabIndex = 85;
            this.btnResetIgnoredPorts.Text = "Reset Ignored Ports List";
            this.btnResetIgnoredPorts.UseVisualStyleBackColor = true;
            this.btnResetIgnoredPorts.Click += new System.EventHandler(this.btnResetIgnoredPorts_Click);
            // 
            // clbxIgnoredPorts
            // 
            this.clbxIgnoredPorts.BackColor = System.Drawing.Color.Black;
            this.clbxIgnoredPorts.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.clbxIgnoredPorts.FormattingEnabled = true;
            this.clbxIgnoredPorts.Location = new System.Drawing.Point(12, 25);
            this.clbxIgnoredPorts.Name = "clbxIgnoredPorts";
            this.clbxIgnoredPorts.ScrollAlwaysVisible = true;
            this.clbxIgnoredPorts.Size = new System.Drawing.Size(145, 64);
            this.clbxIgnoredPorts.TabIndex = 84;
            this.clbxIgnoredPorts.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbxIgnoredPorts_ItemCheck);
            // 
            // checkBoxSpecifyPort
            // 
            this.checkBoxSpecifyPort.AutoSize = true;
            this.checkBoxSpecifyPort.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.checkBoxSpecifyPort.Location = new System.Drawing.Point(164, 25);
            this.checkBoxSpecifyPort.Name = "checkBoxSpecifyPort";
            this.checkBoxSpecifyPort.Size = new System.Drawing.Size(145, 17);
            this.checkBoxSpecifyPort.TabIndex = 81;
            this.checkBoxSpecifyPort.Text = "Use A Specific COM Port";
            this.checkBoxSpecifyPort.UseVisualStyleBackColor = true;
            this.checkBoxSpecifyPort.CheckedChanged += new System.EventHandler(this.checkBoxSpecifyPort_CheckedChanged);
            // 
            // comboBoxPortList
            // 
            this.comboBoxPortList.BackColor = System.Drawing.Color.Black;
            this.comboBoxPortList.Enabled = false;
            this.comboBoxPortList.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.comboBoxPortList.FormattingEnabled = true;
            this.comboBoxPortList.Location = new System.Drawing.Point(164, 48);
            this.comboBoxPortList.Name = "comboBoxPortList";
            this.comboBoxPortList.Size = new System.Drawing.Size(149, 21);
            this.comboBoxPortList.TabIndex = 82;
            this.comboBoxPortList.Leave += new System.EventHandler(this.comboBoxPortList_Leave);
            // 
            // btnFlashR3
            // 
            this.btnFlashR3.BackColor = System.Drawing.Color.DarkTurquoise;
            this.btnFlashR3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFlashR3.ForeColor = System.Drawing.Color.Black;
            this.btnFlashR3.Location = new System.Drawing.Point(12, 124);
            this.btnFlashR3.Name = "btnFlashR3";
            this.btnFlashR3.Size = new System.Drawing.Size(301, 23);
            this.btnFlashR3.TabIndex = 90;
            this.btnFlashR3.Text = "Initialize All Defaults";
            this.btnFlashR3.UseVisualStyleBackColor = false;
            this.btnFlashR3.Click += new System.EventHandler(this.btnFlashR3_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.lblStatus.Location = new System.Drawing.Point(12, 150);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(37, 13);
            this.lblStatus.TabIndex = 91;
            this.lblStatus.Text = "Status";
            // 
            // btnExit
            // 
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkCyan;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.btnExit.Location = new System.Drawing.Point(303, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(18, 18);
            this.btnExit.TabIndex = 92;
            this.btnExit.Text = "X";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FormUpdateFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(321, 168);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnFlashR3);
            this.Controls.Add(this.label166);
            this.Controls.Add(this.nudWriteDelay);
            this.Controls.Add(this.cbxWriteDelays);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnResetIgnoredPorts);
            this.Controls.Add(this.clbxIgnoredPorts);
            this.Controls.Add(this.checkBoxSpecifyPort);
            this.Controls.Add(this.comboBoxPortList);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormUpdateFirmware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormUpdateFirmware";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUpdateFirmware_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.nudWriteDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.NumericUpDown nudWriteDelay;
        private System.Windows.Forms.CheckBox cbxWriteDelays;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnResetIgnoredPorts;
        private System.Windows.Forms.CheckedListBox clbxIgnoredPorts;
        private System.Windows.Forms.CheckBox checkBoxSpecifyPort;
        private System.Windows.Forms.ComboBox comboBoxPortList;
        private System.Windows.Forms.Button btnFlashR3;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnExit;
    }
}
