/*
 * Firmware load widget, shown as a button or a check box, with a method to load firmware from a
 * file path, state properties and a FirmwareLoad event.
 */
using System;

namespace ToolLib.Model.Project.FormData
{
    public enum FirmwareLoadWidgetType
    {
        Button,
        CheckBox
    }

    public interface IFirmwareLoadWidget
    {
        void LoadFirmware(string filepath);

        bool FirmwareEnabled { get; }

        CheckBoxState FirmwareLoadWidgetCheckState { get; }

        bool Visible { get; }

        event EventHandler<FirmwareLoadWidgetEventArgs> FirmwareLoad;
    }
}
