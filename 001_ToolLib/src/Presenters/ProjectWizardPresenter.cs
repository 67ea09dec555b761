/*
 * Connects the project wizard view to the model. On the view's Load event it creates a wizard,
 * fills the project type tree, and only then subscribes to selection changes. Choosing a type
 * shows its description and product list. Finish is enabled when the chosen type has a device file
 * path, or failing that when the selected product has a device file.
 */
using ToolLib.Model.ProjectWizard;
using ToolLib.Views.ProjectWizardView;

namespace ToolLib.Presenters
{
    public class ProjectWizardPresenter : PresenterBase<IProjectWizardView>
    {
        public ProjectWizardPresenter(IProjectWizardView view) : base(view)
        {
            View.Load += View_Load;
        }

        private void View_Load(object sender, System.EventArgs e)
        {
            var wizard = Model.CreateProjectWizard();

            View.ProjectTypeTree = wizard.ProjectTypeTree;

            View.SelectedProjectTypeChanged += View_SelectedProjectTypeChanged;
            View.SelectedProductChanged += View_SelectedProductChanged;
        }

        private void View_SelectedProductChanged(object sender, System.EventArgs e)
        {
            UpdateFinishButtonEnabled();
        }

        private void View_SelectedProjectTypeChanged(object sender, System.EventArgs e)
        {
            View.ProjectInformation = View.SelectedProjectType.Description;
            View.Products = View.SelectedProjectType.Products;

            UpdateFinishButtonEnabled();
        }

        private void UpdateFinishButtonEnabled()
        {
            if (string.IsNullOrEmpty(View.SelectedProjectType.DeviceFilePath))
            {
                // With no product selected, ?. yields null and the button is disabled.
                View.FinishButtonEnabled = !string.IsNullOrEmpty(View.SelectedProduct?.DeviceFile);
            }
            else
                View.FinishButtonEnabled = true;
        }
    }
}
