/*
 * Shows the chapters as a checkable tree and reports each check change through SelectChapter.
 * LoadChapter builds the nodes in list order, and ToSelectChapter and SelectedAllChapter walk
 * every node through AllNodes and set Checked. Setting Checked fires AfterCheck, so each node they
 * change raises the event once, the same as a user click.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Catelog;
using DorlaTo.Read.Argment;
using DorlaTo.Read.Delegate;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// The book's chapters as a tree with check boxes (children under their parentid); checking
    /// or clearing a chapter raises SelectChapter.
    /// </summary>
    public class ChapterControl : UserControl
    {
        private readonly TreeView _tree = new TreeView();

        public event SelectChaperEventHandler SelectChapter;

        public ChapterControl()
        {
            _tree.Dock = DockStyle.Fill;
            _tree.CheckBoxes = true;
            _tree.AfterCheck += tree_AfterCheck;
            Controls.Add(_tree);
        }

        public void LoadChapter(List<Charpter> chapters)
        {
            _tree.Nodes.Clear();
            var nodes = new Dictionary<string, TreeNode>();
            foreach (Charpter c in chapters ?? new List<Charpter>())
            {
                // The node shows NodeName, or label when NodeName is null.
                TreeNode node = new TreeNode(c.NodeName ?? c.label) { Tag = c };
                // When two chapters share a pid, the later node replaces the earlier one here, so
                // children listed after it attach to the later node.
                if (c.pid != null) nodes[c.pid] = node;
                TreeNode parent;
                // A chapter can only go under a parent listed before it; a child whose parent
                // comes later or is absent becomes a root node.
                if (c.parentid != null && nodes.TryGetValue(c.parentid, out parent)) parent.Nodes.Add(node);
                else _tree.Nodes.Add(node);
            }
            _tree.ExpandAll();
        }

        private IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in AllNodes(n.Nodes)) yield return c;
            }
        }

        /// <summary>
        /// Checks the chapters given (raising SelectChapter for each newly checked one).
        /// </summary>
        public void ToSelectChapter(List<Charpter> chapters)
        {
            foreach (TreeNode n in AllNodes(_tree.Nodes).ToList())
                if (chapters.Contains((Charpter)n.Tag) && !n.Checked) n.Checked = true;
        }

        public void SelectedAllChapter(bool selected)
        {
            foreach (TreeNode n in AllNodes(_tree.Nodes).ToList())
                if (n.Checked != selected) n.Checked = selected;
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Tag always holds the Charpter that LoadChapter attached to the node.
            if (SelectChapter != null) SelectChapter(this, new SelectChapterArgs((Charpter)e.Node.Tag, e.Node.Checked));
        }
    }
}
