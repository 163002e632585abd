/*
 * Dialog that lists resources to upload in a grid, lets the user pick a content type per row, and
 * offers two targets: "我的云盘" (publicRad) or the shared library (privateRad). The constructor fills
 * the type column from dictionary entries under one parent id and keeps a name-to-id map. It also
 * loads settings from the "frmResource" string section. Callers set Resources to build the grid
 * and call SetUploadConfig to check a radio. After OK, SaveChanges writes each row's choices back
 * into the same ResourceVo objects, and GetUploadConfig reads the radio state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Model.Database;
using System.Linq;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.CustomDataGirdViewCell;

namespace DorlaTo.Read.Controls
{
    public partial class ResourceUploadConfiDlgElvira2x : FrmBaseBigMsgDlg
    {
        /// <summary>
        /// Created by ResHelper_Init and released by ResHelper_Dispose; the constructor reads
        /// labels and flags through it.
        /// </summary>
        private StringDataHelper _resHelper;
        private List<ResourceVo> reslist;
        private List<sys_dic> list;
        /// <summary>
        /// Maps each type's dic_name to its id as a string; SaveChanges looks up the selected
        /// display name here.
        /// </summary>
        private Dictionary<string, string> dicResType;
        public string Share_to { get; set; }
        /// <summary>
        /// Parent id whose child dictionary entries become the type column's choices.
        /// </summary>
        private int _contentTypeParentId = 268;
        /// <summary>
        /// Changed only by SetUploadConfig, GetUploadConfig or UploadCfgType; the radios do not
        /// update it.
        /// </summary>
        private UploadType uploadType = UploadType.PRIVATE;//要上传到的位置
        public ResourceUploadConfiDlgElvira2x()
        {
            InitializeComponent();
            //初始化下拉菜单
            list = SysDicHelper.GetChild(_contentTypeParentId);
            dicResType = new Dictionary<string, string>();
            foreach (sys_dic item in list)
            {
                this.resType.Items.Add(item.dic_name);
                // Dictionary.Add throws ArgumentException if two children share a dic_name.
                dicResType.Add(item.dic_name, item.id.ToString());
            }

            // Passes this dialog and the method name "visibleCtrl" to the product project's
            // InvokeBranchMethod.
            forbidenControl();

            //设置资源类型列FlatStyle
            resType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

            // Initial state; each radio's CheckedChanged later resets it from a different
            // permission flag.
            uploadBtn.Enabled = GlobalVariant.Instance.CommonResPermit;

            //加载配置文件
            ResHelper_Init();

            publicRad.Text = "我的云盘";
            // Overrides the designer text with the "privateRes" setting, defaulting to "共建共享资源".
            // This must run after ResHelper_Init, or _resHelper is still null.
            privateRad.Text = _resHelper.GetStringValue("privateRes", "共建共享资源") + "库（分享给本学校/本区域的所有老师）";

            LoadControlsSettings();
        }

        private void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("frmResource");
        }

        private void ResHelper_Dispose()
        {
            if (_resHelper != null) _resHelper.Dispose();
            _resHelper = null;
        }

        public virtual List<ResourceVo> Resources
        {
            get { return reslist; }
            // Assigning rebuilds the grid at once; a null list would throw at reslist.Count.
            set
            {
                reslist = value;
                RefreshGridView();
            }
        }

        /// <summary>
        /// Pairs grid row i with reslist[i], which holds only while the rows are in the order
        /// RefreshGridView added them. For example, type "X" gives resContentTypeName "X" and
        /// resContentType dicResType["X"]. Sort "1" gives resSortName "原创".
        /// </summary>
        public virtual void SaveChanges()
        {
            int i = 0;
            foreach (var res in reslist)
            {
                DataGridViewComboBoxCell cboType = resGridView.Rows[i].Cells[resType.Name] as DataGridViewComboBoxCell;
                DataGridViewComboBoxCell cbosort = resGridView.Rows[i].Cells[resSort.Name] as DataGridViewComboBoxCell;
                string strResType = cboType.Value.ToString();
                string strResSort = cbosort.Value.ToString();
                res.resContentTypeName = strResType;
                res.resContentType = dicResType[strResType];
                // Only "1" maps to "原创"; any other value, such as "0", maps to "引用".
                res.resSortName = strResSort == "1" ? "原创" : "引用";
                res.resSort = strResSort;
                i++;
            }
        }

        private void RefreshGridView()
        {
            // Clearing first makes the row just added at index i line up with reslist[i].
            resGridView.Rows.Clear();
            var count = reslist.Count;
            for (int i = 0; i < count;i++) 
            {
                resGridView.Rows.Add();
                (resGridView.Rows[i].Cells[resName.Name] as TextAndImageCell).Value = reslist[i].title;
                //设置DataGirdView专属列资源类型
                DataGridViewComboBoxCell cboType = resGridView.Rows[i].Cells[resType.Name] as DataGridViewComboBoxCell;
                //设置资源类型的值
                if (!string.IsNullOrEmpty(reslist[i].resContentTypeName))
                {

                    var restype = reslist[i].resContentTypeName;
                    // An unknown or empty type name falls back to the first entry of dicResType.
                    // First() throws if no types were loaded.
                    if (!string.IsNullOrEmpty(restype) && dicResType.Keys.Contains(restype))
                    {
                        cboType.Value = reslist[i].resContentTypeName;
                    }
                    else
                    {
                        cboType.Value = dicResType.First().Key;
                    }
                }
                else
                {
                    cboType.Value = dicResType.First().Key;
                }
                //设置DataGirdView专属列资源分类
                DataGridViewComboBoxCell cbosort = resGridView.Rows[i].Cells[resSort.Name] as DataGridViewComboBoxCell;
                if (cbosort!= null)
                {
                    // Every row starts at "1", whatever resSort the resource already holds.
                    cbosort.Value = "1";//默认是原创
                }
            }
                
        }
        private void uploadBtn_Click(object sender, EventArgs e)
        {
            // Only this button yields OK. Closing a modal dialog any other way, including the
            // cancel button, returns Cancel from ShowDialog.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void cannelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 配置文件动态配置

        /// <summary>
        /// 加载处理
        /// </summary>
        private void LoadControlsSettings()
        {
            // Hides the shared-library option when the "isShowPrivateRad" setting is false; it
            // defaults to visible.
            privateRad.Visible = _resHelper.GetValue<bool>("isShowPrivateRad",true);
        }
        #endregion

        private void forbidenControl()
        {
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this,"visibleCtrl");
        }

        private void visibleCtrl()
        {
            // Hides the sort column, so SaveChanges reads the default "1" from every row.
            resSort.Visible = false;
        }

        private void visiblecontrols()
        {
            // Shows the sort column and hides the target label and group. It forces privateRad so
            // the target becomes PRIVATE.
            resSort.Visible = true;
            label8.Visible = false;
            groupBox1.Visible = false;
            privateRad.Checked = true;
            resSort.FlatStyle = FlatStyle.Popup;
        }

        private void blindDatasource()
        {
            // Gives the sort combo two entries bound by id and name. Value "1" is the default set
            // in RefreshGridView and the one SaveChanges maps to "原创".
            a<string, string>[] aa = new a<string, string>[] { new a<string, string>("1", "原创"), new a<string, string>("0", "引用") };
            this.resSort.DataSource = aa;
            this.resSort.DisplayMember = "name";
            this.resSort.ValueMember = "id";
        }

        public UploadType UploadCfgType
        { 
            get{return uploadType;} 
            set{uploadType = value;}
        }
        /// <summary>
        /// The radio matching the saved type is checked. Without
        /// common_res_permit the cloud-drive option is disabled.
        /// </summary>
        public virtual void SetUploadConfig(UploadType type)
        {
            uploadType = type;
            if (uploadType == UploadType.PRIVATE)
            {
                // Checking one radio unchecks the other, which fires CheckedChanged and recomputes
                // uploadBtn.Enabled.
                privateRad.Checked = true;
            }
            else
            {
                publicRad.Checked = true;
            }
            // Only a value of 0 disables publicRad; nothing here re-enables it.
            if (GlobalVariant.Instance.User.common_res_permit == 0)
            {
                publicRad.Enabled = false;
            }
        }

        public virtual UploadType GetUploadConfig()
        {
            UploadType us;
            // Reads the radios rather than uploadType. For example, publicRad checked returns
            // PUBLIC and stores it in UploadCfgType.
            if (publicRad.Checked)
            {
                us = UploadType.PUBLIC;
                UploadCfgType = us;
            }
            else
            {
                us = UploadType.PRIVATE;
                UploadCfgType = us;
            }
            return us;
        }

        private void publicRad_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both checking and unchecking publicRad.
            uploadBtn.Enabled = GlobalVariant.Instance.CommonResPermit;
        }

        private void privateRad_CheckedChanged(object sender, EventArgs e)
        {
            uploadBtn.Enabled = GlobalVariant.Instance.AutoExamine; 
        }

    }
}
