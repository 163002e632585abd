/*
 * The main window shows two lists. Local lessons come from a database query, are filtered to the
 * current user, and appear as cards whose icons delete, rename, export, play or upload through
 * UIHelpTool. Drive files are fetched page by page whenever the second tab is selected, and each
 * gets download and delete buttons. Transfer progress comes back through two UIHelpTool events and
 * is moved onto the UI thread before the cards are updated.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MicroClassApp.Define;
using MicroClassApp.Entity;
using MicroClassApp.UITool;

namespace MicroClassApp
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// 本地微课：列表、删除、重命名、导出、播放、导入、上传至网盘；我的网盘：列表、删除、下载
    /// </summary>
    public partial class MainWindow : Window
    {
        private UIHelpTool g_tool = new UIHelpTool();
        private MyUserCon g_selected = null;

        public MainWindow()
        {
            InitializeComponent();
            g_tool.UpLoadcp += UpLoadcp;
            g_tool.DownLoadcp += DownLoadcp;
            LoadVideos();
        }

        /// <summary>
        /// 本地微课：当前用户未删除的录播记录，最新的在前；选中一条显示它的操作图标
        /// </summary>
        private void LoadVideos()
        {
            VideoList.Children.Clear();
            // A null result from GetData counts as an empty list. The user filter runs in memory
            // after the query, so rows of every user are read first.
            List<VideoEntity> videos = (g_tool.GetData(OPType.Query, "select * from teach_Microclass_Data where IsDel = 0 order by Id desc") ?? new List<VideoEntity>())
                .Where(v => v.UserId == ALLDefine.USER_ID).ToList();
            if (videos.Count == 0)
            {
                VideoList.Children.Add(new PromptMessagePage(0));
            }
            foreach (VideoEntity ve in videos)
            {
                MyUserCon con = new MyUserCon { DataContext = ve, Width = 200, Height = 180, Margin = new Thickness(5) };
                con.TxtName.Text = ve.VideoName;
                con.Txtdate.Text = ve.MyCreateTime;
                con.TxtTime.Text = ve.VideoLen;
                // Only one card stays highlighted: clicking another card resets the style of the
                // previous one before remembering the new one.
                con.ClassName.MouseDown += (s, e) => { if (g_selected != null && g_selected != con) g_selected.RestStyle(); g_selected = con; };
                // After a delete the whole list is rebuilt from the database, so the removed card
                // disappears.
                con.Idel.MouseLeftButtonDown += (s, e) => { g_tool.Delete(ve); LoadVideos(); };
                // The new name is stored each time the name box loses focus, whether or not the
                // text changed.
                con.Txtcont.LostFocus += (s, e) => { ve.VideoName = con.Txtcont.Text; g_tool.Edit(ve); };
                con.IOutput.MouseLeftButtonDown += (s, e) => g_tool.OutPut(ve);
                con.IPlay.MouseLeftButtonDown += (s, e) => g_tool.Play(ve);
                con.IShare.MouseLeftButtonDown += (s, e) => g_tool.UploadFile(ve, con);
                VideoList.Children.Add(con);
            }
        }

        /// <summary>
        /// 我的网盘：当前用户网盘中的全部微课，逐页取回
        /// </summary>
        private void LoadSkyDrive()
        {
            SkyDriveList.Children.Clear();
            List<MyFileInfo> files = new List<MyFileInfo>();
            PageEntity pe = new PageEntity();
            // Page 1 is always fetched. After that, fetching continues while fewer files than the
            // TotalCount of the latest reply have been gathered, and an empty or null page stops
            // it at once. Example: with TotalCount 23 and 10 rows per page, pages 1, 2 and 3 are
            // fetched.
            for (int page = 1; page == 1 || files.Count < pe.TotalCount; page++)
            {
                List<MyFileInfo> part = g_tool.GetSkyDriveFile("", ALLDefine.PAGENUM.ToString(), page.ToString(), out pe);
                if (part == null || part.Count == 0) break;
                files.AddRange(part);
            }
            if (files.Count == 0)
            {
                SkyDriveList.Children.Add(new PromptMessagePage(1));
            }
            foreach (MyFileInfo info in files)
            {
                SkyDriveCon con = new SkyDriveCon { DataContext = info, Width = 200, Margin = new Thickness(5) };
                con.BtnDownload.Click += (s, e) => g_tool.DownLoadFile(info, con);
                // After a drive delete the drive list is fetched again from the server.
                con.BtnDelete.Click += (s, e) => { g_tool.SkyDriveDelete(info); LoadSkyDrive(); };
                SkyDriveList.Children.Add(con);
            }
        }

        private void MainTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The drive list is rebuilt from the server every time the second tab becomes
            // selected.
            if (MainTab.SelectedIndex == 1)
            {
                LoadSkyDrive();
            }
        }

        private void BtnImport_Click(object sender, RoutedEventArgs e)
        {
            if (g_tool.Import(new VideoEntity()))
            {
                LoadVideos();
            }
        }

        /// <summary>
        /// 上传进度，在后台线程报告
        /// </summary>
        private void UpLoadcp(string state, MyUserCon con, int percent)
        {
            // Dispatcher.Invoke runs the update on the UI thread and blocks the reporting thread
            // until it is done, since WPF controls may only be touched from their own thread.
            Dispatcher.Invoke(() =>
            {
                con.Txtstatus.Text = state == "comple" ? "上传完成" : "正在上传 " + percent + "%";
                con.Prouplaod.Value = percent;
            });
        }

        /// <summary>
        /// 下载进度，在后台线程报告；下载完成的微课已记入本地微课
        /// </summary>
        private void DownLoadcp(string state, SkyDriveCon con, int percent)
        {
            Dispatcher.Invoke(() =>
            {
                con.Txtstatus.Text = state == "comple" ? "下载完成" : "正在下载 " + percent + "%";
                con.Prodownload.Value = percent;
                if (state == "comple")
                {
                    // A finished download reloads the local lessons so the newly recorded lesson
                    // shows up.
                    LoadVideos();
                }
            });
        }
    }
}
