using System;

namespace ToolLib.Model
{
    /// <summary>
    /// One entry of the device list's Nodes element.
    /// </summary>
    public class DeviceInfo : IDeviceNode
    {
        public string ID { get; set; }

        public Guid GUID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string DeviceFile { get; set; }

        public bool Visible { get; set; }
    }
}
