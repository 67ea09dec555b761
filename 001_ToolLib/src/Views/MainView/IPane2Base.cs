/*
 * Right pane contract: Mode picks which Pane2Mode content is shown and SettingGrid exposes the
 * widget grid. The grid receives widgets with a reset flag and an optional diff tool, reports the
 * selected widget and supports erasing and restoring the selection and activation. It raises
 * events carrying WidgetOnGridEventArgs for selection, click, value change and firmware button
 * click.
 */
using System;
using System.Collections.Generic;
using ToolLib.Model;
using ToolLib.Model.DiffTool;
using ToolLib.Model.Project.FormData;

namespace ToolLib.Views.MainView
{
    public interface IPane2Base
    {
        Pane2Mode Mode { get; set; }

        IPane2SettingGrid SettingGrid { get; }
    }

    public interface IPane2SettingGrid
    {
        string Title { set; }

        void SetWidgets(IEnumerable<IWidgetOnGrid> widgets, bool reset, IDiffToolCore diffTool = null);
        IWidgetOnGrid SelectedWidget { get; }
        /// <summary>
        /// EraseSelection and RestoreSelection are declared as a pair for hiding and bringing back
        /// the current selection.
        /// </summary>
        void EraseSelection();
        void RestoreSelection();
        bool IsActivated { get; }
        void Activate();

        event EventHandler<WidgetOnGridEventArgs> SelectedWidgetChanged;
        event EventHandler<WidgetOnGridEventArgs> SelectedWidgetClicked;
        event EventHandler<WidgetOnGridEventArgs> WidgetValueChanged;
        event EventHandler<WidgetOnGridEventArgs> FirmwareLoadWidgetButtonClick;
        event EventHandler GotFocus;
    }
}
