/*
 * Shows the modal success, failure and cancel messages for firmware generation; GenerateROM.Save
 * calls them after its save dialog.
 */
using System.Windows;

namespace VIDWriter.Models
{
    public static class FwGenMessageBox
    {
        public static void ShowSuccessMsg()
        {
            MessageBox.Show("Firmware was generated.", "Success", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        public static void ShowErrorMsg()
        {
            MessageBox.Show("Firmware generation was failed.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public static void ShowCancelMsg()
        {
            MessageBox.Show("Firmware generation is canceled.", "Warning", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
    }
}
