/*
 * Sends one profile through a layout file and back. ExportProfile writes profile 0 to a file
 * chosen in Save As, then ImportProfile reads it into profile 7, and every binding, hotkey,
 * priority and SOCD value, plus the padded title, must match. A second case feeds in a 65-byte
 * file and checks that error I01 changes nothing.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CrossUpDesigner.Tests {
    public class LayoutFileTests {
        [Fact]
        public void AnExportedLayoutImportsIntoAnotherProfileWithItsTitle() {
            Ui.Run(form => {
                btnFunctions_t[,] binds = Ui.Get<btnFunctions_t[,]>(form, "btnBinds");
                btnFunctions_t[,] hotkeys = Ui.Get<btnFunctions_t[,]>(form, "btnHotkeyBinds");
                // Non-default values in profile 0 make the copy into profile 7 observable.
                binds[0, 5] = btnFunctions_t.PRESS_TILT;
                hotkeys[0, 2] = btnFunctions_t.PRESS_SMASHENDVS;
                Ui.Get<inputPriority_t[]>(form, "inputPriorities")[0] = inputPriority_t.PRIORITY_LS;
                Ui.Get<SOCDKind_t[]>(form, "SOCDKinds")[0] = SOCDKind_t.SOCD_NATURAL;
                // A full path makes the Save As and Open dialogs write and read the same file in
                // this test's folder.
                string file = Path.GetFullPath("tournament.layout");
                Ui.Answer("ExportProfile", dialog => {
                    Ui.Get<TextBox>(dialog, "tbxTitle").Text = "Tournament";
                    Ui.Click(dialog, "btnExport");
                    Assert.Equal("Successfully Exported Layout.", Ui.Get<Label>(dialog, "lblStatus").Text);
                    Ui.Click(dialog, "btnExit");
                });
                // Save As opens inside ExportProfile's modal loop, so its answer is queued
                // alongside the export answer, before the click.
                Ui.Answer("Save As", Ui.ChooseFile(file));
                Ui.Click(form, "btnExportLayout");

                // Selecting profile 7 first makes it the target of the import.
                Ui.Get<ComboBox>(form, "cbxPickLayout").SelectedIndex = 7;
                Ui.Answer("ImportProfile", dialog => Ui.Click(dialog, "btnImport"));
                Ui.Answer("Open", Ui.ChooseFile(file));
                Ui.Click(form, "btnLoadLayout");

                for (int j = 0; j < 16; j++) {
                    Assert.Equal(binds[0, j], binds[7, j]);
                    Assert.Equal(hotkeys[0, j], hotkeys[7, j]);
                }
                Assert.Equal(btnFunctions_t.PRESS_TILT, binds[7, 5]);
                Assert.Equal(inputPriority_t.PRIORITY_LS, Ui.Get<inputPriority_t[]>(form, "inputPriorities")[7]);
                Assert.Equal(SOCDKind_t.SOCD_NATURAL, Ui.Get<SOCDKind_t[]>(form, "SOCDKinds")[7]);
                // The title comes back padded to 32 because ImportProfile keeps the padding.
                Assert.Equal("Profile: " + "Tournament".PadRight(32), Ui.Get<Label>(form, "lblProfileTitle").Text);
            });
        }

        [Fact]
        public void AFileOfTheWrongSizeIsRefusedAndChangesNothing() {
            Ui.Run(form => {
                // One byte short of the 66 that ImportProfile requires.
                File.WriteAllBytes("short.layout", new byte[65]);
                Ui.Answer("ImportProfile", dialog => {
                    Ui.Click(dialog, "btnImport");
                    // Exit is needed because a refused file leaves the import dialog open.
                    Ui.Click(dialog, "btnExit");
                });
                Ui.Answer("Open", Ui.ChooseFile(Path.GetFullPath("short.layout")));
                Ui.Answer("Error I01", Ui.Press("OK"));
                Ui.Click(form, "btnLoadLayout");
                // The defaults still hold after the refusal.
                Assert.Equal(btnFunctions_t.PRESS_LSUP, Ui.Get<btnFunctions_t[,]>(form, "btnBinds")[0, 0]);
                Assert.Equal("Profile: Default", Ui.Get<Label>(form, "lblProfileTitle").Text);
            });
        }
    }
}
