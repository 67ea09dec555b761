/*
 * Collects invalid-value lines into one error message and shows them together. Each Add call
 * appends a line, such as "Battery empty voltage is required to be set within 5120 mV - 25088
 * mV.". The text is never cleared, so use a new instance for each report.
 */
using System.Windows;
using VIDWriter.Models.Configs;

namespace VIDWriter.Models
{
    public class InvalidVaulueMsgBox
    {
        private string _message = "The value is invalid. \n";

        public void AddInvalidVaulueMsgBox(ValueRange value)
        {
            _message += value.ValueName;
            _message += " is required to be set within ";
            _message += value.ValueMin.ToString() + " " + value.ValueUnit;
            _message += " - ";
            _message += value.ValueMax.ToString() + " " + value.ValueUnit;
            _message += ".\n";
        }

        public void AddInvalidRelationshipMsgBox(ValueRange higher, ValueRange lower)
        {
            _message += higher.ValueName;
            _message += " should be higher than ";
            _message += lower.ValueName;
            _message += ".\n";
        }

        public void ShowInvalidVaulueMsgBox()
        {
            MessageBox.Show(_message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
