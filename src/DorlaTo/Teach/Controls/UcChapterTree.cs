/*
 * Shows books and their chapters in a tree. AddBook adds one root per book and hangs each chapter
 * under the chapter whose pid matches its parentid, or under the book root when none matches.
 * Every node's Tag pairs the book with the node data. Selecting a chapter node raises SelectedItem
 * with that book and chapter, while selecting a book root raises nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.Database;
using DorlaTo.Teach.Vo;

namespace DorlaTo.Teach.Controls
{
    /// <summary>
    /// 章节树：每本书一个根节点，其下按 parentid 挂章节；选中章节时触发 SelectedItem
    /// </summary>
    public class UcChapterTree : UserControl
    {
        private readonly TreeView tree = new TreeView();

        /// <summary>
        /// 选中章节
        /// </summary>
        public event SelectedItemHandler SelectedItem;

        public UcChapterTree()
        {
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.BorderStyle = BorderStyle.None;
            tree.AfterSelect += tree_AfterSelect;
            Controls.Add(tree);
        }

        /// <summary>
        /// 添加一本书及其章节
        /// </summary>
        public void AddBook(Charpter[] charpters, commidity book)
        {
            // A null book gives a root with empty text, and its chapters still carry the null book
            // in their tags.
            TreeNode root = new TreeNode(book == null ? "" : book.com_name);
            root.Tag = new KeyValuePair<commidity, ChapterTreeNodeData>(book, new ChapterTreeNodeData { IsRoot = true, Text = root.Text });

            // Maps each pid to its node; the first chapter with a given pid wins, later duplicates
            // are not indexed, and children attach to the first.
            Dictionary<string, TreeNode> byId = new Dictionary<string, TreeNode>();
            List<KeyValuePair<Charpter, TreeNode>> nodes = new List<KeyValuePair<Charpter, TreeNode>>();
            foreach (Charpter c in charpters)
            {
                TreeNode node = new TreeNode(c.label);
                node.Tag = new KeyValuePair<commidity, ChapterTreeNodeData>(book, new ChapterTreeNodeData { Data = c, Text = c.label });
                if (!string.IsNullOrEmpty(c.pid) && !byId.ContainsKey(c.pid))
                {
                    byId.Add(c.pid, node);
                }
                nodes.Add(new KeyValuePair<Charpter, TreeNode>(c, node));
            }
            // Parents are resolved in a second pass so that a child listed before its parent still
            // finds it.
            foreach (var pair in nodes)
            {
                TreeNode parent;
                // A chapter whose parentid equals its own pid would be its own parent, so it goes
                // to the root; for example, pid "3" with parentid "3".
                if (!string.IsNullOrEmpty(pair.Key.parentid) && byId.TryGetValue(pair.Key.parentid, out parent) && parent != pair.Value)
                {
                    parent.Nodes.Add(pair.Value);
                }
                else
                {
                    root.Nodes.Add(pair.Value);
                }
            }
            tree.Nodes.Add(root);
            root.Expand();
        }

        /// <summary>
        /// 清空所有书
        /// </summary>
        public void Clear()
        {
            tree.Nodes.Clear();
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null || !(e.Node.Tag is KeyValuePair<commidity, ChapterTreeNodeData>))
            {
                return;
            }
            var tag = (KeyValuePair<commidity, ChapterTreeNodeData>)e.Node.Tag;
            if (tag.Value.IsRoot)
            {
                return;
            }
            SelectedItem?.Invoke(this, new SelectedItemArg(tag.Key, tag.Value.Data));
        }
    }
}
