/*
 * Borderless popup form that, on load, places itself 25 pixels right of and 28 pixels below the
 * top-left screen corner of _ctrl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.PersonalCenter
{
    public partial class FrmComboBox : Form
    {
        public Control _ctrl=null;

        public FrmComboBox()
        {
            InitializeComponent();
        }

        private void FrmComboBox_Load(object sender, EventArgs e)
        {
            if (_ctrl != null)
            {
                Point p = _ctrl.PointToScreen(new Point(0, 0));
                this.Location = new Point(p.X+25, p.Y + 28);
            }
        }
    }
}
