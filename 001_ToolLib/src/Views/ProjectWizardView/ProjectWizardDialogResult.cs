/*
 * Holds what a project wizard dialog returns: the chosen device type Guid, a device file path and
 * the closing DialogResult.
 */
using System;
using System.Windows.Forms;

namespace ToolLib.Views.ProjectWizardView
{
	/// <summary>
	/// ProjectWizard用対話型ウィンドウの結果
	/// </summary>
	public class ProjectWizardDialogResult : IProjectWizardDialogResult
	{
		public Guid DeviceTypeGuid { get; set; }
		// ファイルの絶対パス
		public string DeviceFilePath { get; set; }
		public DialogResult DialogResult { get; set; }
	}
}
