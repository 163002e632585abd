/*
 * Builds a scrollable list of EmulateModel entries grouped under letter headers, with an A–Z index
 * column beside it and a search panel that can cover the list. The constructor creates the
 * EmulateService from the given LearningFace and wires the search control's query and exit events.
 * InitialData then loads all entries once into _cache, and both the grouped list and every later
 * search read from that cache. Clicking a letter scrolls its header row into view through the
 * Listp header panels. Clicking an entry opens it in a modal window, and the action passed in is
 * handed to each entry row for its download event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.LearningTools.ToolModel;
using System.Drawing;
using DorlaTo.LearningTools.AppCode;

namespace DorlaTo.Read.ToolBar.View
{
    /// <summary>
    /// 试验室
    /// </summary>
    public partial class UCTestRoom : UserControl
    {
        public UCTestRoom(LearningFace facemode, Action<EmulateModel> ActionDown1)
        {
            InitializeComponent();
            SetFontForControl();
            this.ActionDown = ActionDown1;
            // The service must exist before InitialData, which calls it at the end of the
            // constructor.
            esv = new EmulateService(facemode);
            panelFille.Paint += new PaintEventHandler(panelFille_Paint);
            pnlQuery = new Panel();
            pnlQuery.AutoScroll = true;
            // pnlQuery takes panelContent's location, size and colour so that, once added to
            // panelFille, it sits exactly over the grouped list.
            pnlQuery.Location = panelContent.Location;
            pnlQuery.Size = panelContent.Size;
            pnlQuery.BackColor = panelContent.BackColor;
            paneltop.BackColor = Color.White;
            ucq = new DorlaTo.LearningTools.Custom.UcEmulateQuery();
            ucq.Size = new Size(400, 40);
            ucq.Location = new Point(0, 0);
            ucq.EventQuery += new Action<string>(ucq_EventQuery);
            ucq.EventExit += new Action<object>(ucq_EventExit);
            ucq.SetColor(paneltop.BackColor);
            paneltop.Controls.Add(ucq);
            // Runs last, after the fonts are set, because GetSowItem copies panelContent.Font into
            // each entry row.
            InitialData();
        }
        #region 变量
        /// <summary>
        /// 服务
        /// </summary>
        EmulateService esv;

        /// <summary>
        /// 检索控件内容
        /// </summary>
        DorlaTo.LearningTools.Custom.UcEmulateQuery ucq;
        /// <summary>
        /// 检索面板
        /// </summary>
        Panel pnlQuery;
        #endregion

        #region 参数
        /// <summary>
        /// 动作委托
        /// </summary>
        Action<EmulateModel> ActionDown;
        /// <summary>
        /// 线颜色
        /// </summary>
        Color lineC = ColorTranslator.FromHtml("#d3d3d3");
        /// <summary>
        /// 缓存
        /// </summary>
        List<EmulateModel> _cache = new List<EmulateModel>();

        /// <summary>
        /// 首字母
        /// </summary>
        string[]Keys=new string[]{"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z"};
        /// <summary>
        /// Vertical spacing of the index letters, so the letter at index n is placed at y = 18 * n;
        /// for example, "C" is at y = 36 and x = LabelX.
        /// </summary>
        int LabelHeight=18;
        int LabelX=12;
        /// <summary>
        /// label文字颜色
        /// </summary>
        Color LabelC = ColorTranslator.FromHtml("#888888");
        /// <summary>
        /// 选中颜色
        /// </summary>
        Color LabelCs = ColorTranslator.FromHtml("#37a1e4");
        /// <summary>
        /// 无内容颜色
        /// </summary>
        Color LabelCnots = ColorTranslator.FromHtml("#d9d9d9");
        /// <summary>
        /// 字体
        /// </summary>
        Font LabelFont = Common.FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
        /// <summary>
        /// 父空间缓存
        /// </summary>
        List<Panel> Listp = new List<Panel>();

        /// <summary>
        /// 上次查询
        /// </summary>
        string LastQuery = null;
        #endregion

        /// <summary>
        /// 设置控件字体
        /// </summary>
        private void SetFontForControl()
        {
            panelContent.Font = Common.FontHelper.Instance.SongTiFont(10.5f, FontStyle.Regular);
            lbla.Font = Common.FontHelper.Instance.SongTiFont(9f, FontStyle.Regular);
            this.Font = Common.FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
        }

        private void ucq_EventExit(object obj)
        {
            panelFille.Controls.Remove(pnlQuery);
            panelContent.Visible = true;
            panelA.Visible = true;
        }

        /// <summary>
        /// Filters by a substring match on display, not by KeyWord. The results are rebuilt only
        /// when the query text differs from the previous one, so repeating a query, even after
        /// exiting, shows the earlier results again.
        /// </summary>
        private void ucq_EventQuery(string obj)
        {
            if (LastQuery == null || LastQuery != obj)
            {
                LastQuery = obj;
                // After Clear, pnlQuery has no children, so GetSowItem stacks the hits from y = 0
                // in 40-pixel rows.
                pnlQuery.Controls.Clear();
                var view = _cache.Where(key => key.display.Contains(obj));
                foreach (EmulateModel md in view)
                {
                    Panel pl = GetSowItem(md.display, md, pnlQuery);
                    pnlQuery.Controls.Add(pl);
                }
                // view is a deferred query, so Count evaluates the filter over _cache a second
                // time.
                int num = view.Count();
                ucq.SetNum(num);
            }

            // Hiding the list and the letter column and bringing pnlQuery to the front makes the
            // search results the only visible content until ucq_EventExit reverses this.
            panelContent.Visible = false;
            panelA.Visible = false;
            panelFille.Controls.Add(pnlQuery);
            pnlQuery.BringToFront();
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        void InitialData()
        {
            // The predicate accepts every item, so _cache holds the full data set that later
            // searches filter.
            _cache = esv.GetDataBy(item => true);
            int TX=0;
            foreach (string str in Keys)
            {
                string s = str.ToLower();
                //根据key值，添加试验室
                var view = _cache.Where(key =>key.KeyWord==s);
                Label nle = new Label();
                nle.BackColor = panelA.BackColor;
                nle.Text = str;
                nle.Font = LabelFont;
                nle.Location = new Point(LabelX, LabelHeight * TX);
                nle.Padding = new Padding(1);
                panelA.Controls.Add(nle);
                //如果没有匹配的数据
                if (view.Count() == 0)
                {
                    //数量为0，修改颜色，禁用事件
                    nle.ForeColor = lineC;
                    // A disabled letter gets no MouseDown handler, and lA_MouseDown also ignores
                    // disabled labels.
                    nle.Enabled = false;
                }
                else
                {
                    nle.ForeColor = LabelC;
                    nle.MouseDown += new MouseEventHandler(lA_MouseDown);

                    // A null model makes GetSowItem build a header row named after the letter and
                    // record it in Listp, which is what lA_MouseDown later looks up. Each letter
                    // that has data adds one header and then one row per item, so the stacking
                    // continues from the previous letter. For example, with two items under A, A's
                    // header is at y = 0, its items are at y = 40 and y = 80, and B's header is at
                    // y = 120.
                    Panel plb = GetSowItem(str, null, panelContent);
                    panelContent.Controls.Add(plb);
                    foreach (var item in view)
                    {
                        Panel pl = GetSowItem(item.display, item, panelContent);
                        panelContent.Controls.Add(pl);
                    }
                }

                TX++;
            }
        }

        void lA_MouseDown(object sender, MouseEventArgs e)
        {
            Label l = sender as Label;
            if (l.Enabled)
            {
                string c = l.Text;
                // Finds the header row whose Name is the clicked letter. Only header rows are in
                // Listp, so entry rows with the same text are never matched.
                var itemp = Listp.Where(item => item.Name == c);
                if (itemp.Count() > 0)
                {
                    Panel p = itemp.First();
                    if (panelContent.Controls.Count > 1)
                    {
                        // ScrollControlIntoView scrolls only as far as needed. Jumping to the last
                        // row first puts the view below the target, so the second call scrolls up
                        // and leaves the header at the top of the visible area.
                        panelContent.ScrollControlIntoView(panelContent.Controls[panelContent.Controls.Count - 1]);
                        panelContent.ScrollControlIntoView(p);
                    }
                }
            }
        }
        /// <summary>
        /// 获取一条记录
        /// </summary>
        /// <param name="text"></param>
        /// <param name="model"></param>
        /// <param name="father"></param>
        Panel GetSowItem(string text, EmulateModel model, Control father)
        {
            // Builds one 325 by 40 row around an ExperimentItem. A null model makes a white header
            // row with the selected colour. Otherwise it makes a grey entry row that carries the
            // model in both Tags, opens on click, and downloads through ActionDown.
            Panel pl = new Panel();
            DorlaTo.Read.LearningTools.Custom.ExperimentItem ei = new DorlaTo.Read.LearningTools.Custom.ExperimentItem(model);
            pl.Size = new Size(325, 40);
            pl.Controls.Add(ei);
            pl.Name = text;
            pl.Tag = model;
            ei.Font = panelContent.Font;
            ei.Location = new Point(13, 7);
            ei.Text = text;
            ei.Size = new Size(300, 25);


            if (model == null)
            {
                //父节点 
                ei.BackColor = pl.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                ei.ForeColor = LabelCs;
                Listp.Add(pl);
            }
            else
            {
                ei.BackColor = pl.BackColor = System.Drawing.ColorTranslator.FromHtml("#f8f8f8");
                ei.ForeColor = LabelC;
                ei.Click += new EventHandler(l_Click);
                ei.EvenctDownLoad = ActionDown;
                ei.Tag = model;
            }
            // The Y position uses the parent's current child count, so the caller must add each
            // returned row to father before building the next one; the row that would be the nth
            // child is placed at y = 40 * n.
            pl.Location = new Point(0, father.Controls.Count * 40);
            pl.Paint += new PaintEventHandler(p_Paint);
            return pl;
        }
        /// <summary>
        /// 标签点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void l_Click(object sender, EventArgs e)
        {
            // The sender is the ExperimentItem wired in GetSowItem, whose Tag holds the row's
            // EmulateModel. Header rows never get this handler.
            Label l = sender as Label;
            if(l.Tag!=null)
            {
                EmulateModel md = l.Tag as EmulateModel;
                if (md != null)
                {
                    Panel pl = new Panel();
                    pl.Size = new Size(800, 600);
                    pl.BackColor = Color.White;

                    DorlaTo.Model.ServerModel.StructDrag dragmodel;
                    dragmodel = new DorlaTo.Model.ServerModel.StructDrag();
                    // The service fills the 800 by 600 panel from the model's filename.
                    dragmodel.Data = md.filename;
                    esv.AddControl(pl, dragmodel);
                    FrmReadBase frm = new FrmReadBase(null, md.display);
                    frm.Name = frm.Text = md.display;
                    pl.Location = new Point(1, 50);

                    // The form is 2 pixels wider than the panel, which sits at x = 1 and y = 50.
                    // ShowDialog blocks until the user closes the window.
                    frm.Size = new Size(802, 660);
                    frm.Controls.Add(pl);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                }
            }
        }
        #region 事件
        void p_Paint(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;

            // Each 40-pixel row draws a full border and then paints over its top edge, apart from
            // the corner pixels, in its own background colour. Stacked rows therefore show a
            // single line between them: the upper row's bottom edge at its y = 39.
            e.Graphics.DrawRectangle(new Pen(lineC, 1), 0, 0, c.Width - 1, c.Height - 1);
            e.Graphics.DrawLine(new Pen(c.BackColor, 1f), 1, 0, c.Width - 2, 0);
        }
        void p_PaintRec(object sender, PaintEventArgs e)
        {
            Control c = sender as Control;
            // Draws the same one-pixel border as p_Paint but keeps the top edge.
            e.Graphics.DrawRectangle(new Pen(lineC, 1), 0, 0, c.Width - 1, c.Height - 1);
        }
        private void panelContent_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelFille_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 325-pixel line, the width of a row, one pixel above panelContent; with
            // panelContent at (12, 8), it runs from (12, 7) to (336, 7). This gives the first row
            // a top edge, since p_Paint erases the top edge of every row.
            e.Graphics.DrawLine(new Pen(lineC, 1), panelContent.Location.X, panelContent.Location.Y - 1, panelContent.Location.X + 325 - 1, panelContent.Location.Y - 1);
        }

        #endregion
    }
}
