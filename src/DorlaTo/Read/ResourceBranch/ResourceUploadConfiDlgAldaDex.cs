/*
 * Shows resources queued for upload in a grid and lets the user choose a content type and a
 * category for each row, then writes those choices back onto the ResourceVo objects. The
 * constructor loads the content-type names from the child entries of dictionary parent 268 into
 * both the type column and a name-to-id map before any rows exist. Assigning Resources rebuilds
 * the grid, one row per resource, in list order. SaveChanges reads the cells back by row index, so
 * it depends on the grid having been built from the same list. GetUploadConfig turns the radio
 * button's state into an UploadType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Common.CustomDataGirdViewCell;
using DorlaTo.Common.Global;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Read.Controls;

namespace DorlaTo.Read.ResourceBranch
{
    public partial class ResourceUploadConfiDlgAldaDex : FrmBaseBigMsgDlg
    {
        private StringDataHelper _resHelper;
        private List<ResourceVo> reslist;

        public string Share_to { get; set; }
        private List<sys_dic> list;
        /// <summary>
        /// Parent id passed to SysDicHelper.GetChild; its children become the selectable content
        /// types.
        /// </summary>
        private int _contentTypeParentId = 268;
        /// <summary>
        /// Maps each content-type display name to its id as a string; Dictionary.Add throws if two
        /// child entries share a dic_name.
        /// </summary>
        Dictionary<string, string> dicResType;
        private UploadType uploadType = UploadType.PRIVATE;

        public ResourceUploadConfiDlgAldaDex(string msg)
        {
            InitializeComponent();

            #region 资源类型
            list = SysDicHelper.GetChild(_contentTypeParentId);
            dicResType = new Dictionary<string, string>();
            foreach (var item in list)
            {
                // Names go into the column and the map in the same order, so the column's first
                // item is also the map's first key, which RefreshGridView uses as the fallback.
                resType.Items.Add(item.dic_name);
                dicResType.Add(item.dic_name, item.id.ToString());
            }
            #endregion

            forbidenControl();
            resType.FlatStyle = FlatStyle.Popup;
            // The upload button starts enabled only when the global CommonResPermit flag is set.
            uploadBtn.Enabled = GlobalVariant.Instance.CommonResPermit;

            ResHelper_Init();
        }

        /// <summary>
        /// 国际化初始化
        /// </summary>
        private void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("frmResource");
        }

        private void ResHelper_Dispose()
        {
            if (_resHelper != null)
            {
                _resHelper.Dispose();
            }
            _resHelper = null;
        }

        /// <summary>
        /// 资源集合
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
                // The grid is rebuilt on every assignment; assigning null throws when
                // RefreshGridView reads reslist.Count.
                RefreshGridView();
            }
        }

        /// <summary>
        /// 保存修改
        /// </summary>
        public virtual void SaveChanges()
        {
            // Row i is paired with reslist[i], which holds only if Resources was assigned this
            // same list and rows were not reordered since.
            int i = 0;
            foreach (ResourceVo res in reslist)
            {
                DataGridViewComboBoxCell resTypeCell = resGridView.Rows[i].Cells[this.resType.Name] as DataGridViewComboBoxCell;
                DataGridViewComboBoxCell resSortCell = resGridView.Rows[i].Cells[this.resSort.Name] as DataGridViewComboBoxCell;

                string resTypeItem=resTypeCell.Value.ToString(); 
                string resSortTime= resSortCell.Value.ToString();

                 res.resContentTypeName=resTypeItem;
                 // The indexer throws KeyNotFoundException for a name not in dicResType; the grid
                 // only ever holds names taken from that map.
                 res.resContentType = dicResType[resTypeItem];
                 // Category value "1" maps to 原创; any other value, such as "0", maps to 引用.
                 res.resSortName = resSortTime == "1" ? "原创" : "引用";
                 res.resSort = resSortTime;
                i++;
            }
        }

        /// <summary>
        /// 刷新视图
        /// </summary>
        private void RefreshGridView()
        {
            // Clearing first and then adding one row per item keeps each row index equal to its
            // list index.
            resGridView.Rows.Clear();
            int coount = reslist.Count;
            for (int i = 0; i < coount; i++)
            {
                resGridView.Rows.Add();
               
                (resGridView.Rows[i].Cells[resName.Name] as TextAndImageCell).Value = reslist[i].title;

                DataGridViewComboBoxCell cell1 = resGridView.Rows[i].Cells[resType.Name] as DataGridViewComboBoxCell;
                // Example: a null or empty name, or one not among the map's keys, falls back to
                // dicResType.First(), which throws InvalidOperationException if the dictionary
                // returned no child entries.
                if (!string.IsNullOrEmpty(reslist[i].resContentTypeName))
                {
                    string cotentType=reslist[i].resContentTypeName;
                    if (!string.IsNullOrEmpty(cotentType) && dicResType.Keys.Contains(cotentType))
                    {
                        cell1.Value = reslist[i].resContentTypeName;
                    }
                    else
                    {
                        cell1.Value = dicResType.First().Key;
                    }
                }
                else
                {
                    cell1.Value = dicResType.First().Key;
                }

                DataGridViewComboBoxCell cell2 = resGridView.Rows[i].Cells[resSort.Name] as DataGridViewComboBoxCell;
                if (cell2 != null)
                {
                    // Every row's category starts as "1", whatever the resource held before.
                    cell2.Value = "1";
                }
            }
        }

        private void uploadBtn_Click(object sender, EventArgs e)
        {
            // Setting OK before closing tells the caller to read back the grid and upload
            // settings; the cancel button only closes.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cannelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 隐藏控件
        /// </summary>
        private void forbidenControl()
        {
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "visibleCtrl", new object[0]);
        }

        private void visibleCtrl()
        {
            // Runs on behalf of forbidenControl, hiding the category column.
            resSort.Visible = false;
        }

        /// <summary>
        /// 显示控件
        /// </summary>
        private void visiblecontrols()
        {
            resSort.Visible = true;

            label8.Visible = false;
            groupBox1.Visible = false;

            resSort.FlatStyle = FlatStyle.Popup;

        }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        private void blindDatasource()
        {
            // Ids "1" and "0" match the values SaveChanges maps to 原创 and 引用.
            var array = new[]
                        	{
                        		new { id = "1", name = "原创" },
                                new { id = "0", name = "引用" }
                        	};

            resSort.DataSource = array;
            resSort.DisplayMember = "name";
            resSort.ValueMember = "id";
        }

        /// <summary>
        /// 上传设置
        /// </summary>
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


        public virtual void SetUploadConfig(UploadType type)
        {
            uploadType = type;

            if (uploadType == UploadType.PRIVATE)
            {
                myYunpan.Checked = true;
            }
            else
            {
                myYunpan.Checked = true;
            }

            // A user with common_res_permit equal to 0 cannot change the radio button.
            if (GlobalVariant.Instance.User.common_res_permit == 0)
            {
                myYunpan.Enabled = false;
            }
        }

        public virtual UploadType GetUploadConfig()
        {
            // Checked means PUBLIC and unchecked means PRIVATE; the result is also stored in
            // UploadCfgType.
            if (myYunpan.Checked)
            {
                UploadCfgType = UploadType.PUBLIC;
            }
            else
            {
                UploadCfgType = UploadType.PRIVATE;
            }

            return UploadCfgType;
        }

        private void privateRad_CheckedChanged(object sender, EventArgs e)
        {
            uploadBtn.Enabled = GlobalVariant.Instance.AutoExamine;
        }

        private void publicRad_CheckedChanged(object sender, EventArgs e)
        {
            // The button's state follows only the global permission flag, not whether the radio
            // button ended up checked or unchecked.
            if (GlobalVariant.Instance.CommonResPermit)
            {
                uploadBtn.Enabled = true;
            }
            else
            {
                uploadBtn.Enabled = false;
            }
        }

    }

}
