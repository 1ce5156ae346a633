namespace CrossUpDesigner
{
    partial class Form1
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
            this.btnGetLayouts = new System.Windows.Forms.Button();
            this.btnSaveLayouts = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.cbxPickLayout = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxSwitchLayout = new System.Windows.Forms.CheckBox();
            this.cbxHotkeyMode = new System.Windows.Forms.CheckBox();
            this.btnExportLayout = new System.Windows.Forms.Button();
            this.btnLoadLayout = new System.Windows.Forms.Button();
            this.btnUpdateFirmware = new System.Windows.Forms.Button();
            this.btnSOCD = new System.Windows.Forms.Button();
            this.panelRemapper = new System.Windows.Forms.Panel();
            this.lblProfileTitle = new System.Windows.Forms.Label();
            this.pbDn = new System.Windows.Forms.PictureBox();
            this.pbLf = new System.Windows.Forms.PictureBox();
            this.pbUp = new System.Windows.Forms.PictureBox();
            this.pbRt = new System.Windows.Forms.PictureBox();
            this.pbHBRt = new System.Windows.Forms.PictureBox();
            this.pbHBDn = new System.Windows.Forms.PictureBox();
            this.pbHBLf = new System.Windows.Forms.PictureBox();
            this.pbHBUp = new System.Windows.Forms.PictureBox();
            this.pbK4 = new System.Windows.Forms.PictureBox();
            this.pbK3 = new System.Windows.Forms.PictureBox();
            this.pbK2 = new System.Windows.Forms.PictureBox();
            this.pbK1 = new System.Windows.Forms.PictureBox();
            this.pbP4 = new System.Windows.Forms.PictureBox();
            this.pbP3 = new System.Windows.Forms.PictureBox();
            this.pbP2 = new System.Windows.Forms.PictureBox();
            this.pbP1 = new System.Windows.Forms.PictureBox();
            this.lblProgramVersion = new System.Windows.Forms.Label();
            this.panelRemapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHBRt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHBDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHBLf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHBUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbK4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbK3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbK2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbK1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbP4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbP3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbP1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGetLayouts
            // 
            this.btnGetLayouts.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkCyan;
            this.btnGetLayouts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetLayouts.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.btnGetLayouts.Location = new System.Drawing.Point(12, 12);
            this.btnGetLayouts.Name = "btnGetLayouts";
            this.btnGetLayouts.Size = new System.Drawing.Size(160, 23);
            this.btnGetLayouts.TabIndex = 1;
            this.btnGetLayouts.Text = "Load Layouts From Controller";
            this.btnGetLayouts.UseVisualStyleBackColor = true;
            this.btnGetLayouts.Click += new System.EventHandler(this.btnGetLayouts_Click);
            // 
            // btnSaveLayouts
            // 
            this.btnSaveLayouts.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkCyan;
            this.btnSaveLayouts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveLayouts.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.btnSaveLayouts.Location = new System.Drawing.Point(178, 12);
            this.btnSaveLayouts.Name = "btnSaveLayouts";
            this.btnSaveLayouts.Size = new System.Drawing.Size(160, 23);
            this.btnSaveLayouts.TabIndex = 2;
            this.btnSaveLayouts.Text = "Save Layouts To Controller";
            this.btnSaveLayouts.UseVisualStyleBackColor = true;
            this.btnSaveLayouts.Click += new System.EventHandler(this.btnSaveLayouts_Click);
            // 
            // btnExit
            // 
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkCyan;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.btnExit.Location = new System.Drawing.Point(1316, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(79, 23);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Exit Designer";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // cbxPickLayout
            // 
            this.cbxPickLayout.BackColor = System.Drawing.Color.Black;
            this.cbxPickLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPickLayout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxPickLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cbxPickLayout.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.cbxPickLayout.FormattingEnabled = true;
            this.cbxPickLayout.Items.AddRange(new object[] {
            "DP Left (Profile 1)",
            "DP Down (Profile 2)",
            "DP Right (Profile 3)",
            "DP UP",
            "P1",
            "P2",
            "P3",
            "P4",
            "K1",
            "K2",
            "K3",
            "K4"});
            this.cbxPickLayout.Location = new System.Drawing.Point(702, 12);
            this.cbxPickLayout.Name = "cbxPickLayout";
            this.cbxPickLayout.Size = new System.Drawing.Size(122, 23);
            this.cbxPickLayout.TabIndex = 4;
            this.cbxPickLayout.SelectedIndexChanged += new System.EventHandler(this.cbxPickLayout_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.label1.Location = new System.Drawing.Point(624, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Select Layout";
            // 
            // cbxSwitchLayout
            // 
            this.cbxSwitchLayout.AutoSize = true;
            this.cbxSwitchLayout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxSwitchLayout.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.cbxSwitchLayout.Location = new System.Drawing.Point(1049, 15);
            this.cbxSwitchLayout.Name = "cbxSwitchLayout";
            this.cbxSwitchLayout.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxSwitchLayout.Size = new System.Drawing.Size(119, 17);
            this.cbxSwitchLayout.TabIndex = 16;
            this.cbxSwitchLayout.Text = "Show Switch Labels";
            this.cbxSwitchLayout.UseVisualStyleBackColor = true;
            this.cbxSwitchLayout.CheckedChanged += new System.EventHandler(this.cbxSwitchLayout_CheckedChanged);
            // 
            // cbxHotkeyMode
            // 
            this.cbxHotkeyMode.AutoSize = true;
            this.cbxHotkeyMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxHotkeyMode.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.cbxHotkeyMode.Location = new System.Drawing.Point(939, 15);
            this.cbxHotkeyMode.Name = "cbxHotkeyMode";
            this.cbxHotkeyMode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbxHotkeyMode.Size = new System.Drawing.Size(104, 17);
            this.cbxHotkeyMode.TabIndex = 17;
            this.cbxHotkeyMode.Text = "Program Hotkeys";
            this.cbxHotkeyMode.UseVisualStyleBackColor = true;
            this.cbxHotkeyMode.CheckedChanged += new System.EventHandler(this.cbxHotkeyMode_CheckedChanged);
            // 
            // btnExportLayout
            // 
            this.btnExportLayout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkCyan;
            this.btnExportLayout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportLayout.ForeColor = System.Drawing.Color.Violet;
            this.btnExportLayout.Location = new System.Drawing.Point(448, 12);
            this.btnExportLayout.Name = "btnExportLayout";
            this.btnExportLayout.Size = new System.Drawing.Size(98, 23);
            this.btnExportLayout.TabIndex = 18;
            this.btnExportLayout.Text = "Export Layout";
            this.btnExportLayout.UseVisualStyleBackColor = true;
            this.btnExportLayout.Click += new System.EventHandler(this.btnExportLayout_Click);
            // 
            // btnLoadLayout
            // 
            this.btnLoadLayout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkCyan;
            this.btnLoadLayout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadLayout.ForeColor = System.Drawing.Color.Violet;
            this.btnLoadLayout.Location = new System.Drawing.Point(344, 12);
            this.btnLoadLayout.Name = "btnLoadLayout";
            this.btnLoadLayout.Size = new System.Drawing.Size(98, 23);
            this.btnLoadLayout.TabIndex = 19;
            this.btnLoadLayout.Text = "Import Layout";
            this.btnLoadLayout.UseVisualStyleBackColor = true;
            this.btnLoadLayout.Click += new System.EventHandler(this.btnLoadLayout_Click);
            // 
            // btnUpdateFirmware
            // 
            this.btnUpdateFirmware.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkCyan;
            this.btnUpdateFirmware.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateFirmware.ForeColor = System.Drawing.Color.LimeGreen;
            this.btnUpdateFirmware.Location = new System.Drawing.Point(1201, 12);
            this.btnUpdateFirmware.Name = "btnUpdateFirmware";
            this.btnUpdateFirmware.Size = new System.Drawing.Size(109, 23);
            this.btnUpdateFirmware.TabIndex = 20;
            this.btnUpdateFirmware.Text = "Upgrade Firmware";
            this.btnUpdateFirmware.UseVisualStyleBackColor = true;
            this.btnUpdateFirmware.Click += new System.EventHandler(this.btnUpdateFirmware_Click);
            // 
            // btnSOCD
            // 
            this.btnSOCD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkCyan;
            this.btnSOCD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSOCD.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.btnSOCD.Location = new System.Drawing.Point(835, 12);
            this.btnSOCD.Name = "btnSOCD";
            this.btnSOCD.Size = new System.Drawing.Size(98, 23);
            this.btnSOCD.TabIndex = 21;
            this.btnSOCD.Text = "SOCD Options";
            this.btnSOCD.UseVisualStyleBackColor = true;
            this.btnSOCD.Click += new System.EventHandler(this.btnSOCD_Click);
            // 
            // panelRemapper
            // 
            this.panelRemapper.BackgroundImage = global::CrossUpDesigner.Properties.Resources.ButtonRemapping;
            this.panelRemapper.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelRemapper.Controls.Add(this.lblProfileTitle);
            this.panelRemapper.Controls.Add(this.pbDn);
            this.panelRemapper.Controls.Add(this.pbLf);
            this.panelRemapper.Controls.Add(this.pbUp);
            this.panelRemapper.Controls.Add(this.pbRt);
            this.panelRemapper.Controls.Add(this.pbHBRt);
            this.panelRemapper.Controls.Add(this.pbHBDn);
            this.panelRemapper.Controls.Add(this.pbHBLf);
            this.panelRemapper.Controls.Add(this.pbHBUp);
            this.panelRemapper.Controls.Add(this.pbK4);
            this.panelRemapper.Controls.Add(this.pbK3);
            this.panelRemapper.Controls.Add(this.pbK2);
            this.panelRemapper.Controls.Add(this.pbK1);
            this.panelRemapper.Controls.Add(this.pbP4);
            this.panelRemapper.Controls.Add(this.pbP3);
            this.panelRemapper.Controls.Add(this.pbP2);
            this.panelRemapper.Controls.Add(this.pbP1);
            this.panelRemapper.Location = new System.Drawing.Point(12, 50);
            this.panelRemapper.Name = "panelRemapper";
            this.panelRemapper.Size = new System.Drawing.Size(1383, 705);
            this.panelRemapper.TabIndex = 0;
            this.panelRemapper.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRemapper_Paint);
            // 
            // lblProfileTitle
            // 
            this.lblProfileTitle.AutoSize = true;
            this.lblProfileTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblProfileTitle.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.lblProfileTitle.Location = new System.Drawing.Point(3, 0);
            this.lblProfileTitle.Name = "lblProfileTitle";
            this.lblProfileTitle.Size = new System.Drawing.Size(76, 13);
            this.lblProfileTitle.TabIndex = 16;
            this.lblProfileTitle.Text = "Profile: Default";
            this.lblProfileTitle.DockChanged += new System.EventHandler(this.lblProfileTitle_DockChanged);
            // 
            // pbDn
            // 
            this.pbDn.BackColor = System.Drawing.Color.Transparent;
            this.pbDn.Image = global::CrossUpDesigner.Properties.Resources.btnADN;
            this.pbDn.Location = new System.Drawing.Point(448, 328);
            this.pbDn.Name = "pbDn";
            this.pbDn.Size = new System.Drawing.Size(70, 70);
            this.pbDn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbDn.TabIndex = 15;
            this.pbDn.TabStop = false;
            this.pbDn.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbLf
            // 
            this.pbLf.BackColor = System.Drawing.Color.Transparent;
            this.pbLf.Image = global::CrossUpDesigner.Properties.Resources.btnALF;
            this.pbLf.Location = new System.Drawing.Point(372, 255);
            this.pbLf.Name = "pbLf";
            this.pbLf.Size = new System.Drawing.Size(70, 70);
            this.pbLf.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLf.TabIndex = 14;
            this.pbLf.TabStop = false;
            this.pbLf.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbUp
            // 
            this.pbUp.BackColor = System.Drawing.Color.Transparent;
            this.pbUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbUp.Image = global::CrossUpDesigner.Properties.Resources.btnAUP;
            this.pbUp.Location = new System.Drawing.Point(448, 182);
            this.pbUp.Name = "pbUp";
            this.pbUp.Size = new System.Drawing.Size(70, 70);
            this.pbUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbUp.TabIndex = 13;
            this.pbUp.TabStop = false;
            this.pbUp.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbRt
            // 
            this.pbRt.BackColor = System.Drawing.Color.Transparent;
            this.pbRt.Image = global::CrossUpDesigner.Properties.Resources.btnART;
            this.pbRt.Location = new System.Drawing.Point(520, 255);
            this.pbRt.Name = "pbRt";
            this.pbRt.Size = new System.Drawing.Size(70, 70);
            this.pbRt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbRt.TabIndex = 12;
            this.pbRt.TabStop = false;
            this.pbRt.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbHBRt
            // 
            this.pbHBRt.BackColor = System.Drawing.Color.Transparent;
            this.pbHBRt.Image = global::CrossUpDesigner.Properties.Resources.btnDPRT;
            this.pbHBRt.Location = new System.Drawing.Point(857, 115);
            this.pbHBRt.Name = "pbHBRt";
            this.pbHBRt.Size = new System.Drawing.Size(70, 70);
            this.pbHBRt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbHBRt.TabIndex = 11;
            this.pbHBRt.TabStop = false;
            this.pbHBRt.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbHBDn
            // 
            this.pbHBDn.BackColor = System.Drawing.Color.Transparent;
            this.pbHBDn.Image = global::CrossUpDesigner.Properties.Resources.btnDPDN;
            this.pbHBDn.Location = new System.Drawing.Point(752, 116);
            this.pbHBDn.Name = "pbHBDn";
            this.pbHBDn.Size = new System.Drawing.Size(70, 70);
            this.pbHBDn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbHBDn.TabIndex = 10;
            this.pbHBDn.TabStop = false;
            this.pbHBDn.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbHBLf
            // 
            this.pbHBLf.BackColor = System.Drawing.Color.Transparent;
            this.pbHBLf.Image = global::CrossUpDesigner.Properties.Resources.btnDPLF;
            this.pbHBLf.Location = new System.Drawing.Point(653, 147);
            this.pbHBLf.Name = "pbHBLf";
            this.pbHBLf.Size = new System.Drawing.Size(70, 70);
            this.pbHBLf.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbHBLf.TabIndex = 9;
            this.pbHBLf.TabStop = false;
            this.pbHBLf.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbHBUp
            // 
            this.pbHBUp.BackColor = System.Drawing.Color.Transparent;
            this.pbHBUp.Image = global::CrossUpDesigner.Properties.Resources.btnDPUP;
            this.pbHBUp.Location = new System.Drawing.Point(614, 448);
            this.pbHBUp.Name = "pbHBUp";
            this.pbHBUp.Size = new System.Drawing.Size(70, 70);
            this.pbHBUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbHBUp.TabIndex = 8;
            this.pbHBUp.TabStop = false;
            this.pbHBUp.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbK4
            // 
            this.pbK4.BackColor = System.Drawing.Color.Transparent;
            this.pbK4.Image = global::CrossUpDesigner.Properties.Resources.btnL2;
            this.pbK4.Location = new System.Drawing.Point(964, 326);
            this.pbK4.Name = "pbK4";
            this.pbK4.Size = new System.Drawing.Size(70, 70);
            this.pbK4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbK4.TabIndex = 7;
            this.pbK4.TabStop = false;
            this.pbK4.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbK3
            // 
            this.pbK3.BackColor = System.Drawing.Color.Transparent;
            this.pbK3.Image = global::CrossUpDesigner.Properties.Resources.btnR2;
            this.pbK3.Location = new System.Drawing.Point(859, 319);
            this.pbK3.Name = "pbK3";
            this.pbK3.Size = new System.Drawing.Size(70, 70);
            this.pbK3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbK3.TabIndex = 6;
            this.pbK3.TabStop = false;
            this.pbK3.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbK2
            // 
            this.pbK2.BackColor = System.Drawing.Color.Transparent;
            this.pbK2.Image = global::CrossUpDesigner.Properties.Resources.btnO;
            this.pbK2.Location = new System.Drawing.Point(755, 318);
            this.pbK2.Name = "pbK2";
            this.pbK2.Size = new System.Drawing.Size(70, 70);
            this.pbK2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbK2.TabIndex = 5;
            this.pbK2.TabStop = false;
            this.pbK2.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbK1
            // 
            this.pbK1.BackColor = System.Drawing.Color.Transparent;
            this.pbK1.Image = global::CrossUpDesigner.Properties.Resources.btnX;
            this.pbK1.Location = new System.Drawing.Point(654, 349);
            this.pbK1.Name = "pbK1";
            this.pbK1.Size = new System.Drawing.Size(70, 70);
            this.pbK1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbK1.TabIndex = 4;
            this.pbK1.TabStop = false;
            this.pbK1.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbP4
            // 
            this.pbP4.BackColor = System.Drawing.Color.Transparent;
            this.pbP4.Image = global::CrossUpDesigner.Properties.Resources.btnL1;
            this.pbP4.Location = new System.Drawing.Point(977, 223);
            this.pbP4.Name = "pbP4";
            this.pbP4.Size = new System.Drawing.Size(70, 70);
            this.pbP4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbP4.TabIndex = 3;
            this.pbP4.TabStop = false;
            this.pbP4.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbP3
            // 
            this.pbP3.BackColor = System.Drawing.Color.Transparent;
            this.pbP3.Image = global::CrossUpDesigner.Properties.Resources.btnR1;
            this.pbP3.Location = new System.Drawing.Point(872, 217);
            this.pbP3.Name = "pbP3";
            this.pbP3.Size = new System.Drawing.Size(70, 70);
            this.pbP3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbP3.TabIndex = 2;
            this.pbP3.TabStop = false;
            this.pbP3.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbP2
            // 
            this.pbP2.BackColor = System.Drawing.Color.Transparent;
            this.pbP2.Image = global::CrossUpDesigner.Properties.Resources.btnTri;
            this.pbP2.Location = new System.Drawing.Point(768, 213);
            this.pbP2.Name = "pbP2";
            this.pbP2.Size = new System.Drawing.Size(70, 70);
            this.pbP2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbP2.TabIndex = 1;
            this.pbP2.TabStop = false;
            this.pbP2.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // pbP1
            // 
            this.pbP1.BackColor = System.Drawing.Color.Transparent;
            this.pbP1.Image = global::CrossUpDesigner.Properties.Resources.btnSq;
            this.pbP1.Location = new System.Drawing.Point(665, 246);
            this.pbP1.Name = "pbP1";
            this.pbP1.Size = new System.Drawing.Size(70, 70);
            this.pbP1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbP1.TabIndex = 0;
            this.pbP1.TabStop = false;
            this.pbP1.Click += new System.EventHandler(this.btnFunction_Click);
            // 
            // lblProgramVersion
            // 
            this.lblProgramVersion.AutoSize = true;
            this.lblProgramVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblProgramVersion.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.lblProgramVersion.Location = new System.Drawing.Point(1330, 748);
            this.lblProgramVersion.Name = "lblProgramVersion";
            this.lblProgramVersion.Size = new System.Drawing.Size(79, 13);
            this.lblProgramVersion.TabIndex = 22;
            this.lblProgramVersion.Text = "Designer v1.05";
            this.lblProgramVersion.Click += new System.EventHandler(this.lblProgramVersion_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1407, 762);
            this.Controls.Add(this.lblProgramVersion);
            this.Controls.Add(this.btnSOCD);
            this.Controls.Add(this.btnUpdateFirmware);
            this.Controls.Add(this.btnLoadLayout);
            this.Controls.Add(this.btnExportLayout);
            this.Controls.Add(this.cbxHotkeyMode);
            this.Controls.Add(this.cbxSwitchLayout);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxPickLayout);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSaveLayouts);
            this.Controls.Add(this.btnGetLayouts);
            this.Controls.Add(this.panelRemapper);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CalriRix CROSS|UP Designer v1.05";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.panelRemapper.ResumeLayout(false);
            this.panelRemapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHBRt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHBDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHBLf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHBUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbK4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbK3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbK2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbK1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbP4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbP3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbP1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelRemapper;
        private System.Windows.Forms.Button btnGetLayouts;
        private System.Windows.Forms.Button btnSaveLayouts;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.PictureBox pbK4;
        private System.Windows.Forms.PictureBox pbK3;
        private System.Windows.Forms.PictureBox pbK2;
        private System.Windows.Forms.PictureBox pbK1;
        private System.Windows.Forms.PictureBox pbP4;
        private System.Windows.Forms.PictureBox pbP3;
        private System.Windows.Forms.PictureBox pbP2;
        private System.Windows.Forms.PictureBox pbP1;
        private System.Windows.Forms.PictureBox pbHBRt;
        private System.Windows.Forms.PictureBox pbHBDn;
        private System.Windows.Forms.PictureBox pbHBLf;
        private System.Windows.Forms.PictureBox pbHBUp;
        private System.Windows.Forms.PictureBox pbDn;
        private System.Windows.Forms.PictureBox pbLf;
        private System.Windows.Forms.PictureBox pbUp;
        private System.Windows.Forms.PictureBox pbRt;
        private System.Windows.Forms.ComboBox cbxPickLayout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbxSwitchLayout;
        private System.Windows.Forms.CheckBox cbxHotkeyMode;
        private System.Windows.Forms.Button btnExportLayout;
        private System.Windows.Forms.Button btnLoadLayout;
        private System.Windows.Forms.Label lblProfileTitle;
        private System.Windows.Forms.Button btnUpdateFirmware;
        private System.Windows.Forms.Button btnSOCD;
        private System.Windows.Forms.Label lblProgramVersion;
    }
}
