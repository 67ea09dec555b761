/*
 * Gives access to the project type tree and looks up products and device information by GUID. Tree
 * nodes are recursive: each node has child Nodes and its own Products, so finding every product
 * means walking all levels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ToolLib.Model.Expression;
using ToolLib.Model.Project.FormData;

namespace ToolLib.Model
{
    public interface IProductManager
    {
        IEnumerable<IProjectTypeTreeNode> ProjectTypeTree { get; }

        IEnumerable<IDeviceNode> GetProducts(Guid guid);

        DeviceInfo GetDeviceInfo(Guid guid);
    }

    public interface IProjectTypeTreeNode
    {
        string Caption { get; }

        string Description { get; }

        Guid GUID { get; }

        string DeviceFilePath { get; }

        IEnumerable<IProjectTypeTreeNode> Nodes { get; }

        IEnumerable<IDeviceNode> Products { get; }

        bool Visible { get; }
    }
}
