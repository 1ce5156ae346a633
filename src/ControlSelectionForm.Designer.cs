namespace CrossUpDesigner
{
    partial class ControlSelectionForm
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
            this.lbxSelection = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lbxSelection
            // 
            this.lbxSelection.BackColor = System.Drawing.Color.Black;
            this.lbxSelection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbxSelection.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.lbxSelection.FormattingEnabled = true;
            this.lbxSelection.Items.AddRange(new object[] {
            "DPAD UP",
            "DPAD DOWN",
            "DPAD RIGHT",
            "DPAD LEFT",
            "LS UP",
            "LS DOWN",
            "LS RIGHT",
            "LS LEFT",
            "RS UP",
            "RS DOWN",
            "RS RIGHT",
            "RS LEFT",
            "SQUARE",
            "TRIANGLE",
            "R1",
            "L1",
            "X",
            "O",
            "R2",
            "L2",
            "L3",
            "R3",
            "TOUCHPAD",
            "OPTIONS",
            "HOME",
            "SHARE",
            "TILT",
            "TILT2",
            "T7 Reset",
            "Smash Reset",
            "Smash End Vs.",
            "UMVC3 Reset",
            "*Disabled*"});
            this.lbxSelection.Location = new System.Drawing.Point(0, 0);
            this.lbxSelection.Name = "lbxSelection";
            this.lbxSelection.ScrollAlwaysVisible = true;
            this.lbxSelection.Size = new System.Drawing.Size(115, 130);
            this.lbxSelection.TabIndex = 0;
            this.lbxSelection.DoubleClick += new System.EventHandler(this.lbxSelection_DoubleClick);
            this.lbxSelection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbxSelection_KeyDown);
            // 
            // ControlSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(113, 317);
            this.Controls.Add(this.lbxSelection);
            this.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ControlSelectionForm";
            this.Text = "ControlSelectionForm";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lbxSelection;
    }
}
