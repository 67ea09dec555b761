/*
 * Contract for a loaded project: its path, an empty-project flag and dirty tracking with a change
 * event. It also covers saving to a path, evaluation with optional diff display, identity and
 * names, its tabs, and modification events at tab, category and widget level.
 */
using System;
using System.Collections.Generic;

namespace ToolLib.Model.Project
{
    public interface IProjectCore
    {
        string ProjectPath { get; }
        bool IsEmptyProject { get; }
        bool Dirty { get; }
        event EventHandler DirtyChanged;

        void SaveProject(string projectFilePath);
        /// <summary>
        /// diffShow defaults to false, so a plain Eval() call does not request diff display.
        /// </summary>
        void Eval(bool diffShow = false);

        Guid GUID { get; }

        string ProductName { get; }
        string ApplicationName { get; }

        IEnumerable<ITab> Tabs { get; }
        event EventHandler TabModified;
        event EventHandler CategoryModified;
        event EventHandler WidgetOnGridModified;
    }
}
