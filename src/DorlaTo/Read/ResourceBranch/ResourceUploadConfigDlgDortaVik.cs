/*
 * Lets the user set a content type and a sort for each resource before upload, and choose where
 * the upload goes. The constructor fills the type column from dictionary children and keeps a
 * name-to-id map. It then passes the name "visibleCtrl" to the product project's
 * InvokeBranchMethod, which may hide or set up the sort column. Setting Resources rebuilds one
 * grid row per resource. SaveChanges writes row choices back onto the same ResourceVo objects by
 * index, so the list and the grid rows must stay in the same order and count. The upload button
 * builds Share_to from the check boxes and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Common.CustomDataGirdViewCell;
using DorlaTo.Common.Global;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.Common.CharHelper;
using DorlaTo.Read.Controls;
using DorlaTo.Common.Controls;
using System.Drawing;
using DorlaTo.Model.Database;

namespace DorlaTo.Read.ResourceBranch
{
    public class ResourceUploadConfigDlgDortaVik :ResourceUploadConfiDlg
    {
        private StringDataHelper _resHelper;

        List<ResourceVo> reslist;

        private List<sys_dic> list;
        /// <summary>
        /// Key is the display name, value the id as a string; Add throws if two children share a
        /// dic_name.
        /// </summary>
        private Dictionary<string, string> dicResType; //用于保存资源类型 名称和ID
        /// <summary>
        /// Parent id passed to SysDicHelper.GetChild; its children become the choices of the type
        /// column.
        /// </summary>
        private int _contentTypeParentId = 268;
        UploadType uploadType = UploadType.PRIVATE;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton privateRad;
        private System.Windows.Forms.RadioButton publicRad;
        private System.Windows.Forms.DataGridView resGridView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cannelBtn;
        private System.Windows.Forms.Button uploadBtn;
        private System.Windows.Forms.Panel panel3;
        private DataGridViewTextBoxImage resName;
        private System.Windows.Forms.DataGridViewComboBoxColumn resType;
        private System.Windows.Forms.DataGridViewComboBoxColumn resSort;
        private System.Windows.Forms.Panel pnlchkgroup;
        private System.Windows.Forms.CheckBox chkshare;
        private System.Windows.Forms.CheckBox chkschool;
        private System.Windows.Forms.CheckBox chkclass;
        private System.Windows.Forms.CheckBox chkprivate;

        public ResourceUploadConfigDlgDortaVik(string msg)
            : base("")
        {
            // Must run first, since resType and every other control used below are created here.
            this.InitializeComponent();

            list = SysDicHelper.GetChild(_contentTypeParentId);
            dicResType = new Dictionary<string, string>();
            foreach (sys_dic dic in list)
            {
                resType.Items.Add(dic.dic_name);
                dicResType.Add(dic.dic_name, dic.id.ToString());
            }
            // Runs after the type column is filled, so the visibleCtrl handlers found by the
            // name-based call see finished columns.
            forbidenControl();
            resType.FlatStyle = FlatStyle.Popup;
            // publicRad starts checked, so the button starts under the common-resource permission,
            // as in publicRad_CheckedChanged.
            uploadBtn.Enabled = GlobalVariant.Instance.CommonResPermit;

            ResHelper_Init();

            publicRad.Text = "上传至我的资源";
            privateRad.Text = "上传至校本资源库（上传至校本库的同时,也同步上传到我的资源）";
            // Default matching the check boxes that start checked: chkprivate (Tag 0) and chkclass
            // (Tag 2) give "0,2".
            Share_to = "0,2";

        }
        

        void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("frmResource");

        }

        /// <summary>
        /// Nulls the field after disposing, so a second call does nothing.
        /// </summary>
        void ResHelper_Dispose()
        {
            if (_resHelper != null) _resHelper.Dispose();
            _resHelper = null;
        }


        /// <summary>
        /// The getter hands back the same list that SaveChanges edits in place.
        /// </summary>
        public override List<DorlaTo.Model.ResModel.Vo.ResourceVo> Resources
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
        /// 保存修改的信息，用于selecting事件
        /// </summary>
        public override void SaveChanges()
        {
            // The i-th resource is paired with the i-th grid row, so rows must not be added,
            // removed or re-sorted after RefreshGridView.
            int rowind = 0;
            foreach (ResourceVo res in reslist)
            {
                DataGridViewComboBoxCell typeCell = resGridView.Rows[rowind].Cells[resType.Name] as DataGridViewComboBoxCell;
                DataGridViewComboBoxCell catCell = resGridView.Rows[rowind].Cells[resSort.Name] as DataGridViewComboBoxCell;
                string resTypename = typeCell.Value.ToString();
                string restypecat = catCell.Value.ToString();

                res.resContentTypeName = resTypename;
                // The lookup throws if the cell holds a name missing from the map; RefreshGridView
                // only writes keys of the map.
                res.resContentType = dicResType[resTypename];
                // "1" maps to 原创 and any other value to 引用, matching the ids bound in
                // blindDatasource.
                res.resSortName = restypecat == "1" ? "原创" : "引用";
                res.resSort = restypecat;

                // "0" when the user's own resources are chosen, "1" otherwise.
                res.memo = publicRad.Checked ? "0" : "1";
                rowind++;
            }

        }

        /// <summary>
        /// 刷新表格中的内容
        /// </summary>
        private void RefreshGridView()
        {
            // Rows are rebuilt from scratch, so edits made in the grid before a new list is set
            // are lost.
            resGridView.Rows.Clear();
            int len = reslist.Count;
            for (int i = 0; i < len; i++)
            {
                resGridView.Rows.Add();
                // 名称，图标 
                (this.resGridView.Rows[i].Cells[resName.Name] as TextAndImageCell).Value = reslist[i].title;

                //// 类型 
                DataGridViewComboBoxCell typeCell = resGridView.Rows[i].Cells[resType.Name] as DataGridViewComboBoxCell;
                // An empty or unknown type name falls back to the first map key; First throws if
                // the dictionary had no children.
                if (!string.IsNullOrEmpty(reslist[i].resContentTypeName))
                {
                    string restype = reslist[i].resContentTypeName;
                    if (!string.IsNullOrEmpty(restype) && dicResType.Keys.Contains(restype))
                    {
                        typeCell.Value = reslist[i].resContentTypeName;
                    }
                    else
                    {
                        typeCell.Value = dicResType.First().Key;
                    }
                }
                else
                {
                    typeCell.Value = dicResType.First().Key;
                }

                //// 资源类别                
                DataGridViewComboBoxCell catCell = resGridView.Rows[i].Cells[resSort.Name] as DataGridViewComboBoxCell;
                // Every row starts with sort "1" (原创).
                if (catCell != null) catCell.Value = "1";
                  
            }
        }
        #region Events
        /// <summary>
        /// 开始上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uploadBtn_Click(object sender, EventArgs e)
        {
            // Share_to is rebuilt only for privateRad; otherwise the constructor default "0,2"
            // stays.
            if (privateRad.Checked)
            {
                if (!chkshare.Checked & !chkschool.Checked & !chkprivate.Checked & !chkclass.Checked)
                {
                    MessageBoxDlg msgbox = new MessageBoxDlg();
                    msgbox.StartPosition = FormStartPosition.CenterScreen;
                    msgbox.InitialData("请至少选择(私有,学校,班级,公共)中的一项！", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                    msgbox.ShowDialog();
                    return;
                }
                else
                {
                    // Ids are appended in a fixed order: class, private, school, share. With class
                    // and school checked this gives "2,1,".
                    Share_to = "";
                    if (chkclass.Checked)
                    {
                        Share_to += "2,";
                    }
                    if (chkprivate.Checked)
                    {
                        Share_to += "0,";
                    }
                    if (chkschool.Checked)
                    {
                        Share_to += "1,";
                    }
                    if(chkshare.Checked)
                    {
                        Share_to += "3,"; 
                    }
                    // At least one box is checked here, so a comma exists; "2,1," is cut to "2,1".
                    Share_to = Share_to.Substring(0, Share_to.LastIndexOf(","));
                }
          
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 取消上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cannelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        //在页面初始化时 判断项目是否处于隐藏类别状态 来隐藏类别列
        private void forbidenControl()
        {
            // Passes this form, the name "visibleCtrl" and no arguments.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "visibleCtrl", new object[0]);
        }

        private void visibleCtrl()
        {
            resSort.Visible = false;
        }

        /// <summary>
        /// Shows the sort column, hides the destination controls and binds the sort choices. With
        /// groupBox1 hidden the check boxes keep their defaults, so uploadBtn_Click sends "2,0".
        /// </summary>
        private void visibleCtrl_zhenjiang()
        {
            visiblecontrols();
            blindDatasource();
        }

        private void visiblecontrols()
        {
            resSort.Visible = true;
            label8.Visible = false;
            groupBox1.Visible = false;
            // Checking privateRad also fires privateRad_CheckedChanged, which enables the upload
            // button.
            privateRad.Checked = true;

            resSort.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// 绑定类型和类别两个下拉表格的数据源
        /// </summary>
        private void blindDatasource()
        {
            // The ids are strings so they match the "1" written by RefreshGridView and the
            // comparison in SaveChanges.
            var arclst = new[] { new { name = "原创", id = "1" }, new { name = "引用", id = "0" } };
            resSort.DataSource = arclst;
            resSort.DisplayMember = "name";
            resSort.ValueMember = "id";
        }
        
        

        public UploadType UploadCfgType
        {
            get
            {
                return uploadType;
            }
            set
            {
                uploadType = value;
            }
        }
        public override void SetUploadConfig(UploadType type)
        {
        }

        /// <summary>
        /// Resets the property to PRIVATE on each call, so values set through UploadCfgType do not
        /// reach the caller here.
        /// </summary>
        public override UploadType GetUploadConfig()
        {
            UploadCfgType = UploadType.PRIVATE;
            return UploadCfgType;
        }

        /// <summary>
        /// 选择“我的资源”时 按权限设置上传按钮是否可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void publicRad_CheckedChanged(object sender, EventArgs e)
        {
            // Permission is applied again when the user's own resources are chosen;
            // privateRad_CheckedChanged enables the button with no check.
            uploadBtn.Enabled = GlobalVariant.Instance.CommonResPermit;
        }

        private void privateRad_CheckedChanged(object sender, EventArgs e)
        {
            uploadBtn.Enabled = true;
        }

        /// <summary>
        /// Disposes components if present, then lets the base form release its own controls.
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
        /// Sets up the controls of this dialog and adjusts the base form's pbxClose, pspliter,
        /// pctIco and btnIco. BeginInit and EndInit bracket the changes to the grid and picture
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.privateRad = new System.Windows.Forms.RadioButton();
            this.publicRad = new System.Windows.Forms.RadioButton();
            this.resGridView = new System.Windows.Forms.DataGridView();
            this.resName = new DataGridViewTextBoxImage();
            this.resType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.resSort = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cannelBtn = new System.Windows.Forms.Button();
            this.uploadBtn = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlchkgroup = new System.Windows.Forms.Panel();
            this.chkshare = new System.Windows.Forms.CheckBox();
            this.chkschool = new System.Windows.Forms.CheckBox();
            this.chkclass = new System.Windows.Forms.CheckBox();
            this.chkprivate = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resGridView)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlchkgroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxClose
            // 
            this.pbxClose.Location = new System.Drawing.Point(412, 12);
            // 
            // pspliter
            // 
            this.pspliter.Location = new System.Drawing.Point(399, 0);
            // 
            // btnIco
            // 
            this.btnIco.FlatAppearance.BorderSize = 0;
            this.btnIco.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 30;
            this.label8.Text = "上传到：";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.pnlchkgroup);
            this.groupBox1.Controls.Add(this.privateRad);
            this.groupBox1.Controls.Add(this.publicRad);
            this.groupBox1.Location = new System.Drawing.Point(27, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(395, 97);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            // 
            // privateRad
            // 
            this.privateRad.AutoSize = true;
            this.privateRad.Location = new System.Drawing.Point(16, 40);
            this.privateRad.Name = "privateRad";
            this.privateRad.Size = new System.Drawing.Size(305, 16);
            this.privateRad.TabIndex = 8;
            this.privateRad.Text = "共建共享资源库（分享给本学校/本区域的所有老师）";
            this.privateRad.UseVisualStyleBackColor = true;
            this.privateRad.CheckedChanged += new System.EventHandler(this.privateRad_CheckedChanged);
            // 
            // publicRad
            // 
            this.publicRad.AutoSize = true;
            this.publicRad.Checked = true;
            this.publicRad.Location = new System.Drawing.Point(16, 12);
            this.publicRad.Name = "publicRad";
            this.publicRad.Size = new System.Drawing.Size(239, 16);
            this.publicRad.TabIndex = 9;
            this.publicRad.TabStop = true;
            this.publicRad.Text = "公共资源库（分享给本系统内所有老师）";
            this.publicRad.UseVisualStyleBackColor = true;
            this.publicRad.CheckedChanged += new System.EventHandler(this.publicRad_CheckedChanged);
            // 
            // resGridView
            // 
            this.resGridView.AllowDrop = true;
            this.resGridView.AllowUserToAddRows = false;
            this.resGridView.AllowUserToResizeColumns = false;
            this.resGridView.AllowUserToResizeRows = false;
            this.resGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.resGridView.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.resGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.resGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.resGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.resGridView.ColumnHeadersHeight = 28;
            this.resGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.resGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.resName,
            this.resType,
            this.resSort});
            this.resGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resGridView.Location = new System.Drawing.Point(0, 0);
            this.resGridView.MultiSelect = false;
            this.resGridView.Name = "resGridView";
            this.resGridView.RowHeadersVisible = false;
            this.resGridView.RowTemplate.Height = 23;
            this.resGridView.Size = new System.Drawing.Size(393, 200);
            this.resGridView.TabIndex = 31;
            // 
            // resName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.resName.DefaultCellStyle = dataGridViewCellStyle2;
            this.resName.FillWeight = 110.5718F;
            this.resName.HeaderText = "名称";
            this.resName.Image = null;
            this.resName.Name = "resName";
            this.resName.ReadOnly = true;
            // 
            // resType
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.resType.DefaultCellStyle = dataGridViewCellStyle3;
            this.resType.FillWeight = 50F;
            this.resType.HeaderText = "类型";
            this.resType.MinimumWidth = 50;
            this.resType.Name = "resType";
            this.resType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.resType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // resSort
            // 
            this.resSort.FillWeight = 50F;
            this.resSort.HeaderText = "类别";
            this.resSort.MinimumWidth = 50;
            this.resSort.Name = "resSort";
            this.resSort.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.resSort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.resGridView);
            this.panel1.Location = new System.Drawing.Point(27, 168);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(395, 202);
            this.panel1.TabIndex = 32;
            // 
            // cannelBtn
            // 
            this.cannelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cannelBtn.Location = new System.Drawing.Point(132, 10);
            this.cannelBtn.Name = "cannelBtn";
            this.cannelBtn.Size = new System.Drawing.Size(75, 23);
            this.cannelBtn.TabIndex = 34;
            this.cannelBtn.Text = "取消";
            this.cannelBtn.UseVisualStyleBackColor = true;
            this.cannelBtn.Click += new System.EventHandler(this.cannelBtn_Click);
            // 
            // uploadBtn
            // 
            this.uploadBtn.Location = new System.Drawing.Point(3, 10);
            this.uploadBtn.Name = "uploadBtn";
            this.uploadBtn.Size = new System.Drawing.Size(75, 23);
            this.uploadBtn.TabIndex = 33;
            this.uploadBtn.Text = "上传";
            this.uploadBtn.UseVisualStyleBackColor = true;
            this.uploadBtn.Click += new System.EventHandler(this.uploadBtn_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uploadBtn);
            this.panel3.Controls.Add(this.cannelBtn);
            this.panel3.Location = new System.Drawing.Point(119, 380);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(210, 42);
            this.panel3.TabIndex = 36;
            // 
            // pnlchkgroup
            // 
            this.pnlchkgroup.BackColor = System.Drawing.Color.White;
            this.pnlchkgroup.Controls.Add(this.chkshare);
            this.pnlchkgroup.Controls.Add(this.chkschool);
            this.pnlchkgroup.Controls.Add(this.chkclass);
            this.pnlchkgroup.Controls.Add(this.chkprivate);
            this.pnlchkgroup.Location = new System.Drawing.Point(18, 60);
            this.pnlchkgroup.Name = "pnlchkgroup";
            this.pnlchkgroup.Size = new System.Drawing.Size(300, 30);
            this.pnlchkgroup.TabIndex = 13;
            this.pnlchkgroup.Visible = false;
            // 
            // chkshare
            // 
            this.chkshare.AutoSize = true;
            this.chkshare.Location = new System.Drawing.Point(196, 7);
            this.chkshare.Name = "chkshare";
            this.chkshare.Size = new System.Drawing.Size(48, 16);
            this.chkshare.TabIndex = 13;
            this.chkshare.Tag = "3";
            this.chkshare.Text = "公共(需审核)";
            this.chkshare.UseVisualStyleBackColor = true;
            // 
            // chkschool
            // 
            this.chkschool.AutoSize = true;
            this.chkschool.Location = new System.Drawing.Point(137, 7);
            this.chkschool.Name = "chkschool";
            this.chkschool.Size = new System.Drawing.Size(48, 16);
            this.chkschool.TabIndex = 12;
            this.chkschool.Tag = "1";
            this.chkschool.Text = "校本";
            this.chkschool.UseVisualStyleBackColor = true;
            // 
            // chkclass
            // 
            this.chkclass.AutoSize = true;
            this.chkclass.Location = new System.Drawing.Point(76, 7);
            this.chkclass.Name = "chkclass";
            this.chkclass.Size = new System.Drawing.Size(48, 16);
            this.chkclass.TabIndex = 11;
            this.chkclass.Tag = "2";
            this.chkclass.Text = "班级";
            this.chkclass.Checked = true;
            this.chkclass.UseVisualStyleBackColor = true;
            // 
            // chkprivate
            // 
            this.chkprivate.AutoSize = true;
            this.chkprivate.Checked = true;
            this.chkprivate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkprivate.Location = new System.Drawing.Point(19, 7);
            this.chkprivate.Name = "chkprivate";
            this.chkprivate.Size = new System.Drawing.Size(48, 16);
            this.chkprivate.TabIndex = 10;
            this.chkprivate.Tag = "0";
            this.chkprivate.Text = "私有";
            this.chkprivate.UseVisualStyleBackColor = true;
            // 
            // ResourceUploadConfigDlgDortaVik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 443);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Name = "ResourceUploadConfiDlgSELBEVEX";
            this.Text = "资源上传";
            this.Controls.SetChildIndex(this.btnIco, 0);
            this.Controls.SetChildIndex(this.pctIco, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pbxClose, 0);
            this.Controls.SetChildIndex(this.pspliter, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pspliter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctIco)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resGridView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlchkgroup.ResumeLayout(false);
            this.pnlchkgroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
