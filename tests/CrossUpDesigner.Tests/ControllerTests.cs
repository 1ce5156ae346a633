/*
 * Tests Form1's controller paths: loading through FormLoadProfiles, saving through
 * FormSaveProfiles and reinitialising through FormUpdateFirmware. Each dialog's Ui.Answer callback
 * is queued before the click that opens it. Controller memory is a file under AVRDUDE_STUB_MEMORY,
 * so a test either seeds it directly or writes it through a save, then loads it and compares every
 * profile field with AssertHolds. Image builds the 1024-byte layout that both seeding and
 * comparison index: header at 0, bindings at 32, hotkeys at 224, priority and SOCD pairs at 416,
 * titles at 440.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CrossUpDesigner.Tests {
    /// <summary>
    /// Load, save and initialise through the real dialogs, the machine's serial port and the
    /// controller stand-in in stubs/.
    /// </summary>
    public class ControllerTests {
        /// <summary>
        /// Read on each use because Ui.Run points AVRDUDE_STUB_MEMORY at a fresh folder for every
        /// test.
        /// </summary>
        static string Eeprom { get { return Path.Combine(Environment.GetEnvironmentVariable("AVRDUDE_STUB_MEMORY"), "atmega2560.eeprom.bin"); } }

        /// <summary>
        /// A controller image as btnSaveLayouts lays it out, with different values in every profile.
        /// </summary>
        static byte[] Image(string version) {
            // Starts zero-filled, so bytes from 824 on, after the twelfth title, stay 0.
            byte[] image = new byte[1024];
            Encoding.ASCII.GetBytes(version).CopyTo(image, 0);
            for (int i = 0; i < 12; i++) {
                for (int j = 0; j < 16; j++) {
                    // Example: profile 2, button 5 puts (2+5)%33 = 7 at 32+32+5 = 69, and (2*5)%33
                    // = 10 at 224+32+5 = 261, so neighbouring profiles differ.
                    image[32 + i * 16 + j] = (byte)((i + j) % 33);
                    image[224 + i * 16 + j] = (byte)((i * j) % 33);
                }
                // Priority and SOCD alternate in two-byte pairs; for profile 3, priority 3%3 = 0
                // goes to 422 and SOCD 3%4 = 3 goes to 423.
                image[416 + i * 2] = (byte)(i % 3);
                image[417 + i * 2] = (byte)(i % 4);
                // Padding to 32 makes each title fill its slot exactly, and AssertHolds compares
                // the whole slot, padding included.
                Encoding.ASCII.GetBytes(("Profile " + i).PadRight(32)).CopyTo(image, 440 + i * 32);
            }
            return image;
        }

        /// <summary>
        /// Reads Form1's private arrays by reflection and checks every profile against the image
        /// offsets that Image uses.
        /// </summary>
        static void AssertHolds(Form1 form, byte[] image) {
            for (int i = 0; i < 12; i++) {
                for (int j = 0; j < 16; j++) {
                    Assert.Equal((btnFunctions_t)image[32 + i * 16 + j], Ui.Get<btnFunctions_t[,]>(form, "btnBinds")[i, j]);
                    Assert.Equal((btnFunctions_t)image[224 + i * 16 + j], Ui.Get<btnFunctions_t[,]>(form, "btnHotkeyBinds")[i, j]);
                }
                Assert.Equal((inputPriority_t)image[416 + i * 2], Ui.Get<inputPriority_t[]>(form, "inputPriorities")[i]);
                Assert.Equal((SOCDKind_t)image[417 + i * 2], Ui.Get<SOCDKind_t[]>(form, "SOCDKinds")[i]);
                Assert.Equal(Encoding.ASCII.GetString(image, 440 + i * 32, 32), Ui.Get<string[]>(form, "profileTitles")[i]);
            }
        }

        /// <summary>
        /// The answer is queued before btnGetLayouts is clicked because that click blocks in the
        /// modal dialog; the answer's timer fires inside that dialog's loop.
        /// </summary>
        static void Load(Form1 form, bool specifyPort = false) {
            Ui.Answer("FormLoadProfiles", dialog => {
                Ui.Get<CheckBox>(dialog, "checkBoxSpecifyPort").Checked = specifyPort;
                Ui.Click(dialog, "btnGetProfiles");
                Assert.Equal("Successfully Read From Controller.", Ui.Get<Label>(dialog, "lblStatus").Text);
                Ui.Click(dialog, "btnExit");
            });
            Ui.Click(form, "btnGetLayouts");
        }

        [Fact]
        public void LoadReadsAllTwelveProfilesFromTheController() {
            Ui.Run(form => {
                // The v002 header is the one a load accepts; the v001 case below is refused.
                byte[] image = Image("CROSS|UP v002   ");
                Directory.CreateDirectory(Path.GetDirectoryName(Eeprom));
                File.WriteAllBytes(Eeprom, image);
                Load(form);
                AssertHolds(form, image);
                // The label is 41 characters long: 9 for "Profile: " plus the 32-byte padded title
                // of profile 0.
                Assert.Equal("Profile: Profile 0".PadRight(41), Ui.Get<Label>(form, "lblProfileTitle").Text);
                // No file with this name is left in the working directory after a successful load.
                Assert.False(File.Exists("downloadedcrossupvalues.bin"));
            });
        }

        [Fact]
        public void AWrongVersionHeaderGivesL01AndLeavesTheBindings() {
            Ui.Run(form => {
                Directory.CreateDirectory(Path.GetDirectoryName(Eeprom));
                // A v001 header leads to error L01, and the queued answer presses OK so the
                // handler can return.
                File.WriteAllBytes(Eeprom, Image("CROSS|UP v001   "));
                Ui.Answer("Error L01", Ui.Press("OK"));
                Load(form);
                // Profile 1's first binding and title keep the constructor defaults, which shows
                // that nothing from the refused image was applied.
                Assert.Equal(btnFunctions_t.PRESS_LSUP, Ui.Get<btnFunctions_t[,]>(form, "btnBinds")[1, 0]);
                Assert.Equal("Default", Ui.Get<string[]>(form, "profileTitles")[1]);
            });
        }

        [Fact]
        public void SavedLayoutsLoadBackFromTheController() {
            Ui.Run(form => {
                byte[] image = Image("CROSS|UP v002   ");
                for (int i = 0; i < 12; i++) {
                    for (int j = 0; j < 16; j++) {
                        // Form1's arrays are filled from the same image but with unpadded titles,
                        // so the save alone has to produce the controller memory.
                        Ui.Get<btnFunctions_t[,]>(form, "btnBinds")[i, j] = (btnFunctions_t)image[32 + i * 16 + j];
                        Ui.Get<btnFunctions_t[,]>(form, "btnHotkeyBinds")[i, j] = (btnFunctions_t)image[224 + i * 16 + j];
                    }
                    Ui.Get<inputPriority_t[]>(form, "inputPriorities")[i] = (inputPriority_t)image[416 + i * 2];
                    Ui.Get<SOCDKind_t[]>(form, "SOCDKinds")[i] = (SOCDKind_t)image[417 + i * 2];
                    Ui.Get<string[]>(form, "profileTitles")[i] = "Profile " + i;
                }
                Ui.Answer("FormSaveProfiles", dialog => {
                    Ui.Click(dialog, "btnGetProfiles");
                    Assert.Equal("Successfully Wrote To Controller.", Ui.Get<Label>(dialog, "lblStatus").Text);
                    Ui.Click(dialog, "btnExit");
                });
                Ui.Click(form, "btnSaveLayouts");
                // Clearing all 192 bindings (12 profiles × 16) makes the later checks depend on
                // the reload, not on values left over from before.
                Array.Clear(Ui.Get<btnFunctions_t[,]>(form, "btnBinds"), 0, 192);

                Load(form);
                // Titles were set without padding here, yet they are compared against the padded
                // 32-byte slots.
                AssertHolds(form, image);
            });
        }

        /// <summary>
        /// With the port box ticked and no port chosen, both dialogs use the first port.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void InitializeWritesTheDefaultsThatTheNextLoadReads(bool specifyPort) {
            Ui.Run(form => {
                byte[] image = Image("CROSS|UP v002   ");
                // Both images are written to the working directory; the NVRAM file is the image
                // the following load is expected to return.
                File.WriteAllBytes("crossup20190919.bin", new byte[] { 1, 2, 3 });
                File.WriteAllBytes("crossupNVRAM20190919.bin", image);
                Ui.Answer("FormUpdateFirmware", dialog => {
                    Ui.Get<NumericUpDown>(dialog, "nudWriteDelay").Value = 10;
                    Ui.Get<CheckBox>(dialog, "checkBoxSpecifyPort").Checked = specifyPort;
                    Ui.Click(dialog, "btnFlashR3");
                    Assert.Equal("Successfully Initialized Cross|Up to v1.05", Ui.Get<Label>(dialog, "lblStatus").Text);
                    Ui.Click(dialog, "btnExit");
                });
                // Each Answer waits for its own caption, so these two boxes can be queued in
                // either order.
                Ui.Answer("Reinitialize Cross|Up", Ui.Press("OK"));
                Ui.Answer("Important Note", Ui.Press("OK"));
                Ui.Click(form, "btnUpdateFirmware");

                // Loading with the same port setting shows that initialisation put the NVRAM image
                // into controller memory.
                Load(form, specifyPort);
                AssertHolds(form, image);
            });
        }

        /// <summary>
        /// The flasher fails on a port that is not there and on missing images: an earlier run's
        /// dump is not loaded, and neither dialog reports success.
        /// </summary>
        [Fact]
        public void AFailedFlasherRunIsReportedAsAFailure() {
            Ui.Run(form => {
                // A stale dump with a valid header: if the failed load had read it, profile 1's
                // title would no longer be Default.
                File.WriteAllBytes("downloadedcrossupvalues.bin", Image("CROSS|UP v002   "));
                Ui.Answer("FormLoadProfiles", dialog => {
                    Ui.Get<CheckBox>(dialog, "checkBoxSpecifyPort").Checked = true;
                    ComboBox ports = Ui.Get<ComboBox>(dialog, "comboBoxPortList");
                    ports.Text = "/dev/ttyS9";
                    Ui.Raise(ports, "OnLeave", EventArgs.Empty);
                    ports.SelectedIndex = ports.Items.IndexOf("/dev/ttyS9");
                    Ui.Answer("Error F06", Ui.Press("OK"));
                    Ui.Click(dialog, "btnGetProfiles");
                    // For the load dialog, an empty status rather than a success message marks the
                    // failure.
                    Assert.Equal("", Ui.Get<Label>(dialog, "lblStatus").Text);
                    Ui.Click(dialog, "btnExit");
                });
                Ui.Click(form, "btnGetLayouts");
                Assert.Equal("Default", Ui.Get<string[]>(form, "profileTitles")[1]);

                Ui.Answer("FormUpdateFirmware", dialog => {
                    Ui.Get<NumericUpDown>(dialog, "nudWriteDelay").Value = 10;
                    // This folder has no firmware images, so initialisation fails and says so in
                    // the status label.
                    Ui.Click(dialog, "btnFlashR3");
                    Assert.Equal("Could not initialize Cross|Up.", Ui.Get<Label>(dialog, "lblStatus").Text);
                    Ui.Click(dialog, "btnExit");
                });
                // Only the reinitialise confirmation is answered here; no Important Note box is
                // expected after the failure.
                Ui.Answer("Reinitialize Cross|Up", Ui.Press("OK"));
                Ui.Click(form, "btnUpdateFirmware");
            });
        }
    }
}
