/*
 * Shows a borderless pop-up list of controller functions and reports the picked row in
 * selectedFunction. A double-click stores the row index and Escape stores -1, and both close the
 * form, so the caller reads the field after the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CrossUpDesigner
{
    public partial class ControlSelectionForm : Form
    {
        /// <summary>
        /// Row index of the chosen function, or -1 when Escape was pressed or no row was chosen.
        /// </summary>
        public int selectedFunction = -1;

        public ControlSelectionForm(bool showSwitchLabels)
        {
            InitializeComponent();
            // Each replacement row keeps the index of the designer row it stands for (Y at 12,
            // where SQUARE is), and N/A fills slots 28 and 31, so both sets stay 33 rows and an
            // index means the same function in either.
            if(showSwitchLabels)
            {
                lbxSelection.Items.Clear();
                lbxSelection.Items.Add("DPAD Up");
                lbxSelection.Items.Add("DPAD Down");
                lbxSelection.Items.Add("DPAD Right");
                lbxSelection.Items.Add("DPAD Left");
                lbxSelection.Items.Add("LS Up");
                lbxSelection.Items.Add("LS Down");
                lbxSelection.Items.Add("LS Right");
                lbxSelection.Items.Add("LS Left");
                lbxSelection.Items.Add("RS Up");
                lbxSelection.Items.Add("RS Down");
                lbxSelection.Items.Add("RS Right");
                lbxSelection.Items.Add("RS Left");
                lbxSelection.Items.Add("Y");
                lbxSelection.Items.Add("X");
                lbxSelection.Items.Add("R");
                lbxSelection.Items.Add("L");
                lbxSelection.Items.Add("B");
                lbxSelection.Items.Add("A");
                lbxSelection.Items.Add("ZR");
                lbxSelection.Items.Add("ZL");
                lbxSelection.Items.Add("LS Click");
                lbxSelection.Items.Add("RS Click");
                lbxSelection.Items.Add("Capture");
                lbxSelection.Items.Add("Plus");
                lbxSelection.Items.Add("Home");
                lbxSelection.Items.Add("Minus");
                lbxSelection.Items.Add("TILT");
                lbxSelection.Items.Add("TILT2");
                lbxSelection.Items.Add("N/A");
                lbxSelection.Items.Add("Smash Reset");
                lbxSelection.Items.Add("Smash End Vs.");
                lbxSelection.Items.Add("N/A");
                lbxSelection.Items.Add("*Disabled*");
            }
            // Fits the form to the list box so no empty area shows below it.
            this.Size = new System.Drawing.Size(this.lbxSelection.Width, this.lbxSelection.Height);
            this.Refresh();
        }

        private void lbxSelection_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                selectedFunction = -1;
                this.Close();
            }
        }

        private void lbxSelection_DoubleClick(object sender, EventArgs e)
        {
            // With no row selected SelectedIndex is -1, so this is read as no choice.
            selectedFunction = lbxSelection.SelectedIndex;
            this.Close();
        }
    }
}
