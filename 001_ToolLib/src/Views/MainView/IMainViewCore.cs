/*
 * Main window contract the presenter drives. It covers closing and window state, menu events for
 * file and help commands, and tab captions with the current tab and its change event. It also has
 * modal dialogs for the project wizard, version, messages and errors.
 */
using System;
using System.Windows.Forms;
using ToolLib.Views.ProjectWizardView;

namespace ToolLib.Views.MainView
{
    public interface IMainViewCore
    {
        void Close();
        event FormClosingEventHandler FormClosing;
        string Title { set; }
        System.Drawing.Point Location { get; }
        event EventHandler SizeChanged;
        FormWindowState WindowState { get; set; }

        event EventHandler MenuFileNew;
        event EventHandler MenuFileOpen;
        event EventHandler MenuFileSave;
        event EventHandler MenuFileSaveAs;
        event EventHandler MenuHelpHelp;
        event EventHandler MenuHelpApplicationNote;
        event EventHandler MenuHelpAbout;

        /// <summary>
        /// Tabs is write-only, and CurrentTabIndex is an index into the caption array last
        /// assigned.
        /// </summary>
        string[] Tabs { set; }
        int CurrentTabIndex { get; set; }
        event EventHandler CurrentTabChanged;

        /// <summary>
        /// Returns the dialog result together with the chosen device type GUID and device file
        /// path.
        /// </summary>
        IProjectWizardDialogResult ShowProjectWizardDialog(string deviceListFilePath, bool isFirst);
        DialogResult ShowVersionDialog();
        DialogResult ShowMessageDialog(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);
        DialogResult ShowErrorDialog(string message);
    }
}
