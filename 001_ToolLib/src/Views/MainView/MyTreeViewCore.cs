/*
 * Shows a tree of ICategory objects, one node per visible category and visible subcategory, and
 * maps each node back to its category for SelectedCategory. SetCategories rebuilds the whole tree.
 * Before clearing it, it records each node's expanded state by FullPath, the vertical scroll
 * position and the selected path. It then reapplies them to the new nodes, so a rebuild keeps the
 * user's view wherever paths still match. Nodes that a diff tool reports as different get a bold
 * font. Selection changes reach listeners through SelectedCategoryChanged, and clicks on the node
 * already selected reach them through SelectedCategoryClicked.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ToolLib.Model.DiffTool;
using ToolLib.Model.Project.FormData;

namespace ToolLib.Views.MainView
{
    public class MyTreeViewCore : TreeView, IPane1CategoryTreeBase
    {
        /// <summary>
        /// Maps every node built by MakeTreeNode, root or child, to its category; keys are node
        /// references, and SetCategories clears it together with Nodes.
        /// </summary>
        private Dictionary<TreeNode, ICategory> categoryDictionary;

        public MyTreeViewCore()
        {
            categoryDictionary = new Dictionary<TreeNode, ICategory>();
            AfterSelect += MyTreeView_AfterSelect;
            NodeMouseClick += MyTreeViewCore_NodeMouseClick;
            // Keeps the selected node highlighted when the tree loses focus.
            HideSelection = false;

        }

        /// <summary>
        /// マウスクリックでノードを再選択したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyTreeViewCore_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //選択ノードをクリックしたときだけAfterSelectが発行されないためイベント追加
            if (e.Node == SelectedNode)
            {
                SelectedCategoryClicked?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 選択したノードが変わったイベントの紐づけ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SelectedCategoryChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// 選択したカテゴリ
        /// </summary>
        public ICategory SelectedCategory
        {
            get
            {
                if (SelectedNode == null)
                {
                    return null;
                }
                // Every node placed by SetCategories is a key, so the lookup succeeds for those; a
                // node added to Nodes any other way has no entry and the indexer throws.
                return categoryDictionary[SelectedNode];
            }
        }

        /// <summary>
        /// 選択したカテゴリが変更されたイベント
        /// </summary>
        public event EventHandler SelectedCategoryChanged;

        /// <summary>
        /// 選択したカテゴリがクリックされたイベント
        /// </summary>
        public event EventHandler SelectedCategoryClicked;

        /// <summary>
        /// Tree要素
        /// </summary>
        /// <param name="categories"></param>
        public void SetCategories(IEnumerable<ICategory> categories, bool reset)
        {
            // Passes null explicitly so the call binds to the three-parameter overload rather than
            // back to this one; with no diff tool every node is drawn regular.
            SetCategories(categories, reset, null);
        }

        /// <summary>
        /// Tree要素と相違がある場合は太字にする
        /// </summary>
        /// <param name="categories"></param>
        /// <param name="diffTool"></param>
        public void SetCategories(IEnumerable<ICategory> categories, bool reset, IDiffToolCore diffTool = null)
        {
            //ツリーやフォームが隠れているとき、Expandが動作しないことへの回避処置
            Dictionary<string, bool> expandDic = new Dictionary<string, bool>();
            // Only roots are visited here; GetTreeExpanded adds all their descendants. Add throws
            // if two nodes share a FullPath, as sibling nodes with the same caption would.
            foreach (TreeNode treeNode in Nodes)
            {
                expandDic.Add(treeNode.FullPath, treeNode.IsExpanded);
                GetTreeExpanded(treeNode, expandDic);
            }

            // WinFormのTreeViewは、Infragisticsと異なり全権書き換えも情報が残らない
            // 処置前に位置情報を取得する
            SCROLLINFO vInfo = new SCROLLINFO();
            // cbSize must be the marshalled struct size, 28 bytes for seven 4-byte fields; SIF_ALL
            // asks for range, page, position and track position.
            vInfo.cbSize = (uint)Marshal.SizeOf(vInfo);
            vInfo.fMask = (uint)(scrollInfoMask.SIF_ALL);
            SCROLLINFO hInfo = new SCROLLINFO();
            hInfo.cbSize = (uint)Marshal.SizeOf(hInfo);
            hInfo.fMask = (uint)(scrollInfoMask.SIF_ALL);
            GetScrollInfo(this.Handle, (int)ScrollBarDirection.SB_VERT, ref vInfo);
            GetScrollInfo(this.Handle, (int)ScrollBarDirection.SB_HORZ, ref hInfo);
            // The selection is remembered by path, because the node objects themselves are
            // discarded by Nodes.Clear.
            string fullPath = SelectedNode?.FullPath;

            this.SuspendLayout();
            // The cleared nodes' keys go with them, so the dictionary holds only the new nodes.
            Nodes.Clear();
            categoryDictionary.Clear();
            // Root nodes are added while the control font is bold, then the control returns to
            // RegularFont; each node's own NodeFont, set through MakeFont, decides whether it
            // shows bold.
            this.Font = BoldFont;
            foreach (ICategory category in categories)
            {
                if (category.Visible)
                {
                    TreeNode treeNode = MakeTreeNode(category, diffTool);
                    // A null diffTool yields false, so the root gets the regular font.
                    System.Drawing.Font f = MakeFont(diffTool?.IsDifferent(category) ?? false);

                    AddTreeView(treeNode, f);
                }
            }
            this.Font = RegularFont;

            foreach (TreeNode treeNode in Nodes)
            {
                // Expansion is restored by matching FullPath strings: a node whose path existed
                // and was expanded is expanded again, and new paths stay collapsed.
                if (expandDic.ContainsKey(treeNode.FullPath) && expandDic[treeNode.FullPath]) treeNode.Expand();
                SetTreeExpand(treeNode, expandDic);
            }

            if (Nodes.Count > 0)
            {
                //Deviceの読み込み直後、先頭ノードが選択状態になるように変更
                if (reset)
                {
                    // Setting SelectedNode raises AfterSelect, so listeners get
                    // SelectedCategoryChanged here as well as when a previous selection is
                    // restored.
                    SelectedNode = Nodes[0];
                }
                //Deviceの変更があったとき、前回Deviceの選択位置をRestore
                else
                {
                    // Searches roots in order and each root's subtree depth-first via
                    // RestoreSelectedPosition; a null fullPath matches nothing, and if no path
                    // matches this loop selects no node.
                    foreach (TreeNode treeNode in Nodes)
                    {
                        if (treeNode.FullPath == fullPath)
                        {
                            SelectedNode = treeNode;
                            break;
                        }
                        RestoreSelectedPosition(treeNode, fullPath);
                    }
                }
            }
            
            // Only the vertical position is written back, with fRedraw 0 so this call requests no
            // redraw.
            SetScrollInfo(this.Handle, (int)ScrollBarDirection.SB_VERT, ref vInfo, 0);
            this.ResumeLayout();
            
        }

        /// <summary>
        /// Nameがテーブル名と異なる場合は太字にして、差異を強調する
        /// </summary>
        /// <param name="difference"></param>
        /// <returns></returns>
        private System.Drawing.Font MakeFont(bool difference)
        {
            // Returns one of the two shared font instances, so all nodes reuse these rather than
            // each owning a font.
            if (!difference)
            {
                return RegularFont;
            }
            else
            {
                return BoldFont;
            }
        }

        /// <summary>
        ///EditArea上はExpand表示だが、ImagePane1のツリー上ではExpandの扱いになってなく表示状況がおかしくなるのを再現
        ///Expand属性を全属性から取得し、全属性に対してExpand判定を毎回実行
        ///性能劣化の可能性あり
        /// </summary>
        /// <param name="node"></param>
        /// <param name="expandDic"></param>
        private void GetTreeExpanded(TreeNode node, Dictionary<string, bool> expandDic)
        {
            // Records every descendant of node, depth-first, keyed by FullPath.
            foreach (TreeNode childNode in node.Nodes)
            {
                expandDic.Add(childNode.FullPath, childNode.IsExpanded);
                GetTreeExpanded(childNode, expandDic);
            }
        }
        /// <summary>
        /// Counterpart of GetTreeExpanded for the rebuilt tree: expands each descendant whose path
        /// was recorded as expanded.
        /// </summary>
        private void SetTreeExpand(TreeNode node, Dictionary<string, bool> expandDic)
        {
            foreach (TreeNode childNode in node.Nodes)
            {
                if (expandDic.ContainsKey(childNode.FullPath) && expandDic[childNode.FullPath]) childNode.Expand();
                SetTreeExpand(childNode, expandDic);
            }
        }
        //Deviceの変更があったとき、前回Deviceの選択位置をRestore
        private bool RestoreSelectedPosition(TreeNode node, string selectedNodeFullPath)
        {
            //下位カテゴリから探してどれもなければ上位のカテゴリへ移る
            foreach (TreeNode childNode in node.Nodes)
            {
                //今回表示されたツリー内に前回選択位置が含まれているとき
                // 前回選択位置を再フォーカスする
                if (childNode.FullPath == selectedNodeFullPath)
                {
                    // The first match in depth-first order wins; returning true stops the search
                    // at every recursive level.
                    SelectedNode = childNode;
                    return true;
                }
                //前回選択位置が含まれてないときは下位カテゴリを探す
                if (RestoreSelectedPosition(childNode, selectedNodeFullPath))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the node and its visible subtree recursively; children get their font here, while
        /// the caller sets the root's font through AddTreeView.
        /// </summary>
        private TreeNode MakeTreeNode(ICategory category, IDiffToolCore diffTool = null)
        {
            TreeNode treeNode = new TreeNode(category.Caption);

            //下位カテゴリがあるかチェック
            foreach (ICategory node in category.Categories)
            {
                //Device固有 すでに詳細がないTerminalがCategoryに含む場合がある
                if (node.Visible)
                {
                    //下位カテゴリがある場合は下位カテゴリもTreeNode化する
                    TreeNode childTreeNode = MakeTreeNode(node, diffTool);
                    childTreeNode.NodeFont = MakeFont(diffTool?.IsDifferent(node) ?? false);
                    treeNode.Nodes.Add(childTreeNode);
                }
            }

            //catagoryとnodeの紐づけ一応しておく
            categoryDictionary.Add(treeNode, category);

            return treeNode;
        }
        //TreeViewに登録
        private void AddTreeView(TreeNode treeNode, System.Drawing.Font font)
        {
            treeNode.NodeFont = font;
            this.Nodes.Add(treeNode);
        }

        ////////////////////////////「下位レイヤ(Pane1)」→「上位レイヤ」/////////////////////////

        event EventHandler IPane1CategoryTreeBase.GotFocus
        {
            // Forwards the interface's GotFocus to the control's own GotFocus event.
            add { this.GotFocus += value; }
            remove { this.GotFocus -= value; }
        }

        // Scroll状態を取得するための関数群
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SCROLLINFO
        {
            public uint cbSize;
            public uint fMask;
            public int nMin;
            public int nMax;
            public uint nPage;
            public int nPos;
            public int nTrackPos;
        }
        [Flags()]
        enum scrollInfoMask : int /* don't need all the defines, just added for completeness */
        {
            SIF_RANGE = 0x1,
            SIF_PAGE = 0x2,
            SIF_POS = 0x4,
            SIF_DISABLENOSCROLL = 0x8,
            SIF_TRACKPOS = 0x10,
            /// <summary>
            /// 0x1 + 0x2 + 0x4 + 0x10 = 0x17; SIF_DISABLENOSCROLL is left out.
            /// </summary>
            SIF_ALL = (SIF_RANGE + SIF_PAGE + SIF_POS + SIF_TRACKPOS)
        }
        public enum ScrollBarDirection : int /* don't need all the defines, just added for completeness */
        {
            SB_HORZ = 0,
            SB_VERT = 1,
            SB_CTL = 2,
            SB_BOTH = 3
        }

        /// <summary>
        /// These Win32 scroll bar calls take this.Handle, so calling SetCategories creates the
        /// window handle if it does not exist yet.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetScrollInfo(IntPtr hWnd, int fnBar, ref SCROLLINFO info);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SetScrollInfo(IntPtr hwnd, int bar, [In] ref SCROLLINFO si, int fRedraw);

        // フォント
        private System.Drawing.Font BoldFont = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
        private System.Drawing.Font RegularFont = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Regular);


    }
}
