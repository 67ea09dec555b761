/*
 * Base class for firmware image classes. It holds the loaded ROM section that subclasses patch,
 * and saves it as Intel HEX through a file dialog, reporting success, failure or cancel in a
 * message box.
 */
using Microsoft.Win32;
using ToolLib.Model;
using VIDWriter.Models.Configs;

namespace VIDWriter.Models
{
    /// <summary>
    /// This class is assuming handle only 1 MCU
    /// </summary>
    public class GenerateROM
    {
        /// <summary>
        /// Set by the G011FW and G015FW constructors from IntelHexHandler.Load; Save writes it as
        /// the only section.
        /// </summary>
        public RomImageSection RawFWFile { get; protected set; }

        public void Save(string Filename)
        {
            // covert RomImageSection to RomImageSection[]
            RomImageSection[] Files = { RawFWFile };

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Intel-HEX file(*.hex)|*.hex";
            saveFileDialog.FileName = Filename;
            // ShowDialog returns a nullable bool, so only an explicit true goes on to save; false
            // or null shows the cancel message.
            if (saveFileDialog.ShowDialog() == true)
            {
                if (saveFileDialog.SafeFileName != null)
                {
                    // Any exception from saving is caught and reported only as the generic failure
                    // message, so its details are not shown.
                    try
                    {
                        IntelHexHandler.Save(saveFileDialog.FileName, Files);
                        FwGenMessageBox.ShowSuccessMsg();
                    }
                    catch
                    {
                        FwGenMessageBox.ShowErrorMsg();
                    }
                }
            }
            else
            {
                FwGenMessageBox.ShowCancelMsg();
                return;
            }
        }
    }
}
