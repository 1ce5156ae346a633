using System;
using System.Windows.Forms;

namespace CrossUpDesigner {
    /// <summary>
    /// Writes a controller image. It is FormLoadProfiles with its port choice, reset and return to
    /// USB mode, except that avrdude writes the given image to the EEPROM instead of dumping it.
    /// </summary>
    public class FormSaveProfiles : FormLoadProfiles {
        public FormSaveProfiles(byte[] eepromImage) {
            valuesToWrite = eepromImage;
            btnGetProfiles.Text = "Save Values To Controller";
            Name = "FormSaveProfiles";
            Text = "FormSaveProfiles";
        }
    }
}
