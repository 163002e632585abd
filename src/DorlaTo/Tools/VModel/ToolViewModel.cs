/*
 * Holds the list of tools shown in the toolbox and keeps the user's own entries in step with the
 * SQLite user-config store. The list starts with four built-in entries marked IsSystem, followed
 * by the stored tools in SortNo order; built-ins cannot be dragged and are stripped out before
 * saving. Adding, inserting and removing write to the repository first and then change the
 * in-memory list, and SaveAll passes the remaining user tools to the repository's sort update.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.ICore.Dao;
using DorlaTo.DataAccess;
using DorlaTo.ICore;

namespace DorlaTo.Tools.VModel
{
    public class ToolViewModel : ViewModel
    {
        public IUserConfigDao Repository { get; private set; }

        public List<AppUserTool> Entitys { get; set; }

        public ToolViewModel()
        {
            Repository = DaoFactory.CreateUserConfigDao(RepositoryType.SQLITE_REPOSITORY);
            Entitys = new List<AppUserTool>();
            // Runs after Repository is set, because AddSystemTools also loads the stored tools
            // through it.
            AddSystemTools();
        }

        /// <summary>
        /// 自定义系统工具
        /// </summary>
        private void AddSystemTools()
        {
            string notePath = GetSystemToolPath(NOTEPAD);
            string calcPath = GetSystemToolPath(CALC);
            string mspaintPath = GetSystemToolPath(MSPAINT);

            // Resolved in the dic subfolder of the tool directory from GlobalVariant; the icon
            // lookup below needs this file to exist.
            string dictionaryPath = Path.Combine(GlobalVariant.Instance.GetToolDir,string.Format(@"dic\{0}",Dictionary));
            string liangjiaoqiPath = Path.Combine(GlobalVariant.Instance.GetToolDir,string.Format(@"mathtool\{0}",LiangJiaoQi));
            string sanjiaobanPath = Path.Combine(GlobalVariant.Instance.GetToolDir,string.Format(@"mathtool\{0}",SanJiaoBan));
            string zhichiPath = Path.Combine(GlobalVariant.Instance.GetToolDir,string.Format(@"mathtool\{0}",ZhiChi));

            // Built-ins are added first, so they sit at the top of the list; IsSystem marks them
            // so that dragging is refused and SaveAll leaves them out.
            Entitys.AddRange(
                new AppUserTool[] {
                    new AppUserTool {Icon = System.Drawing.Icon.ExtractAssociatedIcon(notePath).ToBitmap(),Comment ="记事本",Path= notePath, IsSystem = true},
                    new AppUserTool {Icon = System.Drawing.Icon.ExtractAssociatedIcon(calcPath).ToBitmap(),Comment ="计算器",Path= calcPath,IsSystem = true},
                    new AppUserTool {Icon = System.Drawing.Icon.ExtractAssociatedIcon(mspaintPath).ToBitmap(),Comment ="画图",Path= mspaintPath,IsSystem = true},
                    new AppUserTool { Icon = System.Drawing.Icon.ExtractAssociatedIcon(dictionaryPath).ToBitmap(),Comment ="词典",Path= dictionaryPath,IsSystem = true}
                });

            // Stored tools follow the built-ins, sorted ascending by SortNo.
            Entitys.AddRange(Repository.GetAllTools().OrderBy(tool => tool.SortNo));
        }

        /// <summary>
        /// 获取系统工具目录
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string GetSystemToolPath(string fileName)
        {
            // Environment.SystemDirectory is the Windows system folder, so for example "calc.exe"
            // resolves to the calc.exe inside that folder.
            return System.IO.Path.Combine(Environment.SystemDirectory, fileName);
        }

        private readonly string NOTEPAD = "notepad.exe";
        private readonly string CALC = "calc.exe";
        private readonly string MSPAINT = "mspaint.exe";

        #region 数学工具
        private readonly string Dictionary = "海词词典.exe";
        private readonly string LiangJiaoQi = "量角器.exe";
        private readonly string SanJiaoBan = "三角板.exe";
        private readonly string ZhiChi = "直尺.exe";
        #endregion

        /// <summary>
        /// 是否允许拖拽
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool ItemDraging(object item)
        {
            AppUserTool tool = (AppUserTool)item;

            // A null item passes the cast and is refused here, as is any built-in tool.
            if (tool == null || tool.IsSystem)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 添加新数据(拖拽操作)
        /// </summary>
        public object ItemAdding(string itemData, int record)
        {
            // The ID comes from the "DBTools" service's GetPid for the app_user_config type name;
            // the comment defaults to the file name without its extension, so a dropped
            // "tools\foo.exe" is shown as "foo".
            AppUserTool tool = new AppUserTool()
            {
                ID = MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPid(typeof(app_user_config).Name),
                Icon = System.Drawing.Icon.ExtractAssociatedIcon(itemData).ToBitmap(),
                Comment = System.IO.Path.GetFileNameWithoutExtension(itemData),
                Path = itemData
            };

            //插入数据库
            Repository.AddTool(tool);
            // Inserted at the drop position rather than appended, so record must lie between 0 and
            // the list count, or List.Insert throws.
            Entitys.Insert(record, tool);
            return tool;
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="path">软件路径</param>
        /// <param name="comment">备注名称</param>
        /// <param name="error">错误信息</param>
        public void AddTool(string path, string comment, ref string error)
        {
            // The checks run in order and stop at the first failure, leaving its message in error
            // and adding nothing; on success error is left as the caller passed it.
            if (path.Length == 0)
            {
                error = "请输入软件路径";
                return;
            }
            if (comment.Length == 0)
            {
                error = "请输入备注名称";
                return;
            }
            if (!File.Exists(path))
            {
                error = string.Format("指定软件路径不存在");
                return;
            }
            AppUserTool tool = new AppUserTool()
            {
                ID = MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPid(typeof(app_user_config).Name),
                Icon = System.Drawing.Icon.ExtractAssociatedIcon(path).ToBitmap(),
                Comment = comment,
                Path = path
            };

            //插入数据库
            Repository.AddTool(tool);
            // Appended at the end, after the built-ins and any stored or earlier added tools.
            Entitys.Add(tool);
        }

        /// <summary>
        /// 数据删除
        /// </summary>
        /// <param name="obj"></param>
        public void Remove(object obj)
        {
            AppUserTool tool = (AppUserTool)obj;

            // The tool is deleted from the store first and only then removed from the displayed
            // list.
            Repository.DeleteTool(tool);
            Entitys.Remove(tool);
        }

        /// <summary>
        /// 更新所有
        /// </summary>
        public void SaveAll()
        {
            // Built-ins are removed from the live list itself, not from a copy, so after SaveAll
            // the list holds only user tools until a new view model rebuilds it.
            Entitys.RemoveAll(tool => tool.IsSystem);
            Repository.UpdateToolSort(Entitys);
        }

        public void Process(object obj)
        {
            AppUserTool tool = (AppUserTool)obj;
            // Any exception from Process.Start, not just a missing file, leads to the same message
            // box naming the path.
            try
            {
                System.Diagnostics.Process.Start(tool.Path);
            }
            catch
            {
                MessageBoxDlg messageBox = new MessageBoxDlg();
                messageBox.InitialData(string.Format("执行程序不存在:{0}", tool.Path), "提示");
                messageBox.ShowDialog();
            }
        }
    }
}
