/*
 * Form1 is the main editor window for controller layouts. It holds 12 profiles, each with 16 slots
 * of normal binds and 16 of hotkey binds, plus a priority byte, an SOCD byte and a title. The
 * constructor fills defaults, then Form1_Load replaces them from the settings file if one exists.
 * Clicking a slot box edits the profile and mode chosen by the combo box and checkbox, and
 * panelRemapper_Paint redraws that profile's images. The tables move between the controller's
 * 1024-byte memory image (through the load and save dialogs), single-profile import and export,
 * and the settings file, which is written when the form closes. Every handler indexes the tables
 * by cbxPickLayout.SelectedIndex.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace CrossUpDesigner {
    public partial class Form1 : Form {
        /// <summary>
        /// Declare FW Constants
        /// </summary>

        private const int NumberOfProfiles = 12;
        /// <summary>
        /// Slot indexes 0–15 must match in three places: buttonBoxList, the name switch in
        /// btnFunction_Click, and the byte order of every stored layout. If only one is reordered,
        /// binds land on the wrong boxes.
        /// </summary>
        private const int NumberOfButtons = 16;
        /// <summary>
        /// The save image is zero-filled up to this length. The sections themselves take 32 + 192 +
        /// 192 + 24 + 384 = 824 bytes, which leaves 200 bytes of zeros.
        /// </summary>
        private const int EEPROM_SIZE = 1024;
        /// <summary>
        /// Each title takes exactly this many bytes in both the memory image and the settings file.
        /// Shorter titles are padded with spaces on write, and reads always take the full 32 bytes,
        /// so a loaded title keeps its trailing spaces.
        /// </summary>
        private const int TITLE_MAX_SIZE = 32;
        private const int NumberOfOptions = 2;

        /// <summary>
        /// Both tables are indexed as [profile, slot], and each entry is written as a single byte.
        /// btnHotkeyBinds is the table shown and edited while cbxHotkeyMode is checked.
        /// </summary>
        private btnFunctions_t[,] btnBinds = new btnFunctions_t[NumberOfProfiles,NumberOfButtons];
        private btnFunctions_t[,] btnHotkeyBinds = new btnFunctions_t[NumberOfProfiles, NumberOfButtons];
        /// <summary>
        /// Each profile has one priority and one SOCD kind, and they are always stored as an
        /// adjacent pair of bytes.
        /// </summary>
        private inputPriority_t[] inputPriorities = new inputPriority_t[NumberOfProfiles];
        private SOCDKind_t[] SOCDKinds = new SOCDKind_t[NumberOfProfiles];
        private string[] profileTitles = new string[NumberOfProfiles];
        /// <summary>
        /// Maps a slot index to the picture box that draws it. It is filled in the constructor, and
        /// the paint handler uses each box's Tag as a cache key.
        /// </summary>
        private PictureBox[] buttonBoxList = new PictureBox[NumberOfButtons];

        /// <summary>
        /// // declare initial bools
        /// </summary>

        public bool trigger;

        /// <summary>
        /// Set in the constructor and cleared after the first Activated pass has refreshed the
        /// boxes.
        /// </summary>
        public bool firstLoad;

        public Form1() {
            InitializeComponent();

            firstLoad = true;

            // Selects the first profile. The combo box has 12 items, one per profile, and every
            // table lookup uses SelectedIndex, so the item count must stay equal to
            // NumberOfProfiles.
            cbxPickLayout.SelectedIndex = 0;


            // Slot order: 0–3 are the pbHB boxes, 4–7 are pbUp, pbDn, pbRt and pbLf, 8–11 are
            // P1–P4 and 12–15 are K1–K4. Within each direction group the order is Up, Dn, Rt, Lf.
            buttonBoxList[0] = pbHBUp;
            buttonBoxList[1] = pbHBDn;
            buttonBoxList[2] = pbHBRt;
            buttonBoxList[3] = pbHBLf;
            buttonBoxList[4] = pbUp;
            buttonBoxList[5] = pbDn;
            buttonBoxList[6] = pbRt;
            buttonBoxList[7] = pbLf;
            buttonBoxList[8] = pbP1;
            buttonBoxList[9] = pbP2;
            buttonBoxList[10] = pbP3;
            buttonBoxList[11] = pbP4;
            buttonBoxList[12] = pbK1;
            buttonBoxList[13] = pbK2;
            buttonBoxList[14] = pbK3;
            buttonBoxList[15] = pbK4;


            // Default normal binds: slots 0–3 get the PRESS_LS direction functions, slots 4–7 the
            // PRESS_DP directions, and slots 8–15 the P and K function of the same name.
            for (int i = 0; i < NumberOfProfiles; i++)
            {
                btnBinds[i, 0] = btnFunctions_t.PRESS_LSUP;
                btnBinds[i, 1] = btnFunctions_t.PRESS_LSDN;
                btnBinds[i, 2] = btnFunctions_t.PRESS_LSRT;
                btnBinds[i, 3] = btnFunctions_t.PRESS_LSLF;

                btnBinds[i, 4] = btnFunctions_t.PRESS_DPUP;
                btnBinds[i, 5] = btnFunctions_t.PRESS_DPDN;
                btnBinds[i, 6] = btnFunctions_t.PRESS_DPRT;
                btnBinds[i, 7] = btnFunctions_t.PRESS_DPLF;

                btnBinds[i, 8] = btnFunctions_t.PRESS_P1;
                btnBinds[i, 9] = btnFunctions_t.PRESS_P2;
                btnBinds[i, 10] = btnFunctions_t.PRESS_P3;
                btnBinds[i, 11] = btnFunctions_t.PRESS_P4;
            
                btnBinds[i, 12] = btnFunctions_t.PRESS_K1;
                btnBinds[i, 13] = btnFunctions_t.PRESS_K2;
                btnBinds[i, 14] = btnFunctions_t.PRESS_K3;
                btnBinds[i, 15] = btnFunctions_t.PRESS_K4;
            }

            // Default hotkey binds: slots 0–7 get menu, reset and stick-click functions, while
            // slots 8–15 keep the same P and K functions as the normal table.
            for (int i = 0; i < NumberOfProfiles; i++)
            {
                btnHotkeyBinds[i, 0] = btnFunctions_t.PRESS_TP;
                btnHotkeyBinds[i, 1] = btnFunctions_t.PRESS_HOME;
                btnHotkeyBinds[i, 2] = btnFunctions_t.PRESS_SHARE;
                btnHotkeyBinds[i, 3] = btnFunctions_t.PRESS_OPTIONS;

                btnHotkeyBinds[i, 4] = btnFunctions_t.PRESS_TEKKENRESET;
                btnHotkeyBinds[i, 5] = btnFunctions_t.PRESS_UMVC3RESET;
                btnHotkeyBinds[i, 6] = btnFunctions_t.PRESS_R3;
                btnHotkeyBinds[i, 7] = btnFunctions_t.PRESS_L3;

                btnHotkeyBinds[i, 8] = btnFunctions_t.PRESS_P1;
                btnHotkeyBinds[i, 9] = btnFunctions_t.PRESS_P2;
                btnHotkeyBinds[i, 10] = btnFunctions_t.PRESS_P3;
                btnHotkeyBinds[i, 11] = btnFunctions_t.PRESS_P4;

                btnHotkeyBinds[i, 12] = btnFunctions_t.PRESS_K1;
                btnHotkeyBinds[i, 13] = btnFunctions_t.PRESS_K2;
                btnHotkeyBinds[i, 14] = btnFunctions_t.PRESS_K3;
                btnHotkeyBinds[i, 15] = btnFunctions_t.PRESS_K4;
            }

            // Every profile starts as PRIORITY_HYBRID with SOCD_HITBOX. The title "Default" has 7
            // characters, so it is padded with 25 spaces when written out.
            for (int i = 0; i < NumberOfProfiles; i++)
            {
                inputPriorities[i] = inputPriority_t.PRIORITY_HYBRID;
                SOCDKinds[i] = SOCDKind_t.SOCD_HITBOX;
            }

            for (int i = 0; i < NumberOfProfiles; i++)
            {
                profileTitles[i] = "Default";
            }

        }

        /// <summary>
        /// The form has FormBorderStyle.None and so no title bar. Rewriting hit-test results lets a
        /// press on the bare form drag the window.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x84: // WM_NCHITTEST
                    base.WndProc(ref m);
                    // The base call must run first because its result is what gets inspected. A
                    // client-area hit (1) is reported as a caption hit (2), and the early return
                    // skips the second base call below. Child controls answer their own hit tests,
                    // so their clicks still work.
                    if ((int)m.Result == 0x01)
                        m.Result = (IntPtr)0x02;
                    return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Exit
        /// </summary>

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Button Remap Component
        /// </summary>


        private void btnFunction_Click(object sender, EventArgs e)
        {
            // In the designer, only the 16 slot picture boxes are wired to this handler, so the
            // cast holds.
            PictureBox pb = (PictureBox)sender;

            ControlSelectionForm CSF = new ControlSelectionForm(cbxSwitchLayout.Checked);
            CSF.StartPosition = FormStartPosition.Manual;
            // Places the picker's top-left corner at the centre of the clicked box in screen
            // coordinates. For example, a 70×70 box at screen (500, 300) puts the dialog at (535,
            // 335).
            CSF.Location = new Point(pb.PointToScreen(Point.Empty).X + pb.Width / 2, pb.PointToScreen(Point.Empty).Y + pb.Height / 2);
            CSF.ShowDialog();

            /*
            * Change all buttons
            */

            btnFunctions_t[] buttonlist = new btnFunctions_t[NumberOfButtons];

            // Copies the selected profile's row from whichever table the hotkey checkbox picks.
            // The row is edited as a 16-element copy and then written back whole.
            if (cbxHotkeyMode.Checked)
            {
                for (int i = 0; i < NumberOfButtons; i++)
                {
                    buttonlist[i] = btnHotkeyBinds[cbxPickLayout.SelectedIndex, i];
                }
            }

            else
            {
                for (int i = 0; i < NumberOfButtons; i++)
                {
                    buttonlist[i] = btnBinds[cbxPickLayout.SelectedIndex, i];
                }
            }

            // A value of -1 means nothing was picked: both tables stay unchanged, but the panel is
            // still refreshed at the end.
            if (CSF.selectedFunction != -1)
            {
                // This name-to-slot mapping must agree with the buttonBoxList order set in the
                // constructor. The int from the picker is cast to the enum without a range check.
                switch (pb.Name)
                {
                    case "pbHBUp":
                        buttonlist[0] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbHBDn":
                        buttonlist[1] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbHBRt":
                        buttonlist[2] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbHBLf":
                        buttonlist[3] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbUp":
                        buttonlist[4] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbDn":
                        buttonlist[5] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbRt":
                        buttonlist[6] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbLf":
                        buttonlist[7] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbP1":
                        buttonlist[8] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbP2":
                        buttonlist[9] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbP3":
                        buttonlist[10] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbP4":
                        buttonlist[11] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbK1":
                        buttonlist[12] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbK2":
                        buttonlist[13] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbK3":
                        buttonlist[14] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                    case "pbK4":
                        buttonlist[15] = (btnFunctions_t)CSF.selectedFunction;
                        break;
                }


                // Writes back to the same table the row was copied from. All 16 slots are
                // rewritten, and 15 of them receive their own earlier values.
                if (cbxHotkeyMode.Checked)
                {
                    for (int i = 0; i < NumberOfButtons; i++)
                    {
                        btnHotkeyBinds[cbxPickLayout.SelectedIndex, i] = buttonlist[i];
                    }
                }

                else
                {
                    for (int i = 0; i < NumberOfButtons; i++)
                    {
                        btnBinds[cbxPickLayout.SelectedIndex, i] = buttonlist[i];
                    }
                }

            }

            // Refresh invalidates the panel and redraws it before returning, so the new image
            // shows as soon as the dialog closes.
            panelRemapper.Refresh();
        }

        private void setBtnFunction(object sender, EventArgs e) { }

        private void panelRemapper_Paint(object sender, PaintEventArgs e)
        {
            // The title is rebuilt on every paint, so switching profile or loading new data
            // updates it with no other call.
            lblProfileTitle.Text = "Profile: " + profileTitles[cbxPickLayout.SelectedIndex];

            btnFunctions_t[] buttonlist = new btnFunctions_t[NumberOfButtons];

            // Uses the same table choice as btnFunction_Click, so the boxes shown are the ones a
            // click will edit.
            if (cbxHotkeyMode.Checked) { 
                for (int i = 0; i < NumberOfButtons; i++)
                {
                    buttonlist[i] = btnHotkeyBinds[cbxPickLayout.SelectedIndex, i];
                }
            }

            else { 
                for (int i = 0; i < NumberOfButtons; i++)
                {
                    buttonlist[i] = btnBinds[cbxPickLayout.SelectedIndex, i];
                }
            }



            for (int i = 0; i < NumberOfButtons; i++)
            {
                // A new image repaints the transparent box and with it this panel, so a box that
                // already shows this function in this label set keeps its image. Otherwise the
                // panel repaints without end and the dialogs opened over it never paint.
                string shown = buttonlist[i] + (cbxSwitchLayout.Checked ? " Switch" : "");
                // Tag holds strings such as "PRESS_P1" or "PRESS_P1 Switch". At the first paint
                // Tag is null and Equals is false, so every box gets an image. Toggling the
                // checkbox changes all 16 strings at once.
                if (shown.Equals(buttonBoxList[i].Tag))
                    continue;
                buttonBoxList[i].Tag = shown;

                // Functions without a case here, including byte values that match no enum member,
                // fall to the default branch and leave the box blank.
                if (cbxSwitchLayout.Checked == false)
                {
                    switch (buttonlist[i])
                    {
                        case btnFunctions_t.PRESS_DPUP:
                            buttonBoxList[i].Image = Properties.Resources.btnDPUP;
                            break;
                        case btnFunctions_t.PRESS_DPDN:
                            buttonBoxList[i].Image = Properties.Resources.btnDPDN;
                            break;
                        case btnFunctions_t.PRESS_DPRT:
                            buttonBoxList[i].Image = Properties.Resources.btnDPRT;
                            break;
                        case btnFunctions_t.PRESS_DPLF:
                            buttonBoxList[i].Image = Properties.Resources.btnDPLF;
                            break;

                        case btnFunctions_t.PRESS_LSUP:
                            buttonBoxList[i].Image = Properties.Resources.btnAUP;
                            break;
                        case btnFunctions_t.PRESS_LSDN:
                            buttonBoxList[i].Image = Properties.Resources.btnADN;
                            break;
                        case btnFunctions_t.PRESS_LSRT:
                            buttonBoxList[i].Image = Properties.Resources.btnART;
                            break;
                        case btnFunctions_t.PRESS_LSLF:
                            buttonBoxList[i].Image = Properties.Resources.btnALF;
                            break;

                        case btnFunctions_t.PRESS_RSUP:
                            buttonBoxList[i].Image = Properties.Resources.btnRUP;
                            break;
                        case btnFunctions_t.PRESS_RSDN:
                            buttonBoxList[i].Image = Properties.Resources.btnRDN;
                            break;
                        case btnFunctions_t.PRESS_RSRT:
                            buttonBoxList[i].Image = Properties.Resources.btnRRT;
                            break;
                        case btnFunctions_t.PRESS_RSLF:
                            buttonBoxList[i].Image = Properties.Resources.btnRLF;
                            break;

                        case btnFunctions_t.PRESS_P1:
                            buttonBoxList[i].Image = Properties.Resources.btnSq;
                            break;
                        case btnFunctions_t.PRESS_P2:
                            buttonBoxList[i].Image = Properties.Resources.btnTri;
                            break;
                        case btnFunctions_t.PRESS_P3:
                            buttonBoxList[i].Image = Properties.Resources.btnR1;
                            break;
                        case btnFunctions_t.PRESS_P4:
                            buttonBoxList[i].Image = Properties.Resources.btnL1;
                            break;
                        case btnFunctions_t.PRESS_K1:
                            buttonBoxList[i].Image = Properties.Resources.btnX;
                            break;
                        case btnFunctions_t.PRESS_K2:
                            buttonBoxList[i].Image = Properties.Resources.btnO;
                            break;
                        case btnFunctions_t.PRESS_K3:
                            buttonBoxList[i].Image = Properties.Resources.btnR2;
                            break;
                        case btnFunctions_t.PRESS_K4:
                            buttonBoxList[i].Image = Properties.Resources.btnL2;
                            break;

                        case btnFunctions_t.PRESS_R3:
                            buttonBoxList[i].Image = Properties.Resources.btnR3;
                            break;
                        case btnFunctions_t.PRESS_L3:
                            buttonBoxList[i].Image = Properties.Resources.btnL3;
                            break;

                        case btnFunctions_t.PRESS_TP:
                            buttonBoxList[i].Image = Properties.Resources.btnTPAD;
                            break;
                        case btnFunctions_t.PRESS_SHARE:
                            buttonBoxList[i].Image = Properties.Resources.btnSHARE;
                            break;
                        case btnFunctions_t.PRESS_OPTIONS:
                            buttonBoxList[i].Image = Properties.Resources.btnOpt;
                            break;
                        case btnFunctions_t.PRESS_HOME:
                            buttonBoxList[i].Image = Properties.Resources.btnHOME;
                            break;

                        case btnFunctions_t.PRESS_TILT:
                            buttonBoxList[i].Image = Properties.Resources.TILT;
                            break;

                        case btnFunctions_t.PRESS_TILT2:
                            buttonBoxList[i].Image = Properties.Resources.TILT2;
                            break;

                        case btnFunctions_t.PRESS_TEKKENRESET:
                            buttonBoxList[i].Image = Properties.Resources.T7_RESET;
                            break;

                        case btnFunctions_t.PRESS_SMASHRESET:
                            buttonBoxList[i].Image = Properties.Resources.SMASHRESET;
                            break;
                        case btnFunctions_t.PRESS_SMASHENDVS:
                            buttonBoxList[i].Image = Properties.Resources.SMASHENDVS;
                            break;

                        case btnFunctions_t.PRESS_UMVC3RESET:
                            buttonBoxList[i].Image = Properties.Resources.UMVC3RESET;
                            break;

                        // The box loses its image but stays on the panel and remains clickable.
                        default:
                            buttonBoxList[i].Image = null;
                            break;
                    }
                }

                else
                {
                    // This set differs from the other branch only for P1–P4, K1–K4, R3, L3, TP,
                    // SHARE and OPTIONS. Any new function needs a case in both switches, or it
                    // shows blank in one label set.
                    switch (buttonlist[i])
                    {
                        case btnFunctions_t.PRESS_DPUP:
                            buttonBoxList[i].Image = Properties.Resources.btnDPUP;
                            break;
                        case btnFunctions_t.PRESS_DPDN:
                            buttonBoxList[i].Image = Properties.Resources.btnDPDN;
                            break;
                        case btnFunctions_t.PRESS_DPRT:
                            buttonBoxList[i].Image = Properties.Resources.btnDPRT;
                            break;
                        case btnFunctions_t.PRESS_DPLF:
                            buttonBoxList[i].Image = Properties.Resources.btnDPLF;
                            break;

                        case btnFunctions_t.PRESS_LSUP:
                            buttonBoxList[i].Image = Properties.Resources.btnAUP;
                            break;
                        case btnFunctions_t.PRESS_LSDN:
                            buttonBoxList[i].Image = Properties.Resources.btnADN;
                            break;
                        case btnFunctions_t.PRESS_LSRT:
                            buttonBoxList[i].Image = Properties.Resources.btnART;
                            break;
                        case btnFunctions_t.PRESS_LSLF:
                            buttonBoxList[i].Image = Properties.Resources.btnALF;
                            break;

                        case btnFunctions_t.PRESS_RSUP:
                            buttonBoxList[i].Image = Properties.Resources.btnRUP;
                            break;
                        case btnFunctions_t.PRESS_RSDN:
                            buttonBoxList[i].Image = Properties.Resources.btnRDN;
                            break;
                        case btnFunctions_t.PRESS_RSRT:
                            buttonBoxList[i].Image = Properties.Resources.btnRRT;
                            break;
                        case btnFunctions_t.PRESS_RSLF:
                            buttonBoxList[i].Image = Properties.Resources.btnRLF;
                            break;

                        case btnFunctions_t.PRESS_P1:
                            buttonBoxList[i].Image = Properties.Resources.SwitchY;
                            break;
                        case btnFunctions_t.PRESS_P2:
                            buttonBoxList[i].Image = Properties.Resources.SwitchX;
                            break;
                        case btnFunctions_t.PRESS_P3:
                            buttonBoxList[i].Image = Properties.Resources.SwitchR;
                            break;
                        case btnFunctions_t.PRESS_P4:
                            buttonBoxList[i].Image = Properties.Resources.SwitchL;
                            break;
                        case btnFunctions_t.PRESS_K1:
                            buttonBoxList[i].Image = Properties.Resources.SwitchB;
                            break;
                        case btnFunctions_t.PRESS_K2:
                            buttonBoxList[i].Image = Properties.Resources.SwitchA;
                            break;
                        case btnFunctions_t.PRESS_K3:
                            buttonBoxList[i].Image = Properties.Resources.SwitchZR;
                            break;
                        case btnFunctions_t.PRESS_K4:
                            buttonBoxList[i].Image = Properties.Resources.SwitchZL;
                            break;

                        case btnFunctions_t.PRESS_R3:
                            buttonBoxList[i].Image = Properties.Resources.SwitchR3;
                            break;
                        case btnFunctions_t.PRESS_L3:
                            buttonBoxList[i].Image = Properties.Resources.SwitchL3;
                            break;

                        case btnFunctions_t.PRESS_TP:
                            buttonBoxList[i].Image = Properties.Resources.SwitchCAP;
                            break;
                        case btnFunctions_t.PRESS_SHARE:
                            buttonBoxList[i].Image = Properties.Resources.SwitchMINUS;
                            break;
                        case btnFunctions_t.PRESS_OPTIONS:
                            buttonBoxList[i].Image = Properties.Resources.SwitchPLUS;
                            break;
                        case btnFunctions_t.PRESS_HOME:
                            buttonBoxList[i].Image = Properties.Resources.btnHOME;
                            break;

                        case btnFunctions_t.PRESS_TILT:
                            buttonBoxList[i].Image = Properties.Resources.TILT;
                            break;

                        case btnFunctions_t.PRESS_TILT2:
                            buttonBoxList[i].Image = Properties.Resources.TILT2;
                            break;

                        case btnFunctions_t.PRESS_TEKKENRESET:
                            buttonBoxList[i].Image = Properties.Resources.T7_RESET;
                            break;

                        case btnFunctions_t.PRESS_SMASHRESET:
                            buttonBoxList[i].Image = Properties.Resources.SMASHRESET;
                            break;

                        case btnFunctions_t.PRESS_SMASHENDVS:
                            buttonBoxList[i].Image = Properties.Resources.SMASHENDVS;
                            break;

                        case btnFunctions_t.PRESS_UMVC3RESET:
                            buttonBoxList[i].Image = Properties.Resources.UMVC3RESET;
                            break;

                        default:
                            buttonBoxList[i].Image = null;
                            break;
                    }
                }
            }
        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            // Activated fires every time the form regains focus, including after each modal dialog
            // closes. The flag limits this refresh to the first activation.
            if (firstLoad)
            {
                foreach(PictureBox pb in buttonBoxList)
                {
                    pb.Refresh();
                }

                firstLoad = false;
            }
        }

        private void btnGetLayouts_Click(object sender, EventArgs e)
        {
            FormLoadProfiles formloadprofiles = new FormLoadProfiles();
            formloadprofiles.ShowDialog();

            // Nothing changes unless the dialog reports success. The reads below index up to byte
            // 823, so eepromcontents needs at least 824 bytes.
            if (formloadprofiles.successfullyLoadedProfiles)
            {
                byte[] buffer = formloadprofiles.eepromcontents;

                // Compares the first 16 bytes, decoded as UTF-8, with the exact 16-character
                // header, including its three trailing spaces. On a mismatch the method returns
                // with every table untouched. Bytes 16–31 are not checked.
                if (!Encoding.UTF8.GetString(buffer, 0, 16).Equals("CROSS|UP v002   "))
                {
                    MessageBox.Show("Incorrect Cross|Up Version, update your firmware to use this version of the Designer!", "Error L01", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    return;
                }

                // Skips the 16-byte header and the 16 zero bytes that save writes. The sections
                // are: binds at 32–223, hotkey binds at 224–415, priority/SOCD pairs at 416–439
                // and titles at 440–823.
                int eepromPosition = 32;

                for (int i = 0; i < NumberOfProfiles; i++)
                {
                    for (int j = 0; j < NumberOfButtons; j++)
                    {
                        // Raw bytes are cast without a check, so unknown values load fine and
                        // display as blank boxes.
                        btnBinds[i, j] = (btnFunctions_t)buffer[eepromPosition];
                        eepromPosition++;
                    }
                }             
                
                for (int i = 0; i < NumberOfProfiles; i++)
                {
                    for (int j = 0; j < NumberOfButtons; j++)
                    {
                        btnHotkeyBinds[i, j] = (btnFunctions_t)buffer[eepromPosition];
                        eepromPosition++;
                    }
                }

                for (int i = 0; i < NumberOfProfiles; i++)
                {
                    // Pairs are interleaved by profile: profile 0 uses bytes 416 and 417, and
                    // profile 1 uses 418 and 419.
                    inputPriorities[i] = (inputPriority_t)buffer[eepromPosition];
                    eepromPosition += 1;
                    SOCDKinds[i] = (SOCDKind_t)buffer[eepromPosition];
                    eepromPosition += 1;
                }

                for (int i = 0; i < NumberOfProfiles; i++)
                {
                    // Each title takes all 32 bytes, padding included. For example, profile 2's
                    // title spans bytes 504–535 (440 + 2×32).
                    profileTitles[i] = Encoding.ASCII.GetString(buffer, eepromPosition, TITLE_MAX_SIZE);
                    eepromPosition += TITLE_MAX_SIZE;
                }


                // This relative path resolves against the current working directory, not against
                // StartupPath as the settings file does.
                if (File.Exists("downloadedcrossupvalues.bin"))
                {
                    File.Delete("downloadedcrossupvalues.bin");
                }

                panelRemapper.Refresh();
            }
        }

        private void btnSaveLayouts_Click(object sender, EventArgs e)
        {
            List<byte> outBuffer = new List<byte>();

            // Must be byte-for-byte the header that the load check expects. The 16 zeros that
            // follow bring the offset to 32.
            outBuffer.AddRange(Encoding.ASCII.GetBytes("CROSS|UP v002   ")); //VERSION
            for (int i = 0; i < 16; i++)
            {
                outBuffer.Add(0);
            }

            // The sections are written in the same order the loader reads them, so a saved image
            // reloads unchanged.
            for (int i = 0; i < NumberOfProfiles; i++)
            {
                for (int j = 0; j < NumberOfButtons; j++)
                {
                    outBuffer.Add((byte)btnBinds[i, j]);
                }
            }

            for (int i = 0; i < NumberOfProfiles; i++)
            {
                for (int j = 0; j < NumberOfButtons; j++)
                {
                    outBuffer.Add((byte)btnHotkeyBinds[i, j]);
                }
            }

            for (int i = 0; i < NumberOfProfiles; i++)
            {
                outBuffer.Add((byte)inputPriorities[i]);
                outBuffer.Add((byte)SOCDKinds[i]);
            }


            for (int i = 0; i < NumberOfProfiles; i++)
            {
                // Encoding.ASCII writes any non-ASCII title character as '?'. Titles loaded from a
                // memory image are already 32 characters long, so the padding loop adds nothing
                // for them.
                outBuffer.AddRange(Encoding.ASCII.GetBytes(profileTitles[i]));
                for (int j = 0; j < TITLE_MAX_SIZE - profileTitles[i].Length; j++)
                {
                    // Pads with spaces. A 7-letter "Default" gets 25 of them.
                    outBuffer.Add((byte)' ');
                }
            }

            // Fills from the current count up to 1024 bytes. With every title at 32 characters the
            // count is 824 here, so 200 zeros are added.
            for (int i = outBuffer.Count; i < EEPROM_SIZE; i++)
            {
                outBuffer.Add(0);
            }


            // The finished image goes to the save dialog, and this method does not check how the
            // dialog ended.
            FormSaveProfiles formsaveprofiles = new FormSaveProfiles(outBuffer.ToArray());
            formsaveprofiles.ShowDialog();
        }

        /// <summary>
        /// All three selectors repaint. The Tag cache in the paint handler then reassigns only the
        /// boxes whose shown string changed.
        /// </summary>
        private void cbxSwitchLayout_CheckedChanged(object sender, EventArgs e)
        {
            panelRemapper.Refresh();
        }

        private void cbxPickLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelRemapper.Refresh();
        }

        private void cbxHotkeyMode_CheckedChanged(object sender, EventArgs e)
        {
            panelRemapper.Refresh();
        }

        private void btnLoadLayout_Click(object sender, EventArgs e)
        {
            // An import replaces only the selected profile: both bind rows, the priority, the SOCD
            // kind and the title. Other profiles are left alone.
            ImportProfile importprofile = new ImportProfile();
            importprofile.ShowDialog();

            if (importprofile.importSuccessful)
            {
                for (int i = 0; i < NumberOfButtons; i++)
                {
                    btnBinds[cbxPickLayout.SelectedIndex, i] = importprofile.btnBinds[i];
                    btnHotkeyBinds[cbxPickLayout.SelectedIndex, i] = importprofile.hotkeyBinds[i];
                }

                inputPriorities[cbxPickLayout.SelectedIndex] = importprofile.priority;
                SOCDKinds[cbxPickLayout.SelectedIndex] = importprofile.socd;
                profileTitles[cbxPickLayout.SelectedIndex] = importprofile.profileTitle;

                panelRemapper.Refresh();
            }
        }

        private void btnExportLayout_Click(object sender, EventArgs e)
        {
            // Copies the selected profile's two rows into plain arrays and passes them with its
            // priority and SOCD kind. The title is not among the constructor arguments.
            btnFunctions_t[] buttonbinds = new btnFunctions_t[NumberOfButtons];
            btnFunctions_t[] hotkeybinds = new btnFunctions_t[NumberOfButtons];

            for (int i = 0;i < NumberOfButtons; i++)
            {
                buttonbinds[i] = btnBinds[cbxPickLayout.SelectedIndex, i];
                hotkeybinds[i] = btnHotkeyBinds[cbxPickLayout.SelectedIndex, i];
            }

            ExportProfile exportprofile = new ExportProfile(buttonbinds, hotkeybinds,
                inputPriorities[cbxPickLayout.SelectedIndex], SOCDKinds[cbxPickLayout.SelectedIndex]);
            exportprofile.ShowDialog();
        }

        private void btnUpdateFirmware_Click(object sender, EventArgs e)
        {
            FormUpdateFirmware formupdatefirmware = new FormUpdateFirmware();
            formupdatefirmware.ShowDialog();
        }

        private void btnSOCD_Click(object sender, EventArgs e)
        {
            // Passes the current pair in stored order: index 0 is the priority and index 1 is the
            // SOCD kind.
            byte[] currentSettings = new byte[2];

            currentSettings[0] = (byte)inputPriorities[cbxPickLayout.SelectedIndex];
            currentSettings[1] = (byte)SOCDKinds[cbxPickLayout.SelectedIndex];

            FormSOCD socdSettings = new FormSOCD(currentSettings);
            socdSettings.ShowDialog();

            // Read back whatever way the dialog closed, so the values SOCDOptions holds then
            // become the profile's settings. No repaint follows, since neither value is drawn.
            inputPriorities[cbxPickLayout.SelectedIndex] = (inputPriority_t)socdSettings.SOCDOptions[0];
            SOCDKinds[cbxPickLayout.SelectedIndex] = (SOCDKind_t)socdSettings.SOCDOptions[1];
        }

        private void lblProgramVersion_Click(object sender, EventArgs e)
        {
            // Shows a joke prompt and then one of two replies; no state changes.
            DialogResult dialogResult = MessageBox.Show("Enable all macros, hotscripts, aimbot and send nudes?", "Secret Unlocked!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

            if (dialogResult == DialogResult.Yes)
            {
                MessageBox.Show("u r bad person and u should feel bad", "Infinite Sadness Achieved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }

            else
            {
                MessageBox.Show("you clicked no.", "Ultimate power could have been yours but...", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }

            
        }

        /// <summary>
        /// The settings file has no header and stores each profile in turn as 16 bind bytes, 16
        /// hotkey bytes, priority, SOCD and 32 title bytes: 66 bytes per profile, 792 in total.
        /// Unlike the memory image, the sections are interleaved per profile. FileMode.Create
        /// truncates any earlier file, so the tables as they stand at exit become the next start's
        /// values.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // write settings to disk

            FileStream settingsStream = new FileStream(Application.StartupPath + "\\crossup.settings", System.IO.FileMode.Create);

            for (int i = 0; i < NumberOfProfiles; i++)
            {
                for (int j = 0; j < NumberOfButtons; j++)
                {
                    settingsStream.WriteByte((byte)btnBinds[i, j]);
                }

                for (int j = 0; j < NumberOfButtons; j++)
                {
                    settingsStream.WriteByte((byte)btnHotkeyBinds[i, j]);
                }

                settingsStream.WriteByte((byte)inputPriorities[i]);
                settingsStream.WriteByte((byte)SOCDKinds[i]);

                // Writes the title followed by spaces up to 32 bytes. A 32-character title, as
                // every loaded one is, gets no padding.
                byte[] buffer = Encoding.ASCII.GetBytes(profileTitles[i]);
                settingsStream.Write(buffer, 0, profileTitles[i].Length);
                byte length = (byte)(TITLE_MAX_SIZE - profileTitles[i].Length);
                
                for (int j = 0; j < length; j++)
                {
                    settingsStream.WriteByte((byte)' ');
                }
            }

            settingsStream.Close();
        }

        /// <summary>
        /// Load runs after the constructor, so stored values replace the defaults, and a missing
        /// file keeps them. The read order must mirror Form1_FormClosed exactly.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (!File.Exists(Application.StartupPath + "\\crossup.settings"))
            {
                return;
            }

            FileStream settingsStream = new FileStream(Application.StartupPath + "\\crossup.settings", System.IO.FileMode.Open);

            for (int i = 0; i < NumberOfProfiles; i++)
            {
                for (int j = 0; j < NumberOfButtons; j++)
                {
                    // ReadByte returns an int, which is cast straight to the enum.
                    btnBinds[i, j] = (btnFunctions_t)settingsStream.ReadByte();
                }

                for (int j = 0; j < NumberOfButtons; j++)
                {
                    btnHotkeyBinds[i, j] = (btnFunctions_t)settingsStream.ReadByte();
                }

                inputPriorities[i] = (inputPriority_t)settingsStream.ReadByte();
                SOCDKinds[i] = (SOCDKind_t)settingsStream.ReadByte();

                byte[] buffer = new byte[TITLE_MAX_SIZE];

                for (int j = 0; j < TITLE_MAX_SIZE; j++)
                {
                    buffer[j] = (byte)settingsStream.ReadByte();
                }

                // Trailing spaces are kept, so the label reads "Profile: Default" followed by 25
                // spaces.
                profileTitles[i] = Encoding.ASCII.GetString(buffer, 0, TITLE_MAX_SIZE);
            }


            // Closing releases the handle so that the write on form close can recreate the file.
            settingsStream.Close();
        }

        private void lblProfileTitle_DockChanged(object sender, EventArgs e)
        {

        }
    }
}
