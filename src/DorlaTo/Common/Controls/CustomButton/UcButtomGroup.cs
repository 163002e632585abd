/*
 * Stacks an assigned array of ButtonPEx controls top-down in a flow panel and relays each button's
 * Click through ItemClick, passing the clicked button as sender. Assigning Items rebuilds the
 * panel; changing the array's elements in place does not.
 */
using System;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.CustomButton
{
    [Serializable]
    public partial class UcButtomGroup : System.Windows.Forms.UserControl
    {
        public UcButtomGroup()
        {
            InitializeComponent();

        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.Description("控件组")]
        public ButtonPEx[] Items
        {
            get { return _Items; }
            set
            {
                _Items = value;
                addgroup();
            }
        }


        public event EventHandler ItemClick;

        ButtonPEx[] _Items = new ButtonPEx[0];


        /// <summary>
        /// Removing the handler before adding it keeps one subscription per button when the same
        /// buttons are assigned again; each button is made visible before it is placed.
        /// </summary>
        private void addgroup()
        {
            this.flowLayoutPanel1.Controls.Clear();
            foreach (ButtonPEx ex in _Items)
            {
                ex.Visible = true;
                ex.Click -= ex_Click;
                ex.Click += ex_Click;

                this.flowLayoutPanel1.Controls.Add(ex);
            }
        }

        void ex_Click(object sender, EventArgs e)
        {
            OnItemClick(sender, e);
        }

        void OnItemClick(object sender, EventArgs e)
        {
            if (ItemClick != null) ItemClick(sender, e);
        }
    }
}
