/*
 * Hosts a UcRes1 inside the content panel and hands it a chapter and a book. The public
 * SearchRresource overload only stores that pair, and it reaches the control when the form is
 * first shown, so callers must set it before showing the form.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Teach.View;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model;

namespace DorlaTo.Teach.NewCour
{
    public partial class FrmResFromBook : FrmBaseBigMsgDlg
    {
        UcRes1 ur ;
        Charpter _chapter_pid;
        TeachMatlModel _book;
      

        public FrmResFromBook()
        {
            InitializeComponent();
            AddPage();
            // Closing empties the content panel, which takes ur off the form.
            this.FormClosing += new FormClosingEventHandler(FrmSelectBook_FormClosing);
            this.Shown += new EventHandler(FrmSelectBook_Shown);
            this.TopMost = false;
        }

        private void FrmSelectBook_Shown(object sender, EventArgs e)
        {
            SearchRresource();
        }

        void FrmSelectBook_FormClosing(object sender, FormClosingEventArgs e)
        {
            panelcontent.Controls.Clear();
        }

        void AddPage()
        {
            ur = new UcRes1();
            panelcontent.Controls.Add(ur);          
        }

       

       

        void SearchRresource()
        {
            SearchRresource(_chapter_pid,_book,1);
        }

        void SearchRresource(Charpter chapter_pid, TeachMatlModel book, int pageindex)
        {
            ur.SetChapterAndCom(chapter_pid, book);    
        }

        public   void SearchRresource(Charpter chapter, TeachMatlModel book)
        {
            // The pair is only stored here, and Shown fires once, so a call made after the form
            // appears does not refresh ur.
            _chapter_pid = chapter;
            _book = book;
         
        }

      
      
    }
}
