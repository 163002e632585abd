/*
 * Turns twenty colored swatches into a single-choice color picker: every swatch shares one click
 * handler, which moves the selection mark, stores the clicked swatch's fill color and raises
 * EventSelected with it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.CommonCon.ImageEx
{
    public partial class UcColorSelectPanle : UserControl
    {
        private UcImageSharp _selectedsharp;
        public Color SelectedColor
        {
            get
            {
                return _selectColor;
            }
        }

        public event Func<Color, Color> EventSelected;
        private Color _selectColor = Color.Red;
        public UcColorSelectPanle()
        {
            InitializeComponent();
            addeventhander();
            // Starts tracking ucImageSharp1 so the first click has a previous swatch to clear.
            _selectedsharp = ucImageSharp1;
        }
        private void addeventhander()
        {
            foreach (var c in this.flowLayoutPanel1.Controls)
            {
                (c as UcImageSharp).Click += new EventHandler(UcColorSelectPanle_Click);
            }
        }

        void UcColorSelectPanle_Click(object sender, EventArgs e)
        {
            // Clearing the old mark first keeps only one swatch highlighted; the new mark is set
            // after subscribers run.
            _selectedsharp.SelectedSharp = false;
            _selectedsharp = (UcImageSharp)sender;
            _selectColor = ((UcImageSharp)sender).FillColor;
            if (EventSelected != null)
            {
                EventSelected(_selectColor);
            }
            _selectedsharp.SelectedSharp = true;
        }
    }
}
