/*
 * Drives ProjectWizardPresenter through a test dialog to check when the wizard's Finish button is
 * enabled. The presenter takes its product manager from the static ModelHolderCore.Model, fills
 * the dialog's tree and product list once the dialog is shown, and reacts to the selection events
 * that Choose raises.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ToolLib.Model;
using ToolLib.Presenters;
using ToolLib.Views;
using ToolLib.Views.ProjectWizardView;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests that set the static ModelHolderCore.Model share this collection, so xUnit does not run
    /// them in parallel.
    /// </summary>
    [Collection("ModelHolderCore")]
    public class ProjectWizardTests
    {
        /// <summary>
        /// An application's wizard dialog: its controls are left out, the selection is set by
        /// Choose as the user's clicks would.
        /// </summary>
        class WizardDialog : MvpForm<ProjectWizardPresenter>, IProjectWizardView
        {
            public bool IsShowProductList { set { } }
            public IEnumerable<IProjectTypeTreeNode> ProjectTypeTree { get; set; }
            public IEnumerable<IDeviceNode> Products { get; set; }
            public IProjectTypeTreeNode SelectedProjectType { get; private set; }
            public IDeviceNode SelectedProduct { get; private set; }
            public event EventHandler SelectedProjectTypeChanged;
            public event EventHandler SelectedProductChanged;
            public string ProjectInformation { get; set; }
            public bool FinishButtonEnabled { get; set; }

            public void Choose(IProjectTypeTreeNode type, IDeviceNode product)
            {
                SelectedProjectType = type;
                // The product is cleared before the type event fires, so the presenter handles a
                // type change with no product selected; only then is the product set and its own
                // event raised.
                SelectedProduct = null;
                SelectedProjectTypeChanged?.Invoke(this, EventArgs.Empty);
                SelectedProduct = product;
                SelectedProductChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        [Fact]
        public void FinishIsEnabledOnlyForAProductWithADeviceFile()
        {
            ModelHolderCore.Model = new RecordingModel { IProductManager = new ProductManager(TestFiles.Write("DeviceList.xml", ProductManagerTests.DeviceList)) };
            using (var dialog = new WizardDialog())
            {
                dialog.Show();
                var family = Assert.Single(dialog.ProjectTypeTree);
                var type = family.Nodes.Single();

                // A family alone, and a device type with no product, leave Finish disabled;
                // choosing the type shows its description as the project information and fills
                // Products.
                dialog.Choose(family, null);
                Assert.False(dialog.FinishButtonEnabled);
                dialog.Choose(type, null);
                Assert.False(dialog.FinishButtonEnabled);
                Assert.Equal("Type text", dialog.ProjectInformation);

                // The only product has a device file, and selecting it is what enables Finish.
                dialog.Choose(type, dialog.Products.Single());
                Assert.True(dialog.FinishButtonEnabled);
            }
        }
    }
}
