using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using ToolLib.Model;
using ToolLib.Model.DiffTool;
using ToolLib.Model.Project;
using ToolLib.Model.Project.FormData;

namespace ToolLib.Views.MainView
{
    public class Pane2SettingGridBase : WeifenLuo.WinFormsUI.Docking.DockContent, IPane2SettingGrid
    {
        internal enum SelectedWidgetTypeOnSettingGrid { None, OnGrid, BottomDropListBox, BottomCheckBox };

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label bottomLabel1;
        private System.Windows.Forms.CheckBox bottomCheckBox1;
        private System.Windows.Forms.ComboBox bottomDropListBox1;
        private System.Windows.Forms.Button bottomButton1;
        public System.Windows.Forms.DataGridView dataGridView1;
        private bool? prevBottomShowedState;
        private IEnumerable<IWidgetOnGrid> widgets;
        internal SelectedWidgetTypeOnSettingGrid SelectedWidgetType;
        private System.ComponentModel.IContainer components = null;

        public Pane2SettingGridBase(string text)
        {
            InitializeComponent();

            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            //
            // label1
            //
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.Text = text;
            // CloseButton
            this.CloseButton = false;
            // CloseButtonVisible
            this.CloseButtonVisible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode =
                    System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            var topLeftHeaderCell = this.dataGridView1.TopLeftHeaderCell;
            this.ResumeLayout();

            MakeDataGridViewColumns(true);

            this.SuspendLayout();
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.ColumnHeadersHeight = 21;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridView1.Location = new System.Drawing.Point(0, 30);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(286, 232);
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AutoSize = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.ForeColor = Color.FromArgb(3772366);
            this.label1.Font = new System.Drawing.Font("Font", 14);
            //
            // bottomLabel1
            //
            bottomLabel1 = new Label();
            bottomLabel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bottomLabel1.AutoSize = true;
            bottomLabel1.Location = new System.Drawing.Point(7, this.Height - 110);
            bottomLabel1.Font = new System.Drawing.Font("Font", 10);
            bottomLabel1.Text = "This is test text.";
            bottomLabel1.Visible = false;
            //
            // bottomCheckBox1
            //
            bottomCheckBox1 = new CheckBox();
            bottomCheckBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bottomCheckBox1.Text = "CheckBox Test";
            bottomCheckBox1.Location = new System.Drawing.Point(300, this.Height - 80);
            bottomCheckBox1.Visible = false;
            //
            // bottomDropListBox1
            //
            bottomDropListBox1 = new ComboBox();
            bottomDropListBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bottomDropListBox1.Size = new System.Drawing.Size(150, 12);
            bottomDropListBox1.Items.Add("Create own CSR");
            bottomDropListBox1.Text = "Create own CSR";
            bottomDropListBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            bottomDropListBox1.Location = new System.Drawing.Point(10, this.Height - 80);
            bottomDropListBox1.Visible = false;
            //
            // bottomButton1
            //
            bottomButton1 = new Button();
            bottomButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bottomButton1.Text = "Exec";
            bottomButton1.Location = new System.Drawing.Point(200, this.Height - 80);
            bottomButton1.Visible = false;
            //
            // Pane2SettingGrid
            //
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bottomCheckBox1);
            this.Controls.Add(this.bottomDropListBox1);
            this.Controls.Add(this.bottomButton1);
            this.Controls.Add(this.bottomLabel1);
            this.Controls.Add(this.dataGridView1);
            this.ResumeLayout();
            this.bottomButton1.Click += new System.EventHandler(BottomButton1_Click);
            this.bottomCheckBox1.CheckStateChanged += new EventHandler(BottomCheckBox1_CheckStateChanged);
            this.bottomDropListBox1.SelectedIndexChanged += new System.EventHandler(BottomDropListBox1_SelectedIndexChanged);
            this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(DataGridView1_CellValueChanged);
            this.dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DataGridView1_EditingControlShowing);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(DataGridView1_CellEndEdit);
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(DataGridView1_CellEnter);
            this.dataGridView1.CurrentCellDirtyStateChanged += new EventHandler(dataGridView1_CurrentCellDirtyStateChanged);
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(DataGridView1_CellContentClick);
            this.dataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(DataGridView1_CellMouseDown);
            this.bottomDropListBox1.Click += new EventHandler(BottomDropListBox1_Click);
            this.bottomCheckBox1.Click += new EventHandler(BottomCheckBox1_Click);
            this.dataGridView1.Click += new System.EventHandler(this.DataGridView1_Click);
            this.Load += new EventHandler(Pane2SettingGrid_Load);
        }

        void Pane2SettingGrid_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ResumeLayout();
        }

        public bool DiffColumnExist
        {
            set { MakeDataGridViewColumns(value); }
        }

        void MakeDataGridViewColumns(bool IsDiffShow)
        {
            this.IsDiffShow = IsDiffShow;
            
            DataGridViewTextBoxColumn    diffColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn paramColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn settingColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn    unitColumn = new DataGridViewTextBoxColumn();
            SuspendLayout();

            this.dataGridView1.Rows.Clear();
            this.dataGridView1.Columns.Clear();

            if (IsDiffShow)
                this.dataGridView1.Columns.AddRange(
                    new DataGridViewColumn[] { diffColumn, paramColumn, settingColumn, unitColumn });
            else
                this.dataGridView1.Columns.AddRange(
                    new DataGridViewColumn[] { paramColumn, settingColumn, unitColumn });

            diffColumn.Name = "Diff";
            diffColumn.HeaderText = "Diff";
            diffColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            diffColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            if (IsDiffShow)
                diffColumn.Width = diffColumn.GetPreferredWidth(DataGridViewAutoSizeColumnMode.ColumnHeader, true);

            paramColumn.Name = "Text";
            paramColumn.HeaderText = "Parameter";
            paramColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            paramColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

            settingColumn.Name = "Value";
            settingColumn.HeaderText = "Setting";
            settingColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            settingColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

            unitColumn.Name = "Unit";
            unitColumn.HeaderText = "Unit";
            unitColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            unitColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            ResumeLayout();
        }

        private void BottomCheckBox1_Click(object sender, EventArgs e)
        {
            if (SelectedWidgetType != SelectedWidgetTypeOnSettingGrid.BottomCheckBox)
            {
                SelectedWidgetType = SelectedWidgetTypeOnSettingGrid.BottomCheckBox;
                                
                if (SelectedWidgetChanged != null)
                    SelectedWidgetChanged(this, new WidgetOnGridEventArgs(SelectedWidget));  
            }    
        }

        private void DataGridView1_Click(object sender, EventArgs e)
        {
            SelectedWidgetType = SelectedWidgetTypeOnSettingGrid.OnGrid;
        }

        private void BottomDropListBox1_Click(object sender, EventArgs e)
        {
            if (SelectedWidgetType != SelectedWidgetTypeOnSettingGrid.BottomDropListBox)
            {
                SelectedWidgetType = SelectedWidgetTypeOnSettingGrid.BottomDropListBox;

                if (SelectedWidgetChanged != null)
                    SelectedWidgetChanged(this, new WidgetOnGridEventArgs(SelectedWidget));  
            }      
        }

        private void BottomButton1_Click(object sender, EventArgs e)
        {
            if (SelectedWidgetType != SelectedWidgetTypeOnSettingGrid.BottomDropListBox)
            {
                SelectedWidgetType = SelectedWidgetTypeOnSettingGrid.BottomDropListBox;

                if (SelectedWidgetChanged != null)
                    SelectedWidgetChanged(this, new WidgetOnGridEventArgs(SelectedWidget));  
            }

            IWidgetOnGrid bottomEditWidget = widgets.FirstOrDefault(w => (w.WidgetType == WidgetTypeOnGrid.BottomPanelDropListBox));

            if (ExecButtonClick != null)
                ExecButtonClick(this, new WidgetOnGridEventArgs(SelectedWidget));
        }

        private void BottomCheckBox1_CheckStateChanged(object sender, EventArgs e)
        {
            IWidgetOnGrid bottomEditWidget = widgets.First(w => (w.WidgetType == WidgetTypeOnGrid.BottomPanelCheckBox));
            switch (bottomCheckBox1.CheckState)
            {
                case CheckState.Unchecked:
                    bottomEditWidget.SelectedCheckItem = bottomEditWidget.CheckItems.FirstOrDefault(ci => ci.State == CheckBoxState.Off);
                    break;
                case CheckState.Checked:
                    bottomEditWidget.SelectedCheckItem = bottomEditWidget.CheckItems.FirstOrDefault(ci => ci.State == CheckBoxState.On);
                    break;
                case CheckState.Indeterminate:
                    throw new NotImplementedException();
                default:
                    throw new ApplicationException("Illegal check state selected.");
            }
            if (WidgetValueChanged != null)
                WidgetValueChanged(this,
                    new WidgetOnGridEventArgs(SelectedWidget));
        }

        private void BottomDropListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            IWidgetOnGrid bottomEditWidget = widgets.First(w => (w.WidgetType == WidgetTypeOnGrid.BottomPanelDropListBox));
            bottomEditWidget.SelectedOperationItem = bottomEditWidget.OperationItems.ToList()[bottomDropListBox1.SelectedIndex];
        }

        private void DataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (((sender as DataGridView)[e.ColumnIndex, e.RowIndex] is DataGridViewButtonCell))
            {
                List<IWidgetOnGrid> widgetList = widgets.ToList();

                if (widgetList.Count > e.RowIndex && widgetList[e.RowIndex].WidgetType == WidgetTypeOnGrid.FileSelector)
                    FileSelectorProcess(widgetList, e);
                else if (widgetList.Count > e.RowIndex && widgetList[e.RowIndex].WidgetType == WidgetTypeOnGrid.FirmwareLoadWidget)
                {
                    if (FirmwareLoadWidgetButtonClick == null)
                        return;

                    FirmwareLoadWidgetButtonClick(this, new WidgetOnGridEventArgs(SelectedWidget));
                }
                else if (widgetList.Count > e.RowIndex && widgetList[e.RowIndex].WidgetType == WidgetTypeOnGrid.FunctionListBox)
                {
                    IWidgetOnGrid widget = widgetList[e.RowIndex];

                    if (widget.ButtonEnabled)
                    {
                        if (ExecButtonClick != null)
                            ExecButtonClick(widget, new WidgetOnGridEventArgs(widget));
                    }
                }
            }
        }

        private void DataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridView grid = sender as DataGridView;
            if (dataGridView1.SelectedCells.Contains(grid[e.ColumnIndex, e.RowIndex]))
            {
                if (SelectedWidgetClicked != null)
                    SelectedWidgetClicked(this, new WidgetOnGridEventArgs(widgets.ToList()[e.RowIndex]));
            }
        }

        public virtual void FileSelectorProcess(List<IWidgetOnGrid> widgetList, DataGridViewCellEventArgs e)
        {
            throw new NotImplementedException();
        }

        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridView1.IsCurrentCellDirty)
            {
                if (dataGridView1.CurrentCell is DataGridViewCheckBoxCell)
                    BeginInvoke(new InvokeDelegate(CellDirtyStateChangedDelegate));
            }

        }

        private void CellDirtyStateChangedDelegate()
        {
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void DataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ((sender as DataGridView).CurrentCell is DataGridViewComboBoxCell)
                SendKeys.Send("{F2}");
        }

        DataGridViewComboBoxEditingControl dataGridViewComboBox;

        private void DataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridViewComboBox != null)
            {
                dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(this.DataGridViewComboBox_SelectedIndexChanged);
                dataGridViewComboBox = null;
            }
        }

        void DataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewComboBoxEditingControl &&
                (sender as DataGridView).CurrentCell is DataGridViewComboBoxCell)
            {
                dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                dataGridViewComboBox.SelectedIndexChanged += new EventHandler(DataGridViewComboBox_SelectedIndexChanged);
            }
        }

        void DataGridView1_GotFocus(object sender, EventArgs e)
        {
            InvokeGotFocus(this, e);
        }

        void DataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataGridViewComboBoxEditingControl myComboBox = (DataGridViewComboBoxEditingControl)sender;

            dataGridView1.CurrentCell.Value = myComboBox.SelectedItem;
        }

        /// <summary>
        /// ウィジェットを選択し、SelectedWidgetChangedイベントを発行する
        /// </summary>
        /// <remarks>
        /// DataGridView1_SelectionChangedの中で１回Removeして、Addする必要があるのかは疑問が残るが、
        /// ひとまず現状のまま。
        /// </remarks>
        private void DataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            SelectedWidgetType = SelectedWidgetTypeOnSettingGrid.OnGrid;

            // SelectionChangedEventが多重に実行されることを防ぐためにイベントを削除して、再度イベントを登録する。
            dataGridView1.SelectionChanged -= new EventHandler(this.DataGridView1_SelectionChanged);
            dataGridView1.SelectionChanged += new EventHandler(this.DataGridView1_SelectionChanged);

            if (SelectedWidgetChanged != null)
                SelectedWidgetChanged(this, null);

        }

        /// <summary>
        /// 値の更新を反映させる
        /// </summary>
        private void DataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // 無限ループを防止する
            dataGridView1.CellValueChanged -= new DataGridViewCellEventHandler(this.DataGridView1_CellValueChanged);
            dataGridView1.CellValueChanged -= new DataGridViewCellEventHandler(this.DataGridView1_CellValueChanged);

            DataGridView grid = sender as DataGridView;
            if (grid.CurrentCell == null)
                return;

            int currentRowIndex = grid.CurrentCell.RowIndex;

            var widgetArray = this.widgets.ToArray();

            if ((widgetArray[currentRowIndex].WidgetType != WidgetTypeOnGrid.FirmwareLoadWidget
                && grid.CurrentCell.ColumnIndex != SettingColumn)
                || (widgetArray[currentRowIndex].WidgetType == WidgetTypeOnGrid.FirmwareLoadWidget
                && grid.CurrentCell.ColumnIndex != UnitColumn))
            {
                dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView1_CellValueChanged);
                return;
            }

            switch (widgetArray[currentRowIndex].WidgetType)
            {
                case WidgetTypeOnGrid.StaticText:
                    break;
                case WidgetTypeOnGrid.CheckBox:
                    UpdateCheckBox(grid, widgetArray[currentRowIndex]);
                    break;
                case WidgetTypeOnGrid.DropListBox:
                case WidgetTypeOnGrid.MppmDropListBox:
                    UpdateDropListBox(grid, widgetArray[currentRowIndex]);
                    break;
                case WidgetTypeOnGrid.DecNumEditBox:
                    UpdateDecNumEditBox(grid, widgetArray[currentRowIndex]);
                    break;
                case WidgetTypeOnGrid.HexNumEditBox:
                    UpdateHexNumEditBox(grid, widgetArray[currentRowIndex]);
                    break;
                case WidgetTypeOnGrid.AuthListNumEditBox:
                    UpdateAuthListNumEditBox(grid, widgetArray[currentRowIndex]);
                    break;
                case WidgetTypeOnGrid.TextEditBox:
                    UpdateTextEditBox(grid, widgetArray[currentRowIndex]);
                    break;
                case WidgetTypeOnGrid.FileSelector:
                    break;
                case WidgetTypeOnGrid.BinaryEditBox:
                    UpdateBinaryEditBox(grid, widgetArray[currentRowIndex]);
                    break;
                case WidgetTypeOnGrid.BottomPanelCheckBox:
                    throw new NotImplementedException();
                case WidgetTypeOnGrid.BottomPanelDropListBox:
                    throw new NotImplementedException();
                case WidgetTypeOnGrid.FirmwareLoadWidget:
                    UpdateFirmwareLoadWidget(grid, widgetArray[currentRowIndex]);
                    break;
                case WidgetTypeOnGrid.FunctionListBox:
                    UpdateFunctionListBox(grid, widgetArray[currentRowIndex]);
                    break;
                default:
                    throw new ArgumentException("Unknown widget type.");
            }

            if (WidgetValueChanged != null)
 		        WidgetValueChanged(this,
                    new WidgetOnGridEventArgs(SelectedWidget));

            if (
                widgetArray[currentRowIndex].WidgetType == WidgetTypeOnGrid.HexNumEditBox ||
                widgetArray[currentRowIndex].WidgetType == WidgetTypeOnGrid.DecNumEditBox ||
                widgetArray[currentRowIndex].WidgetType == WidgetTypeOnGrid.AuthListNumEditBox ||
                widgetArray[currentRowIndex].WidgetType == WidgetTypeOnGrid.TextEditBox ||
                widgetArray[currentRowIndex].WidgetType == WidgetTypeOnGrid.BinaryEditBox
                )
                SendKeys.Send("{ESC}");

            dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView1_CellValueChanged);
        }

        /// <summary>
        /// チェックボックスのチェック状態変化を反映させる
        /// </summary>
        /// <param name="grid">対象のDataGridView</param>
        private void UpdateCheckBox(DataGridView grid, IWidgetOnGrid widget)
        {
            foreach( var i in widget.CheckItems )
            {
                var gridValue = (i.State == CheckBoxState.Off) ? false : true;
                if( (bool)grid.CurrentCell.Value == gridValue )
                    widget.SelectedCheckItem = i;
            }
        }

        /// <summary>
        /// ドロップダウンリストの値変化を反映させる
        /// </summary>
        /// <param name="grid">対象のDataGridView</param>
        private void UpdateDropListBox(DataGridView grid, IWidgetOnGrid widget)
        {
            var text = (string)grid.CurrentCell.Value;
            foreach( var i in widget.ListItems )
            {
                if( text == i.Text )
                    widget.SelectedListItem = i;
            }
        }

        /// <summary>
        /// 10進数編集ボックスの値変化を反映する
        /// </summary>
        /// <param name="grid">対象のDataGridView</param>
        private void UpdateDecNumEditBox(DataGridView grid, IWidgetOnGrid widget)
        {
            var text = grid.CurrentCell.Value == null ? null : grid.CurrentCell.Value.ToString();

            var regex = new Regex("^0$|^[1-9][0-9]*$");
            if (String.IsNullOrEmpty(text) || !regex.IsMatch(text))
            {
                ModelHolderCore.Model.MessageOutputInvoke("Value is incorrect.", MessageOutputType.WidgetFormatError);
                grid.CancelEdit();
                grid.CurrentCell.Value = widget.Value.ToString();
                grid.RefreshEdit();
                return;
            }

            try
            {
                widget.Value = Util.ToInt64(text);
            }
            catch (OverflowException)
            {
                ModelHolderCore.Model.MessageOutputInvoke("Value is incorrect.", MessageOutputType.WidgetFormatError);
                grid.CancelEdit();
                grid.CurrentCell.Value = widget.Value.ToString();
                grid.RefreshEdit();
            }
        }

        /// <summary>
        /// 16進数編集ボックスの値変化を反映する
        /// </summary>
        /// <param name="grid">対象のDataGridView</param>
        private void UpdateHexNumEditBox(DataGridView grid, IWidgetOnGrid widget)
        {
            var text = (string)grid.CurrentCell.Value;
            var regex = new Regex("^(0[xX])?[0-9a-fA-F]+$");
            if (String.IsNullOrEmpty(text) || !regex.IsMatch(text))
            {
                ModelHolderCore.Model.MessageOutputInvoke("Value is incorrect.", MessageOutputType.WidgetFormatError);
                grid.CancelEdit();
                FormatCellToHexNum(grid.CurrentCell, widget);
                grid.RefreshEdit();
                return;
            }
            try
            {
                if (text.Length > 2 &&
                    (
                        text.ToCharArray()[1] == 'x' ||
                        text.ToCharArray()[1] == 'X'
                        )
                    )
                    widget.Value = Util.ToInt64(text);
                else
                    widget.Value = Util.ToInt64("0x" + text);
                FormatCellToHexNum(grid.CurrentCell, widget);
            }
            catch (OverflowException)
            {
                ModelHolderCore.Model.MessageOutputInvoke("Value is incorrect.", MessageOutputType.WidgetFormatError);
                grid.CancelEdit();
                FormatCellToHexNum(grid.CurrentCell, widget);
                grid.RefreshEdit();
            }
        }

        /// <summary>
        /// DataGridView上のセルを16進数書きにフォーマットする
        /// </summary>
        /// <param name="hexNumEditBoxCell">書き換え対象のセル</param>
        /// <param name="hexNumWidget">ビット幅の取得に使用するウィジェット</param>
        private void FormatCellToHexNum(DataGridViewCell hexNumEditBoxCell, IWidgetOnGrid hexNumWidget)
        {
            var bitWidth = hexNumWidget.ValueBitWidth;
            var digit = bitWidth / 4 + ((bitWidth % 4 == 0) ? 0 : 1);
            hexNumEditBoxCell.Value = "0x" + hexNumWidget.Value.ToString("X" + ((0 != bitWidth) ? digit.ToString() : ""));
        }

        private void SetCellMaxInputLengthForHexNum(DataGridViewTextBoxCell hexNumEditBoxCell, IWidgetOnGrid hexNumWidget)
        {
            var characterCount = (hexNumWidget.ValueBitWidth + 3) / 4;
            hexNumEditBoxCell.MaxInputLength = characterCount + "0x".Length;
        }

        /// <summary>
        /// 認証用リスト編集ボックスの値変化を反映する
        /// </summary>
        /// <param name="grid">対象のDataGridView</param>
        private void UpdateAuthListNumEditBox(DataGridView grid, IWidgetOnGrid widget)
        {
            string text = grid.CurrentCell.Value as string;
            if (text != null)
            {
                text = text.ToLowerInvariant();
            }
            if (text != null && text.StartsWith("0x"))
            {
                text = text.Substring("0x".Length);
            }

            if (string.IsNullOrEmpty(text))
            {
                if (widget.AllowEmpty)
                {
                    widget.Value = 0;
                    grid.CurrentCell.Value = string.Empty;
                    return;
                }

                ModelHolderCore.Model.MessageOutputInvoke("Value is incorrect.", MessageOutputType.WidgetFormatError);
                grid.CancelEdit();
                grid.CurrentCell.Value = GetAuthListNumEditString(widget.Value);
                grid.RefreshEdit();
                return;
            }

            var regex = new Regex("^[0-9a-f]{4}?$");
            if (!regex.IsMatch(text))
            {
                ModelHolderCore.Model.MessageOutputInvoke("Value is incorrect.", MessageOutputType.WidgetFormatError);
                grid.CancelEdit();
                grid.CurrentCell.Value = GetAuthListNumEditString(widget.Value);
                grid.RefreshEdit();
                return;
            }

            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(text);
            // リトルエンディアンならバイト列を反転させる。
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            widget.Value = BitConverter.ToInt32(bytes, 0);
            grid.CurrentCell.Value = GetAuthListNumEditString(widget.Value);
        }

        /// <summary>
        /// 入力されたテキストを編集ボックスに反映する
        /// </summary>
        /// <param name="grid">対象のDataGridView</param>
        private void UpdateTextEditBox(DataGridView grid, IWidgetOnGrid widget)
        {
            var text = (string)grid.CurrentCell.Value;
            widget.Text = text;
        }


        /// <summary>
        /// 入力されたバイナリを編集ボックスに反映する
        /// </summary>
        /// <param name="grid">対象のDataGridView</param>
        private void UpdateBinaryEditBox(DataGridView grid, IWidgetOnGrid widget)
        {
            var str = grid.CurrentCell.Value as string;
            if (str != null)
            {
                widget.BinaryData = ToByteArray(str, widget.BinaryMaxLength);
            }
            else
            {
                widget.BinaryData = new Byte[0];
            }
        }

        /// <summary>
        /// ファームウエアローダウィジェットの値の変更を反映
        /// </summary>
        /// <param name="grid">対象のDataGridView</param>
        private void UpdateFirmwareLoadWidget(DataGridView grid, IWidgetOnGrid widget)
        {
            if (grid.CurrentCell.ColumnIndex == UnitColumn)
                widget.FirmwareLoadWidgetCheckState = (bool)grid.CurrentCell.Value ? CheckBoxState.On : CheckBoxState.Off;
        }

        private void UpdateFunctionListBox(DataGridView grid, IWidgetOnGrid widget)
        {
            var text = (string)grid.CurrentCell.Value;
            foreach (var i in widget.OperationItems)
            {
                if (text == i.Caption)
                    widget.SelectedOperationItem = i;
            }
        }

        /// <summary>
        /// バイナリ編集ボックスの16進数文字列からバイト列へ変換
        /// </summary>
        /// <param name="binaryStr">変換対象のバイナリ編集ボックスの内容</param>
        /// <param name="MaxByteLength">変換する最大バイト数</param>
        private static Byte[] ToByteArray(string binaryStr, int MaxByteLength)
        {
            List<byte> listByte = new List<byte>();
            string digits = string.Empty;

            for (int i = 0; i < binaryStr.Length; i++)
            {
                if ((binaryStr[i] < '0' || '9' < binaryStr[i])
                    && (binaryStr[i] < 'A' || 'F' < binaryStr[i])
                    && (binaryStr[i] < 'a' || 'f' < binaryStr[i]))
                {
                    if (digits.Length == 1)
                    {
                        listByte.Add(BinaryToByte(digits));
                        digits = string.Empty;
                    }
                    continue;
                }
                if (digits.Length == 0)
                {
                    digits += binaryStr[i].ToString();
                    continue;
                }
                digits += binaryStr[i].ToString();
                listByte.Add(BinaryToByte(digits));
                digits = string.Empty;
            }

            if (digits.Length == 1) listByte.Add(BinaryToByte(digits));

            return listByte.Take(MaxByteLength).ToArray();
        }

        /// <summary>
        /// 1～2文字の16進数文字列を1バイトに変換する
        /// </summary>
        /// <param name="binaryStr">対象文字列</param>
        private static Byte BinaryToByte(string binaryStr)
        {
            if (binaryStr.Length == 1)
                return (byte)CharToHex(binaryStr[0]);

            else if (binaryStr.Length == 2)
                return (byte)((CharToHex(binaryStr[0]) << 4) | CharToHex(binaryStr[1]));

            else
                throw new ApplicationException("BinaryToByte: Convert failed.");
        }

        /// <summary>
        /// 入力文字列から期待値通りの変換を行う
        /// </summary>
        /// <param name="c">1文字</param>
        private static int CharToHex(int c)
        {
            if (c >= '0' && '9' >= c)
            {
                return c - '0';
            }

            if (c >= 'A' && 'F' >= c)
            {
                return (c - 'A') + 0xA;
            }

            if (c >= 'a' && 'f' >= c)
            {
                return (c - 'a') + 0xA;
            }
            throw new ApplicationException("Invalid character detected.");
        }

        /// <summary>
        /// セッティンググリッドの下部ウィジェット。
        /// 見えるかどうかを示すプロパティ。
        /// </summary>
        private bool IsBottomControlShowed
        {
            get
            {
                return bottomLabel1.Visible || bottomCheckBox1.Visible || bottomDropListBox1.Visible || bottomButton1.Visible;
            }
            set
            {
                bottomLabel1.Visible = value;
                bottomCheckBox1.Visible = value;
                bottomDropListBox1.Visible = value;
                bottomButton1.Visible = value;
            }
        }

        public string Title
        {
            set
            {
                this.SuspendLayout();
                this.label1.Text = value;
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// 設定ウィジェットのリストをセットし、グリッドに反映させる
        /// </summary>
        /// <param name="widgets">設定ウィジェットのリスト</param>
        public void SetWidgets(IEnumerable<IWidgetOnGrid> widgets)
        {
            this.SetWidgets(widgets, false, null);
        }


        /// <summary>
        /// 設定ウィジェットのリストをセットし、グリッドに反映させる
        /// </summary>
        /// <param name="widgets">設定ウィジェットのリスト</param>
        /// <param name="diffTool">diffツール</param>
        public void SetWidgets(IEnumerable<IWidgetOnGrid> widgets, bool reset, IDiffToolCore diffTool = null)
        {
            this.widgets = widgets;

            this.dataGridView1.SelectionChanged -= new EventHandler(this.DataGridView1_SelectionChanged);
            this.dataGridView1.SelectionChanged -= new EventHandler(this.DataGridView1_SelectionChanged);
            this.dataGridView1.CellValueChanged -= new DataGridViewCellEventHandler(this.DataGridView1_CellValueChanged);
            this.dataGridView1.CellValueChanged -= new DataGridViewCellEventHandler(this.DataGridView1_CellValueChanged);

            var widgetList = widgets.ToList();

            this.IsBottomControlShowed = false;

            var last_select = this.dataGridView1.CurrentCell == null ? null : (int?)this.dataGridView1.CurrentCell.RowIndex;

            this.dataGridView1.GotFocus -= new EventHandler(DataGridView1_GotFocus);
            this.dataGridView1.Rows.Clear();
            this.dataGridView1.GotFocus += new EventHandler(DataGridView1_GotFocus);

            var rowCount
                = widgetList.Count(w =>
                        w.WidgetType != WidgetTypeOnGrid.BottomPanelCheckBox
                     && w.WidgetType != WidgetTypeOnGrid.BottomPanelDropListBox);

            this.dataGridView1.CellEnter -= new DataGridViewCellEventHandler(DataGridView1_CellEnter);
            this.dataGridView1.RowCount = rowCount;
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(DataGridView1_CellEnter);

            for (int i = 0; i < rowCount; ++i)
            {
                switch (widgetList[i].WidgetType)
                {
                    case WidgetTypeOnGrid.StaticText:
                        CreateStaticText(widgetList, i);
                        break;
                    case WidgetTypeOnGrid.CheckBox:
                        CreateCheckBox(widgetList, i);
                        break;
                    case WidgetTypeOnGrid.DropListBox:
                    case WidgetTypeOnGrid.MppmDropListBox:
                        CreateDropListBox(widgetList, i);
                        break;
                    case WidgetTypeOnGrid.DecNumEditBox:
                        CreateDecNumEditBox(widgetList, i);
                        break;
                    case WidgetTypeOnGrid.HexNumEditBox:
                        CreateHexNumEditBox(widgetList, i);
                        break;
                    case WidgetTypeOnGrid.AuthListNumEditBox:
                        CreateAuthListNumEditBox(widgetList, i);
                        break;
                    case WidgetTypeOnGrid.TextEditBox:
                        CreateTextEditBox(widgetList, i);
                        break;
                    case WidgetTypeOnGrid.FileSelector:
                        CreateFileSelector(widgetList, i);
                        break;
                    case WidgetTypeOnGrid.BinaryEditBox:
                        CreateBinaryEditBox(widgetList, i);
                        break;
                    case WidgetTypeOnGrid.BottomPanelDropListBox:
                        break;
                    case WidgetTypeOnGrid.BottomPanelCheckBox:
                        break;
                    case WidgetTypeOnGrid.FirmwareLoadWidget:
                        CreateFirmwareLoadWidget(widgetList, i);
                        break;
                    case WidgetTypeOnGrid.FunctionListBox:
                        CreateFunctionListBox(widgetList, i);
                        break;
                    default:
                        throw new ArgumentException("Unknown widget type.");
                }

                if (widgetList[i].WidgetType != WidgetTypeOnGrid.FileSelector
                    && widgetList[i].WidgetType != WidgetTypeOnGrid.FirmwareLoadWidget
                    && widgetList[i].WidgetType != WidgetTypeOnGrid.FunctionListBox)
                {
                    dataGridView1[UnitColumn, i].Value = widgetList[i].UnitText;
                    dataGridView1[UnitColumn, i].ReadOnly = true;
                }

                if (widgetList[i].ReadOnly)
                {
                    this.dataGridView1[ParamColumn, i].Style.ForeColor = Color.DarkGray;
                    this.dataGridView1[SettingColumn, i].Style.ForeColor = Color.DarkGray;
                    this.dataGridView1[UnitColumn, i].Style.ForeColor = Color.DarkGray;
                }
                else
                {
                    this.dataGridView1[ParamColumn, i].Style.ForeColor = Color.Black;
                    this.dataGridView1[SettingColumn, i].Style.ForeColor = Color.Black;
                    this.dataGridView1[UnitColumn, i].Style.ForeColor = Color.Black;
                }

                this.dataGridView1.Rows[i].Visible = widgetList[i].Visible;

                if (IsDiffShow)
                {
                    dataGridView1[0, i].ReadOnly = true;
                    dataGridView1[0, i].Value =
                        ((diffTool != null && diffTool.IsDifferent(widgetList[i])) ? "*" : String.Empty);
                }
            }

            if (dataGridView1.Rows.Count >= 1)
            {
                if (!reset && last_select != null && 0 <= last_select && last_select < dataGridView1.RowCount)
                {
                    if (dataGridView1[SettingColumn, (int)last_select].Visible) 
                        dataGridView1.CurrentCell = dataGridView1[SettingColumn, (int)last_select];
                }
                else
                    dataGridView1.CurrentCell = null;
            }

            IWidgetOnGrid checkWidget = widgetList.FirstOrDefault(w => (w.WidgetType == WidgetTypeOnGrid.BottomPanelCheckBox));
            IWidgetOnGrid dropListWidget = widgetList.FirstOrDefault(w => (w.WidgetType == WidgetTypeOnGrid.BottomPanelDropListBox));
            if (checkWidget != null)
            {
                bottomCheckBox1.Text = checkWidget.Caption;
                bottomCheckBox1.Visible = checkWidget.Visible;
                bottomCheckBox1.Enabled = !checkWidget.ReadOnly;
                switch (checkWidget.SelectedCheckItem.State)
                {
                    case CheckBoxState.Off:
                        bottomCheckBox1.CheckState = CheckState.Unchecked;
                        break;
                    case CheckBoxState.On:
                        bottomCheckBox1.CheckState = CheckState.Checked;
                        break;
                    default:
                        throw new ApplicationException("Unknown checkstate type.");
                }
            }
            if (dropListWidget != null)
            {
                bottomLabel1.Text = dropListWidget.Caption;

                bottomDropListBox1.Items.Clear();
                foreach (var i in dropListWidget.OperationItems)
                    bottomDropListBox1.Items.Add(i.Caption);
                bottomDropListBox1.Text = dropListWidget.OperationItems.ToList()[0].Caption;

                bottomDropListBox1.Visible = dropListWidget.Visible;
                bottomLabel1.Visible = dropListWidget.Visible;
                bottomButton1.Visible = dropListWidget.Visible;
                bottomDropListBox1.Enabled = !dropListWidget.ReadOnly;
                bottomLabel1.Enabled = !dropListWidget.ReadOnly;
                bottomButton1.Enabled = dropListWidget.ButtonEnabled;
            }
            if (this.IsBottomControlShowed != this.prevBottomShowedState)
            {
                if (this.IsBottomControlShowed)
                    this.dataGridView1.Size = new Size(this.dataGridView1.Width, Math.Max(this.dataGridView1.Height - 80, 20));
                else if (this.prevBottomShowedState != null)
                    this.dataGridView1.Size = new Size(this.dataGridView1.Width, this.dataGridView1.Height + 80);
            }
            this.prevBottomShowedState = this.IsBottomControlShowed;

            this.dataGridView1.SelectionChanged += new EventHandler(this.DataGridView1_SelectionChanged);
            this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridView1_CellValueChanged);

        }

        private void CreateStaticText(List<IWidgetOnGrid> widgetList, int i)
        {
            dataGridView1[ParamColumn, i].Value = widgetList[i].Caption;
            dataGridView1[ParamColumn, i].ReadOnly = true;

            dataGridView1[SettingColumn, i] = new DataGridViewTextBoxCell();
            dataGridView1[SettingColumn, i].Value = widgetList[i].Text;
            dataGridView1[SettingColumn, i].ReadOnly = true;
        }

        private void CreateCheckBox(List<IWidgetOnGrid> widgetList, int i)
        {
            dataGridView1[ParamColumn, i].Value = widgetList[i].Caption;
            dataGridView1[ParamColumn, i].ReadOnly = true;

            dataGridView1[SettingColumn, i] = new DataGridViewCheckBoxCell();
            if (widgetList[i].SelectedCheckItem != null)
            {
                var checkBoolValue = (widgetList[i].SelectedCheckItem.State == CheckBoxState.Off) ? false : true;
                dataGridView1[SettingColumn, i].Value = checkBoolValue;
            }
            else
                dataGridView1[SettingColumn, i].Value = false;
            dataGridView1[SettingColumn, i].ReadOnly = widgetList[i].ReadOnly;
        }

        private void CreateDropListBox(List<IWidgetOnGrid> widgetList, int i)
        {
            dataGridView1[ParamColumn, i].Value = widgetList[i].Caption;
            dataGridView1[ParamColumn, i].ReadOnly = true;

            DataGridViewComboBoxCell combobox = new DataGridViewComboBoxCell();
            combobox.FlatStyle = FlatStyle.Flat;
            combobox.DisplayStyleForCurrentCellOnly = true;

            foreach (var j in widgetList[i].ListItems.Where(it => it.Visible))
                combobox.Items.Add(j.Text);
            if (widgetList[i].SelectedListItem != null)
                foreach (var j in widgetList[i].ListItems.Where(it => it.Visible))
                {
                    if (widgetList[i].SelectedListItem.Equals(j))
                    {
                        combobox.Value = j.Text;
                        break;
                    }
                }

            dataGridView1[SettingColumn, i] = combobox;
            dataGridView1[SettingColumn, i].ReadOnly = widgetList[i].ReadOnly;
        }

        private void CreateDecNumEditBox(List<IWidgetOnGrid> widgetList, int i)
        {
            dataGridView1[ParamColumn, i].Value = widgetList[i].Caption;
            dataGridView1[ParamColumn, i].ReadOnly = true;

            DataGridViewTextBoxCell textbox = new DataGridViewTextBoxCell();
            textbox.MaxInputLength = 0x14;
            textbox.Value = widgetList[i].Value;

            dataGridView1[SettingColumn, i] = textbox;
            dataGridView1[SettingColumn, i].ReadOnly = widgetList[i].ReadOnly;
        }

        private void CreateHexNumEditBox(List<IWidgetOnGrid> widgetList, int i)
        {
            dataGridView1[ParamColumn, i].Value = widgetList[i].Caption;
            dataGridView1[ParamColumn, i].ReadOnly = true;

            DataGridViewTextBoxCell textbox = new DataGridViewTextBoxCell();
            textbox.MaxInputLength = 0x14;
            SetCellMaxInputLengthForHexNum(textbox, widgetList[i]);
            FormatCellToHexNum(textbox, widgetList[i]);

            dataGridView1[SettingColumn, i] = textbox;
            dataGridView1[SettingColumn, i].ReadOnly = widgetList[i].ReadOnly;
        }

        private void CreateAuthListNumEditBox(List<IWidgetOnGrid> widgetList, int i)
        {
            dataGridView1[ParamColumn, i].Value = widgetList[i].Caption;
            dataGridView1[ParamColumn, i].ReadOnly = true;

            DataGridViewTextBoxCell textbox = new DataGridViewTextBoxCell();
            // 0xの分を加算しておく
            textbox.MaxInputLength = 4 + "0x".Length;
            textbox.Value = GetAuthListNumEditString(widgetList[i].Value);

            dataGridView1[SettingColumn, i] = textbox;
            dataGridView1[SettingColumn, i].ReadOnly = widgetList[i].ReadOnly;
        }

        private string GetAuthListNumEditString(Int64 widgetValue)
        {
            uint val = (uint)widgetValue;
            if (val == 0)
            {
                return string.Empty;
            }

            byte[] bytes = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            return "0x" + System.Text.Encoding.ASCII.GetString(bytes);
        }

        private void CreateTextEditBox(List<IWidgetOnGrid> widgetList, int i)
        {
            dataGridView1[ParamColumn, i].Value = widgetList[i].Caption;
            dataGridView1[ParamColumn, i].ReadOnly = true;

            DataGridViewTextBoxCell textbox = new DataGridViewTextBoxCell();

            textbox.MaxInputLength = (widgetList[i].TextMaxLength - 1);
            
            dataGridView1[SettingColumn, i] = textbox;
            dataGridView1[SettingColumn, i].Value = widgetList[i].Text;
            dataGridView1[SettingColumn, i].ReadOnly = widgetList[i].ReadOnly;
        }

        private void CreateFileSelector(List<IWidgetOnGrid> widgetList, int i)
        {
            dataGridView1[ParamColumn, i].Value = widgetList[i].Caption;
            dataGridView1[ParamColumn, i].ReadOnly = true;

            dataGridView1[SettingColumn, i].Value = widgetList[i].Text;
            dataGridView1[SettingColumn, i].ReadOnly = true;
            if (!widgetList[i].ReadOnly)
            {
                DataGridViewButtonCell button = new DataGridViewButtonCell();
                dataGridView1[UnitColumn, i] = button;
                button.Value = "...";
            }
            dataGridView1[UnitColumn, i].ReadOnly = true;
        }

        private void CreateBinaryEditBox(List<IWidgetOnGrid> widgetList, int i)
        {
            dataGridView1[ParamColumn, i].Value = widgetList[i].Caption;
            dataGridView1[ParamColumn, i].ReadOnly = true;

            DataGridViewTextBoxCell textbox = new DataGridViewTextBoxCell();
            dataGridView1[SettingColumn, i] = textbox;

            var t = string.Empty;
            for (var j = 0; j < widgetList[i].BinaryData.Length; ++j)
                t += " " + widgetList[i].BinaryData[j].ToString("X2");

            if (t.Length >= 2)
                dataGridView1[SettingColumn, i].Value = t.Substring(1);
            else
                dataGridView1[SettingColumn, i].Value = t;

            dataGridView1[SettingColumn, i].ReadOnly = widgetList[i].ReadOnly;
        }

        private void CreateFirmwareLoadWidget(List<IWidgetOnGrid> widgetList, int i)
        {
            dataGridView1[ParamColumn, i].Value = widgetList[i].Caption;
            dataGridView1[ParamColumn, i].ReadOnly = true;

            dataGridView1[SettingColumn, i].ReadOnly = true;
            dataGridView1[SettingColumn, i].Value = widgetList[i].Text;

            if (widgetList[i].Text != "not specified.")
            {
                DataGridViewCheckBoxCell checkbox = new DataGridViewCheckBoxCell();
                dataGridView1[UnitColumn, i] = checkbox;

                checkbox.Value = (widgetList[i].FirmwareLoadWidgetCheckState == CheckBoxState.Off) ? false : true;
            }
            else
            {
                DataGridViewButtonCell button = new DataGridViewButtonCell();
                dataGridView1[UnitColumn, i] = button;

                button.Value = widgetList[i].ButtonText;
                button.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                button.ReadOnly = true;
            }
        }

        private void CreateFunctionListBox(List<IWidgetOnGrid> widgetList, int i)
        {
            dataGridView1[ParamColumn, i].Value = widgetList[i].Caption;
            dataGridView1[ParamColumn, i].ReadOnly = true;

            DataGridViewComboBoxCell combobox = new DataGridViewComboBoxCell();
            dataGridView1[SettingColumn, i] = combobox;
            combobox.FlatStyle = FlatStyle.Flat;
            combobox.DisplayStyleForCurrentCellOnly = true;

            foreach (var j in widgetList[i].OperationItems)
                combobox.Items.Add(j.Caption);
            if (widgetList[i].SelectedOperationItem != null)
                foreach (var j in widgetList[i].OperationItems)
                {
                    if (widgetList[i].SelectedOperationItem.Equals(j))
                    {
                        combobox.Value = j.Caption;
                        break;
                    }
                }

            if (widgetList[i].ButtonEnabled)
            {
                DataGridViewButtonCell button = new DataGridViewButtonCell();
                dataGridView1[UnitColumn, i] = button;

                button.Value = widgetList[i].ButtonText;
                button.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                button.ReadOnly = true;
            }
            else
            {
                dataGridView1[UnitColumn, i] = new DataGridViewTextBoxCell();
                dataGridView1[UnitColumn, i].ReadOnly = true;
            }
        }

        public IWidgetOnGrid SelectedWidget
        {
            get
            {
                switch (this.SelectedWidgetType)
                {
                    case SelectedWidgetTypeOnSettingGrid.None:
                        return null;
                    case SelectedWidgetTypeOnSettingGrid.OnGrid:
                        return this.widgets.ToArray()[this.dataGridView1.CurrentCell.RowIndex];
                    case SelectedWidgetTypeOnSettingGrid.BottomDropListBox:
                        return this.widgets.SingleOrDefault(w => (w.WidgetType == WidgetTypeOnGrid.BottomPanelDropListBox));

                    case SelectedWidgetTypeOnSettingGrid.BottomCheckBox:
                        return this.widgets.SingleOrDefault(w => (w.WidgetType == WidgetTypeOnGrid.BottomPanelCheckBox));
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        public void EraseSelection()
        {
            SuspendLayout();
            dataGridView1.ClearSelection();
            ResumeLayout();
        }

        public void RestoreSelection()
        {
            SuspendLayout();
            if (dataGridView1.CurrentRow != null && !dataGridView1.IsCurrentCellInEditMode)
            {
                var currentCell = dataGridView1.CurrentCell;
                foreach (DataGridViewCell i in dataGridView1.CurrentRow.Cells)
                    i.Selected = true;
                dataGridView1.CurrentCell = currentCell;
            }
            ResumeLayout();
        }

        public event EventHandler<WidgetOnGridEventArgs> SelectedWidgetChanged;
        public event EventHandler<WidgetOnGridEventArgs> SelectedWidgetClicked;
        public event EventHandler<WidgetOnGridEventArgs> WidgetValueChanged;
        public event EventHandler<WidgetOnGridEventArgs> ExecButtonClick;
        public event EventHandler<WidgetOnGridEventArgs> FirmwareLoadWidgetButtonClick;

        public void WidgetValueChangedInvoke(object sender, WidgetOnGridEventArgs e)
        {
            if (WidgetValueChanged != null)
                WidgetValueChanged(sender, e);
        }

        public event EventHandler<System.IO.ErrorEventArgs> ErrorOccured;

        public void ErrorOccuredInvoke(object sender, System.IO.ErrorEventArgs e)
        {
            if (ErrorOccured != null)
                ErrorOccured(sender, e);
        }

        private delegate void InvokeDelegate();

        public IPane2SettingGrid SettingGrid { get { return this; } }

        private int ParamColumn
        {
            get { return 0 + DiffOffset; }
        }

        public int SettingColumn
        {
            get { return 1 + DiffOffset; }
        }

        private int UnitColumn
        {
            get { return 2 + DiffOffset; }
        }

        public bool IsDiffShow
        {
            get;
            private set;
        }

        private int DiffOffset
        {
            get { return IsDiffShow ? 1 : 0; }
        }

        public string ParamColumnName
        {
            set
            {
                this.dataGridView1.Columns[ParamColumn].Name = value;
                this.dataGridView1.Columns[ParamColumn].HeaderText = value;            
            }
        }

        public string SettingColumnName
        {
            set
            {
                this.dataGridView1.Columns[SettingColumn].Name = value;
                this.dataGridView1.Columns[SettingColumn].HeaderText = value;  
            }
        }

        public string UnitColumnName
        {
            set
            {
                this.dataGridView1.Columns[UnitColumn].Name = value;
                this.dataGridView1.Columns[UnitColumn].HeaderText = value;  
            }
        }

        public IOperationItem SelectedOperationItem
        {
            get { throw new NotImplementedException(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Pane2SettingGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "Pane2SettingGrid";
            this.Text = "Child_Parameter";
            this.ResumeLayout(false);
        }

        bool IPane2SettingGrid.IsActivated
        {
            get { return base.IsActivated; }
        }

        void IPane2SettingGrid.Activate()
        {
            base.Activate();
        }

        event EventHandler IPane2SettingGrid.GotFocus
        {
            add { this.GotFocus += value; }
            remove { this.GotFocus -= value; }
        }
    }
}
