/*
 * Event arguments that carry the one grid widget an event concerns, set at construction.
 */
using System;
using ToolLib.Model.Project.FormData;

namespace ToolLib.Model
{
    public class WidgetOnGridEventArgs : EventArgs
    {
        public WidgetOnGridEventArgs(IWidgetOnGrid widget)
        {
            this.Widget = widget;
        }

        public IWidgetOnGrid Widget { get; }
    }
}
