/*
 * Base view contract with only a Load event; IProjectWizardView extends it.
 */
using System;

namespace ToolLib.Views
{
    public interface IView
    {
        event EventHandler Load;
    }
}
