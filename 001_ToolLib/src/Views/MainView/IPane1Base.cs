/*
 * Left pane contract. It holds a settable number of category tree panes reached by index through
 * CategoryTree, plus a current Mode pane. The Pane2Mode enum declared here lists the right-pane
 * content kinds that IPane2Base switches between.
 */
using System;
using System.Collections.Generic;
using ToolLib.Model;
using ToolLib.Model.DiffTool;
using ToolLib.Model.Project.FormData;

namespace ToolLib.Views.MainView
{
    public enum Pane2Mode
    {
        SettingGrid,
        PinDiagram,
        PdcInfo,
        CertGenGrid,
        CertProg,
        PdfuGrid
    }

    public interface IPane1Base
    {
        int CategoryTreePaneNum { get; set; }

        IPane1PaneBase Mode { get; set; }

        IPane1CategoryTreeBase CategoryTree(int index);
    }

    public interface IPane1CategoryTreeBase : IPane1PaneBase
    {
        /// <summary>
        /// reset and an optional diff tool come with the categories, so the tree can query
        /// IsDifferent for each category when one is given.
        /// </summary>
        void SetCategories(IEnumerable<ICategory> categories, bool reset, IDiffToolCore diffTool = null);
        ICategory SelectedCategory { get; }

        event EventHandler GotFocus;
        event EventHandler SelectedCategoryChanged;
    }
}
