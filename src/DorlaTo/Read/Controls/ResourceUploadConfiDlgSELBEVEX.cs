/*
 * Shows an upload dialog where each resource gets a content type and, in some builds, an
 * original/cited category in a grid, and the user picks its destination. The constructor fills the
 * type choices from the system dictionary before the Resources setter fills the grid, because both
 * the grid fill and SaveChanges look names up in dicResType. The caller reads the edits back
 * through SaveChanges and GetUploadConfig. When the private option is chosen, the upload handler
 * also turns the checkboxes into the comma-separated Share_to codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Common.CustomDataGirdViewCell;
using DorlaTo.Common.Global;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel.Vo;

namespace DorlaTo.Read.Controls
{
    public partial class ResourceUploadConfiDlgSELBEVEX : ResourceUploadConfiDlg
    {
        #region 构造/析构函数

        private StringDataHelper _resHelper;
        /// <summary>
        /// Parent id whose child entries in the system dictionary become the choices in the type
        /// column.
        /// </summary>
        private int _contentTypeParentId = 268;

        private List<ResourceVo> reslist;
        private List<sys_dic> list;
        /// <summary>
        /// Maps each type's display name to its dictionary id as a string, so SaveChanges can turn
        /// the chosen name back into an id.
        /// </summary>
        private Dictionary<string, string> dicResType;

        private UploadType uploadType = UploadType.PRIVATE;
        public ResourceUploadConfiDlgSELBEVEX(string msg)
            : base("")
        {
            InitializeComponent();

            //初始化类型选项
            list = SysDicHelper.GetChild(_contentTypeParentId);
            dicResType = new Dictionary<string, string>();
            // Dictionary.Add throws if two child entries share a dic_name.
            foreach (sys_dic dic in list)
            {
                resType.Items.Add(dic.dic_name);
                dicResType.Add(dic.dic_name, dic.id.ToString());
            }
            forbidenControl();
            resType.FlatStyle = FlatStyle.Popup;
            // This runs after forbidenControl and sets Enabled from the option that is selected
            // at that point.
            uploadBtn.Enabled = privateRad.Checked || GlobalVariant.Instance.CommonResPermit;
            ResHelper_Init();
            publicRad.Text = _resHelper.GetStringValue("Presourse", "公共资源") + "库（分享给本系统内所有老师）";
            privateRad.Text = "我的云盘";
            // Matches the designer defaults, where the private (Tag 0) and class (Tag 2) boxes
            // start checked.
            Share_to = "0,2";

        }
        private void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("frmResource");
        }

        /// <summary>
        /// Nulls the field after disposing, so a second call does nothing.
        /// </summary>
        private void ResHelper_Dispose()
        {
            if (_resHelper != null) _resHelper.Dispose();
            _resHelper = null;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 上传的资源集合
        /// </summary>
        public override List<ResourceVo> Resources
        {
            get
            {
                return reslist;
            }
            set
            {
                reslist = value;
                // Setting the list rebuilds every grid row at once, so replacing the list discards
                // any edits not yet read by SaveChanges.
                RefreshGridView();
            }
        }
        #endregion

        /// <summary>
        /// 保存上传时更改过的资源属性
        /// </summary>
        public override void SaveChanges()
        {
            int i = 0;
            // Row i is read for reslist[i], which relies on the grid rows staying in the order
            // RefreshGridView added them.
            foreach (ResourceVo vo in reslist)
            {
                ResourceVo tempVo = vo;
                DataGridViewComboBoxCell typeCell = resGridView.Rows[i].Cells[resType.Name] as DataGridViewComboBoxCell;//资源类型
                DataGridViewComboBoxCell sortCell = resGridView.Rows[i].Cells[resSort.Name] as DataGridViewComboBoxCell;//引用前缀

                string name = typeCell.Value.ToString();
                string sortid = sortCell.Value.ToString();

                tempVo.resContentTypeName = name;
                tempVo.resContentType = dicResType[name];
                // The sort cell holds the id string from blindDatasource or the default set in
                // RefreshGridView. For example, "0" gives "引用" and "1" gives "原创".
                tempVo.resSortName = sortid == "1" ? "原创" : "引用";
                tempVo.resSort = sortid;

                i++;
            }
        }

        #region 界面刷新
        /// <summary>
        /// 刷新资源属性数据
        /// </summary>
        private void RefreshGridView()
        {
            // One row is added per resource, so row indexes match list indexes.
            resGridView.Rows.Clear();

            int count = reslist.Count;
            for (int i = 0; i < count; i++)
            {
                resGridView.Rows.Add();

                TextAndImageCell nameCell = resGridView.Rows[i].Cells[resName.Name] as TextAndImageCell; //名称
                nameCell.Value = reslist[i].title;

                DataGridViewComboBoxCell typeCell = resGridView.Rows[i].Cells[resType.Name] as DataGridViewComboBoxCell;//资源类型
                if (!string.IsNullOrEmpty(reslist[i].resContentTypeName))
                {
                    string str = reslist[i].resContentTypeName;
                    // A stored type name is kept only if it is still one of the dictionary
                    // choices; otherwise the first entry is used. If the dictionary returned no
                    // children, First() throws.
                    if (!string.IsNullOrEmpty(str) && dicResType.Keys.Contains(str))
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

                
                DataGridViewComboBoxCell sortCell =
                    resGridView.Rows[i].Cells[resSort.Name] as DataGridViewComboBoxCell;
                //资源类别,类别目前用于控制资源是否为原创
                if (sortCell != null)
                    sortCell.Value = "1"; //默认将资源都设置为原创，应编辑控制1为原创属性
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 上传事件，开始上传资源到服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uploadBtn_Click(object sender, EventArgs e)
        {
            if (this.privateRad.Checked)
            {
                // The non-short-circuit & still evaluates all four boxes; the message appears only
                // when none is checked.
                if (!this.chkshare.Checked & !this.chkschool.Checked & !this.chkprivate.Checked & !this.chkclass.Checked)
                {
                    var msg = new MessageBoxDlg();
                    msg.StartPosition = FormStartPosition.CenterScreen;
                    msg.InitialData("请至少选择(私有,学校,班级,公共)中的一项！", "提示",
                    MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                    msg.ShowDialog();
                    return;
                }
                // Codes are appended in a fixed order (class, private, school, share), not in
                // screen order. For example, with private and school checked the string is "0,1,",
                // and the trim below leaves "0,1".
                this.Share_to = "";
                if (this.chkclass.Checked)
                {
                    this.Share_to += "2,";
                }
                if (this.chkprivate.Checked)
                {
                    this.Share_to += "0,";
                }
                if (this.chkschool.Checked)
                {
                    this.Share_to += "1,";
                }
                if (this.chkshare.Checked)
                {
                    this.Share_to += "3,";
                }
                this.Share_to = this.Share_to.Substring(0,this.Share_to.LastIndexOf(","));

            }
            // When the public option is selected, Share_to keeps whatever value it already had.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cannelBtn_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here; a form shown with ShowDialog and closed this way
            // reports Cancel to the caller.
            Close();
        }
        #endregion
         /// <summary>
        /// 禁用控件
        /// </summary>
        private void forbidenControl()
        {
            // Passes this dialog and a method name to the product project object, so the column
            // and panel layout can differ by product.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "visibleCtrl");
        }
        private void visibleCtrl()
        { 
            resSort.Visible = false;
        }
        /// <summary>
        /// Shows the category column and hides the destination choice, forcing the private option
        /// so the share checkboxes apply.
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
            privateRad.Checked = true;
            resSort.FlatStyle = FlatStyle.Popup;
        }
        private void blindDatasource()
        {
            // The anonymous items give each category cell a string Value of "1" or "0", which
            // SaveChanges reads back.
            var lst = new[] { new { name = "原创", id = "1" }, new { name = "引用", id = "0" } };
            resSort.DataSource = lst;
            resSort.DisplayMember = "name";
            resSort.ValueMember = "id";
        }

        #region  普通版/共享版 资源设置
        /// <summary>
        /// 资源上传到共享资源库(免费)或者老师个人
        /// </summary>
        public UploadType UploadCfgType
        {
            get { return uploadType; }
            set { uploadType = value; }
        }

        /// <summary>
        /// 设置资源上传类型
        /// </summary>
        /// <param name="type"></param>
        public override void SetUploadConfig(UploadType type)
        {
            // Setting Checked below raises the CheckedChanged handlers, which update the upload
            // button and the checkbox panel.
            uploadType = type;
            if (uploadType == UploadType.PRIVATE)
            {
                privateRad.Checked = true;
                publicRad.Checked = false;
            }
            else
            {
                privateRad.Checked = false;
                publicRad.Checked = true;
            }

            //上传到公共资源库的权限
            if (GlobalVariant.Instance.User.common_res_permit == 0) publicRad.Enabled = false;
        }

        /// <summary>
        /// 获取资源上传类型
        /// </summary>
        /// <returns></returns>
        public override UploadType GetUploadConfig()
        {
            // The result comes from the radio state, not from the last value passed to
            // SetUploadConfig, and it overwrites that value.
            if (publicRad.Checked) UploadCfgType = UploadType.PUBLIC; else UploadCfgType = UploadType.PRIVATE;
            return UploadCfgType;
        }

        #endregion
        #region　事件

        private void publicRad_CheckedChanged(object sender, EventArgs e)
        {
            // Runs both when publicRad becomes checked and when it becomes unchecked, and in both
            // cases sets Enabled from the permit alone.
            uploadBtn.Enabled = GlobalVariant.Instance.CommonResPermit;
        }
        private void privateRad_CheckedChanged(object sender, EventArgs e)
        {
            uploadBtn.Enabled = true;
            // The checkbox panel starts hidden in the designer, so it appears only once privateRad
            // becomes checked.
            this.pnlchkgroup.Visible = this.privateRad.Checked;
        }
        #endregion
    }
}
