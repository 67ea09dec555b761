/*
 * Builds a warning that lists values above their ValueWarn level and shows it with a closing
 * reminder.
 */
using System.Windows;
using VIDWriter.Models.Configs;

namespace VIDWriter.Models
{
    public class WarnValueMsgBox
    {
        private string _message = "";

        public void AddWarnVaulueMsgBox(ValueRange value)
        {
            _message += value.ValueName;
            _message += " is over the recommended maximum voltage (";
            _message += value.ValueWarn.ToString() + " " + value.ValueUnit;
            _message += ")";
            _message += ".\n";
        }

        public void ShowWarnVaulueMsgBox()
        {
            // The reminder is appended on every call, so showing the same instance twice repeats
            // it; use a new instance for each warning.
            _message += "Please make sure it complies with the battery spec.";
            MessageBox.Show(_message, "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
