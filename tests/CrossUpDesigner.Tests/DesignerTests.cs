/*
 * Tests Form1's editing without a controller: start-up defaults, remapping through the function
 * selector, switching profile and layer, the SOCD dialog, the version-label message boxes, and
 * settings surviving a restart. Bindings are read and written by reflection on Form1's private
 * two-dimensional arrays, indexed [profile, button] with 12 profiles and 16 buttons. Dialogs are
 * answered through Ui.Answer, queued before the action that opens them. Pick selects a function by
 * its list index, so each entry's position in lbxSelection must equal its enum value.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace CrossUpDesigner.Tests {
    public class DesignerTests {
        /// <summary>
        /// Returns the live arrays, so a test's writes change Form1's state directly.
        /// </summary>
        static btnFunctions_t[,] Binds(Form1 form) { return Ui.Get<btnFunctions_t[,]>(form, "btnBinds"); }
        static btnFunctions_t[,] Hotkeys(Form1 form) { return Ui.Get<btnFunctions_t[,]>(form, "btnHotkeyBinds"); }

        /// <summary>
        /// Selects the row at the enum's integer value, then raises DoubleClick, the gesture the
        /// selector acts on.
        /// </summary>
        static Action<Form> Pick(int function) {
            return selector => {
                ListBox list = Ui.Get<ListBox>(selector, "lbxSelection");
                list.SelectedIndex = function;
                Ui.Raise(list, "OnDoubleClick", EventArgs.Empty);
            };
        }

        [Fact]
        public void StartShowsProfileOneWithTheConstructorDefaults() {
            Ui.Run(form => {
                // At start the combo box shows index 0, which is labelled as profile 1.
                Assert.Equal("DP Left (Profile 1)", Ui.Get<ComboBox>(form, "cbxPickLayout").Text);
                Assert.Equal("Profile: Default", Ui.Get<Label>(form, "lblProfileTitle").Text);
                // Spot checks in the first and last profiles pin down the constructor's default
                // tables.
                Assert.Equal(btnFunctions_t.PRESS_LSUP, Binds(form)[0, 0]);
                Assert.Equal(btnFunctions_t.PRESS_K4, Binds(form)[11, 15]);
                Assert.Equal(btnFunctions_t.PRESS_TP, Hotkeys(form)[0, 0]);
                Assert.Equal(btnFunctions_t.PRESS_L3, Hotkeys(form)[11, 7]);
                Assert.All(Ui.Get<inputPriority_t[]>(form, "inputPriorities"), p => Assert.Equal(inputPriority_t.PRIORITY_HYBRID, p));
                Assert.All(Ui.Get<SOCDKind_t[]>(form, "SOCDKinds"), k => Assert.Equal(SOCDKind_t.SOCD_HITBOX, k));
                Assert.All(Ui.Get<PictureBox[]>(form, "buttonBoxList"), box => Assert.NotNull(box.Image));
            });
        }

        [Fact]
        public void PickingAFunctionRemapsTheClickedBoxOnTheLayerBeingEdited() {
            Ui.Run(form => {
                Ui.Answer("ControlSelectionForm", Pick((int)btnFunctions_t.PRESS_TP));
                // Clicking pbP2 remaps button 9 of profile 0, the profile shown at start.
                Ui.Raise(Ui.Get<PictureBox>(form, "pbP2"), "OnClick", EventArgs.Empty);
                Assert.Equal(btnFunctions_t.PRESS_TP, Binds(form)[0, 9]);

                // Profile 4 is chosen with hotkey mode and the alternate layout both on, so the
                // pick must land only in that profile's hotkey array.
                Ui.Get<ComboBox>(form, "cbxPickLayout").SelectedIndex = 4;
                Ui.Get<CheckBox>(form, "cbxHotkeyMode").Checked = true;
                Ui.Get<CheckBox>(form, "cbxSwitchLayout").Checked = true;
                Ui.Answer("ControlSelectionForm", selector => {
                    Assert.Equal("Y", Ui.Get<ListBox>(selector, "lbxSelection").Items[12]);
                    Pick((int)btnFunctions_t.DISABLED)(selector);
                });
                Ui.Raise(Ui.Get<PictureBox>(form, "pbHBUp"), "OnClick", EventArgs.Empty);
                // Only Hotkeys[4,0] changes; profile 4's normal binding and profile 0's hotkey
                // keep their defaults.
                Assert.Equal(btnFunctions_t.DISABLED, Hotkeys(form)[4, 0]);
                Assert.Equal(btnFunctions_t.PRESS_LSUP, Binds(form)[4, 0]);
                Assert.Equal(btnFunctions_t.PRESS_TP, Hotkeys(form)[0, 0]);
                // A DISABLED function is shown as an empty box.
                Assert.Null(Ui.Get<PictureBox>(form, "pbHBUp").Image);
            });
        }

        [Fact]
        public void EscapeInTheSelectorLeavesTheBindings() {
            Ui.Run(form => {
                // Escape closes the selector without a pick, so pbK1's binding (button 12) stays
                // PRESS_K1.
                Ui.Answer("ControlSelectionForm", selector => Ui.Raise(Ui.Get<ListBox>(selector, "lbxSelection"), "OnKeyDown", new KeyEventArgs(Keys.Escape)));
                Ui.Raise(Ui.Get<PictureBox>(form, "pbK1"), "OnClick", EventArgs.Empty);
                Assert.Equal(btnFunctions_t.PRESS_K1, Binds(form)[0, 12]);
            });
        }

        [Fact]
        public void ChangingProfileOrLayerRepaintsTheBoxesAndTitle() {
            Ui.Run(form => {
                PictureBox[] boxes = Ui.Get<PictureBox[]>(form, "buttonBoxList");
                Label title = Ui.Get<Label>(form, "lblProfileTitle");
                // The arrays are changed before the profile is switched, so the repaint that
                // follows SelectedIndex must read them fresh.
                Ui.Get<string[]>(form, "profileTitles")[2] = "Fight";
                Binds(form)[2, 0] = btnFunctions_t.DISABLED;
                Hotkeys(form)[0, 1] = btnFunctions_t.DISABLED;

                Ui.Get<ComboBox>(form, "cbxPickLayout").SelectedIndex = 2;
                Assert.Equal("Profile: Fight", title.Text);
                // Box 0 holds DISABLED on profile 2 and shows no image, while box 1 keeps its
                // image.
                Assert.Null(boxes[0].Image);
                Assert.NotNull(boxes[1].Image);

                Ui.Get<ComboBox>(form, "cbxPickLayout").SelectedIndex = 0;
                Ui.Get<CheckBox>(form, "cbxHotkeyMode").Checked = true;
                // Back on profile 0 in hotkey mode, the title reads Default without padding, and
                // the DISABLED hotkey at index 1 is blank.
                Assert.Equal("Profile: Default", title.Text);
                Assert.NotNull(boxes[0].Image);
                Assert.Null(boxes[1].Image);

                // Turning on the alternate layout replaces box 2's image object even though its
                // binding is unchanged.
                System.Drawing.Image shown = boxes[2].Image;
                Ui.Get<CheckBox>(form, "cbxSwitchLayout").Checked = true;
                Assert.NotSame(shown, boxes[2].Image);
            });
        }

        [Fact]
        public void SOCDOptionsShowAndKeepTheSelectedProfilesSettings() {
            Ui.Run(form => {
                // Profile 5's values are set after it is selected and before the dialog opens, so
                // the dialog's radio buttons must reflect them.
                Ui.Get<ComboBox>(form, "cbxPickLayout").SelectedIndex = 5;
                Ui.Get<inputPriority_t[]>(form, "inputPriorities")[5] = inputPriority_t.PRIORITY_DPAD;
                Ui.Get<SOCDKind_t[]>(form, "SOCDKinds")[5] = SOCDKind_t.SOCD_SIP;
                Ui.Answer("FormSOCD", dialog => {
                    Assert.True(Ui.Get<RadioButton>(dialog, "rbPriorityDPad").Checked);
                    Assert.True(Ui.Get<RadioButton>(dialog, "rbSOCDSIP").Checked);
                    Ui.Get<RadioButton>(dialog, "rbPriorityLS").PerformClick();
                    Ui.Get<RadioButton>(dialog, "rbSOCDNatural").PerformClick();
                    Ui.Click(dialog, "btnExit");
                });
                Ui.Click(form, "btnSOCD");
                Assert.Equal(inputPriority_t.PRIORITY_LS, Ui.Get<inputPriority_t[]>(form, "inputPriorities")[5]);
                Assert.Equal(SOCDKind_t.SOCD_NATURAL, Ui.Get<SOCDKind_t[]>(form, "SOCDKinds")[5]);
                // The dialog changed only profile 5; profile 0's SOCD keeps its default.
                Assert.Equal(SOCDKind_t.SOCD_HITBOX, Ui.Get<SOCDKind_t[]>(form, "SOCDKinds")[0]);
            });
        }

        [Fact]
        public void ClickingTheVersionLabelAnswersYesAndNo() {
            Ui.Run(form => {
                Label version = Ui.Get<Label>(form, "lblProgramVersion");
                // Each click opens a Yes/No box, then a follow-up whose caption depends on the
                // answer; both answers are queued before the click.
                Ui.Answer("Secret Unlocked!", Ui.Press("Yes"));
                Ui.Answer("Infinite Sadness Achieved", Ui.Press("OK"));
                Ui.Raise(version, "OnClick", EventArgs.Empty);

                Ui.Answer("Secret Unlocked!", Ui.Press("No"));
                Ui.Answer("Ultimate power could have been yours but...", Ui.Press("OK"));
                Ui.Raise(version, "OnClick", EventArgs.Empty);
            });
        }

        [Fact]
        public void ClosingKeepsTheLayoutsForTheNextStart() {
            Ui.Run(form => {
                // These changes exist only in memory until Exit closes Form1, which must keep them
                // for the next instance.
                Binds(form)[3, 7] = btnFunctions_t.PRESS_SMASHRESET;
                Hotkeys(form)[11, 15] = btnFunctions_t.DISABLED;
                Ui.Get<inputPriority_t[]>(form, "inputPriorities")[6] = inputPriority_t.PRIORITY_LS;
                Ui.Get<SOCDKind_t[]>(form, "SOCDKinds")[6] = SOCDKind_t.SOCD_FIP;
                Ui.Get<string[]>(form, "profileTitles")[9] = "Tekken";
                Ui.Click(form, "btnExit");

                // A second Form1 has to start from what the first one left in crossup.settings.
                Form1 again = Ui.Show(new Form1());
                Assert.Equal(btnFunctions_t.PRESS_SMASHRESET, Binds(again)[3, 7]);
                // An untouched binding keeps its default next to the changed one.
                Assert.Equal(btnFunctions_t.PRESS_DPLF, Binds(again)[2, 7]);
                Assert.Equal(btnFunctions_t.DISABLED, Hotkeys(again)[11, 15]);
                Assert.Equal(inputPriority_t.PRIORITY_LS, Ui.Get<inputPriority_t[]>(again, "inputPriorities")[6]);
                Assert.Equal(SOCDKind_t.SOCD_FIP, Ui.Get<SOCDKind_t[]>(again, "SOCDKinds")[6]);
                // After the restart both the changed title and the default title come back padded
                // to 32, unlike the unpadded Default shown at first start.
                Assert.Equal("Tekken".PadRight(32), Ui.Get<string[]>(again, "profileTitles")[9]);
                Assert.Equal("Default".PadRight(32), Ui.Get<string[]>(again, "profileTitles")[0]);
                // Closed here because Ui.Run closes only the form it created.
                again.Close();
            });
        }
    }
}
