/*
 * Hosts a group of three ButtonPEx buttons; clicking any of them shows its Tag string in a message
 * box.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common.Controls.CustomButton;
namespace DorlaTo.Common.Controls.CustomButton
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void buttonEx1_Click(object sender, EventArgs e)
        {
             MessageBox.Show("test");
        }

        private void buttonEx2_Click(object sender, EventArgs e)
        {

        }

        private void ucButtomGroup5_ItemClick(object sender, EventArgs e)
        {
            // The designer gives each button a string Tag, so sender's Tag prints that string.
            MessageBox.Show(((ButtonPEx)sender).Tag.ToString());
        }
    }
}
