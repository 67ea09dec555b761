/*
 * One product entry in the device list: string ID, GUID, name, description, device file and
 * visibility, all settable.
 */
using System;
using System.ComponentModel;

namespace ToolLib.Model
{
    public interface IDeviceNode
    {
        string ID { get; set; }

        Guid GUID { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        string DeviceFile { get; set; }

        bool Visible { get; set; }
    }
}
