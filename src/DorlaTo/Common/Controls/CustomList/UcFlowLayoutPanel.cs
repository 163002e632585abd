/*
 * Keeps an ordered list of UcListItem controls alongside the panel's own Controls collection, with
 * a separate NullItem placeholder that is shown but never counted. AddItem and
 * AddItemAndMoveNullItem append, InsertItem splices at an index and rebuilds every child control,
 * and FirstItem and RemoveItem take items out. Items and Controls are separate collections, so
 * each change updates both. The 18-entry checks are based on Items alone.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.CustomList
{
    public class UcFlowLayoutPanel : System.Windows.Forms.FlowLayoutPanel
    {
        /// <summary>
        /// Display order of the real items; NullItem is never stored here, so IsEmpty and the range
        /// checks ignore it.
        /// </summary>
        public List<UcListItem> Items;
        public int DragIndex;
        public int SystemItem = 0;
        private System.ComponentModel.IContainer components = null;
        public UcFlowLayoutPanel()
        {
            InitializeComponent();
            InitializeControl();
        }

        /// <summary>
        /// The four-side anchor makes the panel resize with its parent, and AllowDrop lets it
        /// receive drag events; Items is created here, so it exists once the constructor returns.
        /// </summary>
        private void InitializeControl()
        {
            this.Location = new System.Drawing.Point(2, 2);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "flpContent";
            this.Padding = new System.Windows.Forms.Padding(18, 8, 0, 0);
            this.Size = new System.Drawing.Size(650, 310);
            this.TabIndex = 1;
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left)
                       | System.Windows.Forms.AnchorStyles.Right)));
            this.Visible = true;
            this.AllowDrop = true;
            Items = new List<UcListItem>();
        }

        public UcListItem NullItem { get; set; }

        /// <summary>
        /// Adds the placeholder to Controls only; InsertItem re-adds NullItem on every rebuild, so
        /// this should run before any insert.
        /// </summary>
        public void AddNullItem(UcListItem nullItem)
        {
            Controls.Add(nullItem);
            nullItem.ChangState();
            NullItem = nullItem;
        }

        /// <summary>
        /// Removes the first item from both collections and returns it, or returns null when Items
        /// is empty.
        /// </summary>
        public UcListItem FirstItem()
        {
            if (this.IsEmpty)
                return null;

            if (Items.Count > 0)
            {
                var item = Items[0];
                Controls.Remove(item);
                Items.Remove(item);
                return item;
            }
            return null;
        }

        /// <summary>
        /// A negative index does nothing and returns null; an index past the end appends, e.g.
        /// index 9 with 5 items becomes 5. If the list then holds more than 18, the entry at
        /// position 18 is dropped and returned, e.g. inserting at 3 into 18 items pushes the old
        /// 18th item out. Controls is then cleared and refilled from Items.
        /// </summary>
        public UcListItem InsertItem(UcListItem item, int index)
        {
            UcListItem tmp = null;

            if (index >= 0)
            {
                if (index > Items.Count - 1)
                {
                    index = Items.Count;
                    if (index < 0)
                        index = 0;
                }
                Items.Insert(index, item);

                if (Items.Count > 18)
                {
                    tmp = Items[18];
                    Items.Remove(tmp);
                }

                Controls.Clear();

                for (int i = 0; i <= Items.Count - 1; i++)
                {
                    Controls.Add(Items[i]);
                    Controls.Add(NullItem);
                }
            }
            return tmp;
        }

        /// <summary>
        /// Removing and re-adding NullItem moves it to the end of Controls, so it flows after the
        /// newly added item.
        /// </summary>
        public void AddItemAndMoveNullItem(UcListItem item)
        {
            if (this.IsExUpperRange)
                return;

            AddItem(item);
            Controls.Remove(NullItem);
            Controls.Add(NullItem);
        }

        public void AddItem(UcListItem item)
        {
            if (this.IsExUpperRange)
                return;
            
            Controls.Add(item);
            Items.Add(item);
            item.ChangState();
        }

        public void RemoveItem(UcListItem item)
        {
            Controls.Remove(item);
            Items.Remove(item);
        }

        /// <summary>
        /// Compares DataItem by reference and returns the first match, or null when none matches.
        /// </summary>
        public UcListItem GetItem(object delItem)
        {
            foreach (UcListItem item in Items)
            {
                if (item.DataItem == delItem)
                {
                    return item;
                }
            }
            return null;
        }

        public bool IsEmpty
        {
            get
            {
                return Items.Count == 0;
            }
        }
        /// <summary>
        /// At exactly 18 items this is false while IsInUpperRange is true, so AddItem still accepts
        /// one more item and the list can reach 19.
        /// </summary>
        public bool IsExUpperRange
        {
            get
            {
                if (Items.Count > 18)
                {
                    return true;
                }
                return false;
            }

        }

        public bool IsInUpperRange
        {
            get
            {
                if (Items.Count >= 18)
                {
                    return true;
                }
                return false;
            }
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
            components = new System.ComponentModel.Container();
        }
    }
}
