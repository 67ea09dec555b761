/*
 * Project wizard dialog contract. The result carries the dialog result, chosen device type GUID
 * and device file path. The view takes the project type tree and the product list as write-only
 * inputs and exposes the current selections with change events. It also accepts information text,
 * a product-list visibility flag and a Finish enable flag from the presenter.
 */
using System;
using System.Collections.Generic;

namespace ToolLib.Views.ProjectWizardView
{
    public interface IProjectWizardDialogResult
    {
        System.Windows.Forms.DialogResult DialogResult { get; }
        Guid DeviceTypeGuid { get; }
        string DeviceFilePath { get; }
    }

    public interface IProjectWizardView : IView
    {
        string Text { set; }

        bool IsShowProductList { set; }

        IEnumerable<Model.IProjectTypeTreeNode> ProjectTypeTree { set; }
        IEnumerable<Model.IDeviceNode> Products { set; }

        Model.IProjectTypeTreeNode SelectedProjectType { get; }
        Model.IDeviceNode SelectedProduct { get; }

        event EventHandler SelectedProjectTypeChanged;
        event EventHandler SelectedProductChanged;

        string ProjectInformation { set; }

        bool FinishButtonEnabled { set; }
    }
}
