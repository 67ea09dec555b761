using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ToolLib.Model;
using ToolLib.Views.MainView;
using Xunit;

namespace Tests
{
    [Collection("ModelHolderCore")]
    public class CategoryTreeTests
    {
        // A and B are shown, A holds A1, C is hidden.
        const string Categories =
            "<Category Name='A'><Caption>A</Caption><Description>d</Description><Settings/>" +
            "<Category Name='A1'><Caption>A1</Caption><Description>d</Description><Settings/></Category></Category>" +
            "<Category Name='B'><Caption>B</Caption><Description>d</Description><Settings/></Category>" +
            "<Category Name='C' Visible='false'><Caption>C</Caption><Description>d</Description><Settings/></Category>";

        static IEnumerable<string> Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text);
        }

        [Fact]
        public void SetCategoriesFillsVisibleNodesAndSelectsFirst()
        {
            var tab = SettingGridTests.LoadTab(Categories, new RomImageFieldDictionary());
            var tree = new MyTreeViewCore();
            var changed = 0;
            tree.SelectedCategoryChanged += (s, e) => changed++;

            tree.SetCategories(tab.Categories, true);

            Assert.Equal(new[] { "A", "B" }, Texts(tree.Nodes));
            Assert.Equal(new[] { "A1" }, Texts(tree.Nodes[0].Nodes));
            Assert.Same(tab.Categories.First(), tree.SelectedCategory);
            Assert.Equal(1, changed);
        }

        [Fact]
        public void ReloadKeepsExpansionAndSelection()
        {
            var tab = SettingGridTests.LoadTab(Categories, new RomImageFieldDictionary());
            var tree = new MyTreeViewCore();
            tree.SetCategories(tab.Categories, true);
            tree.Nodes[0].Expand();
            tree.SelectedNode = tree.Nodes[1];

            tree.SetCategories(tab.Categories, false);

            Assert.True(tree.Nodes[0].IsExpanded);
            Assert.Same(tab.Categories.ElementAt(1), tree.SelectedCategory);
        }

        [Fact]
        public void SelectedCategoryFollowsSelection()
        {
            var tab = SettingGridTests.LoadTab(Categories, new RomImageFieldDictionary());
            var tree = new MyTreeViewCore();
            tree.SetCategories(tab.Categories, true);
            var changed = 0;
            tree.SelectedCategoryChanged += (s, e) => changed++;

            tree.SelectedNode = tree.Nodes[1];

            Assert.Same(tab.Categories.ElementAt(1), tree.SelectedCategory);
            Assert.Equal(1, changed);
        }
    }
}
