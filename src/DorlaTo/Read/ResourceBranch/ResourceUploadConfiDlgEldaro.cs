/*
 * Shows a modal dialog where the user picks an upload destination (public library, shared library
 * or personal cloud) and sets a content type and a sort value for each resource in a grid. The
 * caller assigns Resources, which fills one grid row per resource. After the upload button closes
 * the dialog with OK, SaveChanges writes the grid choices back into the same ResourceVo objects by
 * row index, and GetUploadConfig reads the destination from the radio buttons. Content-type names
 * come from the system dictionary children of _contentTypeParentId. The upload button's enabled
 * state follows global permission flags as the radio selection changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Common.CustomDataGirdViewCell;
using DorlaTo.Common.Global;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Read.Controls;
using DorlaTo.Common.SysDicHelper;

namespace DorlaTo.Read.ResourceBranch
{
    public class ResourceUploadConfiDlgEldaro : FrmBaseBigMsgDlg
    {
        StringDataHelper _resHelper = null;
        List<ResourceVo> reslist = null;
        List<sys_dic> list = null;
        /// <summary>
        /// Maps each content-type display name to its dictionary id as a string. The type combo
        /// cells store the name, so SaveChanges uses this map to get the id.
        /// </summary>
        Dictionary<string, string> dicResType = null;
        public string Share_to {get;set;}
        /// <summary>
        /// Dictionary parent id whose children supply the content-type choices.
        /// </summary>
        private int _contentTypeParentId = 268;

        private IContainer components = null;
        private Label label8;
        private GroupBox groupBox1;
        private RadioButton privateRad;
        private RadioButton publicRad;
        private DataGridView resGridView;
        private Panel panel1;
        private Button cannelBtn;
        private Button uploadBtn;
        private Panel panel3;
        private DataGridViewTextBoxImage resName;
        private DataGridViewComboBoxColumn resType;
        private DataGridViewComboBoxColumn resSort;
        private RadioButton cloudRad;

        public ResourceUploadConfiDlgEldaro()
        {
            InitializeComponent();
            // Adding a duplicate dic_name to dicResType would throw, so this loop expects names
            // under the parent to be distinct.
            list = SysDicHelper.GetChild(_contentTypeParentId);
            dicResType = new Dictionary<string, string>();
            foreach (sys_dic dic in list)
            {
                this.resType.Items.Add(dic.dic_name);
                dicResType.Add(dic.dic_name, dic.id.ToString());
            }

            // Passes this form and the method name "visibleCtrl" to
            // ProductProject.InvokeBranchMethod, so which column setup runs is decided there by
            // name.
            forbidenControl();
            resType.FlatStyle = FlatStyle.Popup;
            uploadBtn.Enabled = GlobalVariant.Instance.CommonResPermit;

            // Must run before the three text lookups below, because _resHelper is null until this
            // call.
            ResHelper_Init();
            publicRad.Text = _resHelper.GetStringValue("Presourse", "公共资源") + "库（分享给本系统内所有老师）";
            privateRad.Text = _resHelper.GetStringValue("privateRes", "共建共享资源") + "库（分享给本学校/本区域的所有老师）";
            cloudRad.Text = _resHelper.GetStringValue("cloudRes", "我的云盘");
        }

        #region "多语言"
        private void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("frmResource");
        }

        private void ResHelper_Dispose()
        {
            if (null != _resHelper)
            {
                _resHelper.Dispose();
            }
            _resHelper = null;
        }

        #endregion

        #region 成员

        /// <summary>
        /// Setting this rebuilds the grid at once, so a null list throws when reslist.Count is read
        /// in RefreshGridView.
        /// </summary>
        public virtual List<ResourceVo> Resources
        {
            get
            {
                return reslist;
            }
            set
            {
                reslist = value;
                RefreshGridView();
            }
        }

        /// <summary>
        /// Row i of the grid is read back into reslist[i], so rows must still be in the order
        /// RefreshGridView added them. For example, a sort cell holding "1" gives resSortName 原创,
        /// and any other value such as "0" gives 引用.
        /// </summary>
        public virtual void SaveChanges()
        {
            int row = 0;
            foreach (ResourceVo vo in reslist)
            {
                DataGridViewComboBoxCell cboResType = resGridView.Rows[row].Cells[this.resType.Name] as DataGridViewComboBoxCell;
                DataGridViewComboBoxCell cboResSort = resGridView.Rows[row].Cells[this.resSort.Name] as DataGridViewComboBoxCell;
                string key = cboResType.Value.ToString();
                string sortValue = cboResSort.Value.ToString();
                vo.resContentTypeName = key;
                // Throws KeyNotFoundException if the cell holds a name that is not in dicResType.
                // RefreshGridView only ever sets names taken from that map.
                vo.resContentType = dicResType[key];
                vo.resSortName = sortValue == "1" ? "原创" : "引用";
                vo.resSort = sortValue;
                row++;
            }

        }

        /// <summary>
        /// Clears the grid and adds one row per resource. A content-type name the dictionary does
        /// not know, or an empty one, falls back to the first dictionary entry. dicResType.First()
        /// throws if the dictionary returned no children.
        /// </summary>
        private void RefreshGridView()
        {
            resGridView.Rows.Clear();
            int count = reslist.Count;
            for (int i = 0; i < count; i++)
            {
                resGridView.Rows.Add();
                (resGridView.Rows[i].Cells[this.resName.Name] as TextAndImageCell).Value = reslist[i].title;      
                DataGridViewComboBoxCell cboResType = resGridView.Rows[i].Cells[this.resType.Name] as DataGridViewComboBoxCell;
                if (!string.IsNullOrEmpty(reslist[i].resContentTypeName))
                {
                    string strDicName = reslist[i].resContentTypeName;
                    if (!string.IsNullOrEmpty(strDicName) 
                        && dicResType.Keys.Contains(strDicName))
                    {
                        cboResType.Value = reslist[i].resContentTypeName;
                    }
                    else
                    {
                        cboResType.Value = dicResType.First().Key;
                    }
                }
                else
                {
                    cboResType.Value = dicResType.First().Key;
                }
                DataGridViewComboBoxCell cboResSort = resGridView.Rows[i].Cells[this.resSort.Name] as DataGridViewComboBoxCell;
                if (cboResSort != null)
                {
                    // Every refresh resets the sort to "1", whatever the resource held before.
                    cboResSort.Value = "1";
                }

            }
        }
        private void uploadBtn_Click(object sender, EventArgs e)
        {
            // DialogResult OK tells the caller to call SaveChanges and GetUploadConfig. Cancel
            // closes without setting OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void cannelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 屏蔽相关控件。
        /// </summary>
        private void forbidenControl()
        {
            // Reaches visibleCtrl by its string name, so renaming that method would silently
            // change what runs here.
            GlobalVariant.Instance.ProductProject.
                InvokeBranchMethod(this, "visibleCtrl", new object[0]);
        }

        /// <summary>
        /// 屏蔽相关控件。【具体实现】
        /// </summary>
        private void visibleCtrl()
        {
            this.resSort.Visible = false;
        }

        /// <summary>
        /// 显示相关控件。【具体实现】
        /// </summary>
        private void visiblecontrols()
        {
            // Shows the sort column, hides the destination label and radio group, and forces the
            // shared-library choice because the user can no longer see the radios.
            this.resSort.Visible = true;
            this.label8.Visible = false;
            this.groupBox1.Visible = false;
            privateRad.Checked = true;
            this.resSort.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        /// <summary>
        /// 绑定数据源。
        /// </summary>
        private void blindDatasource()
        {
            // Ids are strings so that a cell value compares equal to the "1" that RefreshGridView
            // sets and SaveChanges tests.
            var sorts = new[] { new { id = "1", name = "原创" }, new { id = "0", name = "引用" } };
            this.resSort.DataSource = sorts;
            this.resSort.DisplayMember = "name";
            this.resSort.ValueMember = "id";
        }

        /// <summary>
        /// The cloud drive is the default until SetUploadConfig or GetUploadConfig changes it.
        /// </summary>
        private UploadType uploadType = UploadType.MYCLOUD;
        /// <summary>
        /// 资源上传配置
        /// </summary>
        public UploadType UploadCfgType
        {
            get { return uploadType; }
            set { uploadType = value; }
        }

        /// <summary>
        /// Stores the type and checks the matching radio, falling back to cloud for unknown values.
        /// The public radio is disabled when the user's common_res_permit is 0.
        /// </summary>
        public void SetUploadConfig(UploadType type)
        {
            uploadType = type;
            switch (type)
            {    
                case UploadType.PUBLIC:
                    publicRad.Checked = true;
                    break;
                case UploadType.PRIVATE:
                    privateRad.Checked = true;
                    break;
                case UploadType.MYCLOUD:
                    cloudRad.Checked = true;
                    break;
                default:
                    cloudRad.Checked = true;
                    break;
            }
            if (GlobalVariant.Instance.User.common_res_permit == 0)
            {
                publicRad.Enabled = false;
            }
        }
        /// <summary>
        /// Recomputes the destination from the radios and overwrites the stored value. If neither
        /// the public nor the private radio is checked, the result is cloud.
        /// </summary>
        public UploadType GetUploadConfig()
        {
            UploadCfgType = UploadType.MYCLOUD;
            if (publicRad.Checked)
            {
                UploadCfgType = UploadType.PUBLIC;
            }
            else if (privateRad.Checked)
            {
                UploadCfgType = UploadType.PRIVATE;
            }
            return UploadCfgType;
        }

        #endregion 成员

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so moving the selection away from
        /// public also runs this handler.
        /// </summary>
        private void publicRad_CheckedChanged(object sender, EventArgs e)
        {
            uploadBtn.Enabled = GlobalVariant.Instance.CommonResPermit;
        }

        private void privateRad_CheckedChanged(object sender, EventArgs e)
        {
            uploadBtn.Enabled = GlobalVariant.Instance.AutoExamine;
        }

        /// <summary>
        /// Disposes only the designer container. _resHelper is released separately through
        /// ResHelper_Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: publicRad starts checked, the grid fills panel1, and each
        /// SetChildIndex(…, 0) call brings that control to the front, so the last one listed ends
        /// up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle nameStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle typeStyle = new DataGridViewCellStyle();
            this.label8 = new Label();
            this.groupBox1 = new GroupBox();
            this.privateRad = new RadioButton();
            this.publicRad = new RadioButton();
            this.resGridView = new DataGridView();
            this.resName = new DataGridViewTextBoxImage();
            this.resType = new DataGridViewComboBoxColumn();
            this.resSort = new DataGridViewComboBoxColumn();
            this.panel1 = new Panel();
            this.cannelBtn = new Button();
            this.uploadBtn = new Button();
            this.panel3 = new Panel();
            this.cloudRad = new RadioButton();
            ((ISupportInitialize)(this.pbxClose)).BeginInit();
            ((ISupportInitialize)(this.pspliter)).BeginInit();
            ((ISupportInitialize)(this.pctIco)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.resGridView)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new Point(412, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new Point(399, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = Color.Transparent;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(25, 50);
            this.label8.Name = "label8";
            this.label8.Size = new Size(53, 12);
            this.label8.TabIndex = 30;
            this.label8.Text = "上传到：";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.cloudRad);
            this.groupBox1.Controls.Add(this.privateRad);
            this.groupBox1.Controls.Add(this.publicRad);
            this.groupBox1.Location = new Point(27, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(395, 116);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            // 
            // privateRad
            // 
            this.privateRad.AutoSize = true;
            this.privateRad.Location = new Point(16, 51);
            this.privateRad.Name = "privateRad";
            this.privateRad.Size = new Size(305, 16);
            this.privateRad.TabIndex = 8;
            this.privateRad.Text = "共建共享资源库（分享给本学校/本区域的所有老师）";
            this.privateRad.UseVisualStyleBackColor = true;
            this.privateRad.CheckedChanged += new EventHandler(this.privateRad_CheckedChanged);
            // 
            // publicRad
            // 
            this.publicRad.AutoSize = true;
            this.publicRad.Checked = true;
            this.publicRad.Location = new Point(16, 20);
            this.publicRad.Name = "publicRad";
            this.publicRad.Size = new Size(239, 16);
            this.publicRad.TabIndex = 9;
            this.publicRad.TabStop = true;
            this.publicRad.Text = "公共资源库（分享给本系统内所有老师）";
            this.publicRad.UseVisualStyleBackColor = true;
            this.publicRad.CheckedChanged += new EventHandler(this.publicRad_CheckedChanged);
            // 
            // resGridView
            // 
            this.resGridView.AllowDrop = true;
            this.resGridView.AllowUserToAddRows = false;
            this.resGridView.AllowUserToResizeColumns = false;
            this.resGridView.AllowUserToResizeRows = false;
            this.resGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.resGridView.BackgroundColor = SystemColors.ButtonHighlight;
            this.resGridView.BorderStyle = BorderStyle.None;
            this.resGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.resGridView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.resGridView.ColumnHeadersHeight = 28;
            this.resGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.resGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.resName,
                this.resType,
                this.resSort});
            this.resGridView.Dock = DockStyle.Fill;
            this.resGridView.Location = new Point(0, 0);
            this.resGridView.MultiSelect = false;
            this.resGridView.Name = "resGridView";
            this.resGridView.RowHeadersVisible = false;
            this.resGridView.RowTemplate.Height = 23;
            this.resGridView.Size = new Size(393, 200);
            this.resGridView.TabIndex = 31;
            // 
            // resName
            // 
            nameStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.resName.DefaultCellStyle = nameStyle;
            this.resName.FillWeight = 110.5718F;
            this.resName.HeaderText = "名称";
            this.resName.Image = null;
            this.resName.Name = "resName";
            this.resName.ReadOnly = true;
            // 
            // resType
            // 
            typeStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.resType.DefaultCellStyle = typeStyle;
            this.resType.FillWeight = 50F;
            this.resType.HeaderText = "类型";
            this.resType.MinimumWidth = 50;
            this.resType.Name = "resType";
            this.resType.Resizable = DataGridViewTriState.False;
            this.resType.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // resSort
            // 
            this.resSort.FillWeight = 50F;
            this.resSort.HeaderText = "类别";
            this.resSort.MinimumWidth = 50;
            this.resSort.Name = "resSort";
            this.resSort.Resizable = DataGridViewTriState.True;
            this.resSort.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.resGridView);
            this.panel1.Location = new Point(27, 201);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(395, 202);
            this.panel1.TabIndex = 32;
            // 
            // cannelBtn
            // 
            this.cannelBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cannelBtn.Location = new Point(132, 10);
            this.cannelBtn.Name = "cannelBtn";
            this.cannelBtn.Size = new Size(75, 23);
            this.cannelBtn.TabIndex = 34;
            this.cannelBtn.Text = "取消";
            this.cannelBtn.UseVisualStyleBackColor = true;
            this.cannelBtn.Click += new EventHandler(this.cannelBtn_Click);
            // 
            // uploadBtn
            // 
            this.uploadBtn.Location = new Point(3, 10);
            this.uploadBtn.Name = "uploadBtn";
            this.uploadBtn.Size = new Size(75, 23);
            this.uploadBtn.TabIndex = 33;
            this.uploadBtn.Text = "上传";
            this.uploadBtn.UseVisualStyleBackColor = true;
            this.uploadBtn.Click += new EventHandler(this.uploadBtn_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uploadBtn);
            this.panel3.Controls.Add(this.cannelBtn);
            this.panel3.Location = new Point(119, 408);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(210, 42);
            this.panel3.TabIndex = 36;
            // 
            // cloudRad
            // 
            this.cloudRad.AutoSize = true;
            this.cloudRad.Location = new Point(16, 83);
            this.cloudRad.Name = "cloudRad";
            this.cloudRad.Size = new Size(71, 16);
            this.cloudRad.TabIndex = 10;
            this.cloudRad.Text = "我的云盘";
            this.cloudRad.UseVisualStyleBackColor = true;
            // 
            // ResourceUploadConfiDlgEldaro
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(448, 479);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Name = "ResourceUploadConfiDlgEldaro";
            this.Text = "资源上传";
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            ((ISupportInitialize)(this.pbxClose)).EndInit();
            ((ISupportInitialize)(this.pspliter)).EndInit();
            ((ISupportInitialize)(this.pctIco)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.resGridView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
