/*
 * Displays one teaching resource at a time inside resourcePlayerUc, picking a player by
 * EnumResType. The players are a picture box, long-lived audio and video players, a SWF,
 * question-card or web-browser control made for each resource, a reused Unity3d control, or an
 * external process. ShowResource first releases whatever _oldType says is on screen. It then
 * either slides the player in from the left on the 300 ms timer, or shows a preview image in
 * pictureBoxBg with a play button; that button's click starts the deferred playback from
 * _fileName, _resType and _oldType. DisposeResource clears this state, and the toolbar buttons
 * only raise events for the owner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using log4net;
using DorlaTo.Common;
using DorlaTo.Common.Global;
using static DorlaTo.Model.UIModel.BlackList;
using DorlaTo.Read.Controls;
using DorlaTo.Read.Delegate;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Common.ResManager;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Controls.CustomPanle;
using DorlaTo.Common.Res;
using System.Diagnostics;
using WeifenLuo.WinFormsUI.FlashCtrl;

namespace DorlaTo.Read.View
{
    /// <summary>
    /// 资源查看
    /// </summary>
    public partial class FrmResourceView1 : Form
    {
        #region 日志
        /// <summary>
        /// Every handler below writes the exception text to this logger and then rethrows it, so
        /// the caller still sees each failure.
        /// </summary>
        private ILog log = LogManager.GetLogger("FrmResourceView1");
        #endregion

        #region 变量定义

        /// <summary>
        /// Read once when the form is built; it selects the per-user folder user\{id}\resource\
        /// under the application base directory, from which every resource path below is built.
        /// </summary>
        private string _uid = DorlaTo.Common.Global.GlobalVariant.Instance.User.id;
        /// <summary>
        /// Id of the resource on screen; ShowResource returns at once when asked for this id again,
        /// and DisposeResource resets it to empty so the same resource can be shown again.
        /// </summary>
        public string _oldResourceId = string.Empty;

        /// <summary>
        /// 展示控件
        /// </summary>
        private PictureBox _picturePlayer = new PictureBox();

        /// <summary>
        /// 音频播放
        /// </summary>
        private AudioPlayerUc _audioPlayer = new AudioPlayerUc();

        /// <summary>
        /// 视频播放
        /// </summary>
        private VideoPlayerUc _videoPlayer = new VideoPlayerUc();

        /// <summary>
        /// swf文件播放
        /// </summary>
        private UcSWFPlayer _swfPlayer = null;
        /// <summary>
        /// unity3d文件播放
        /// </summary>
        private SimulatePlater _unity3DPlayer = null;
        /// <summary>
        /// 题卡
        /// </summary>
        private UCPreQuesCard _tpPplay = null;

        /// <summary>
        /// 上一个资源类型
        /// </summary>
        private EnumResType _oldType = EnumResType.Default;
        /// <summary>
        /// resType text of the resource last passed to ShowResource; pictureButtonBg_Click looks it
        /// up in the blacklist to decide whether to launch _fileName externally.
        /// </summary>
        public string _resType = string.Empty;
        /// <summary>
        /// Full path whose playback waits for the play button; set for blacklisted "local" types,
        /// OtherFile, and non-local audio or video, and left as it was for every other type.
        /// </summary>
        public string _fileName = string.Empty;
        /// <summary>
        /// Application base directory, the root of both the per-user resource folder and the
        /// cartoon page under tool/cartoon.
        /// </summary>
        public string _currentDirectory = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Set only by the per-type switch in ShowResource, so cartoon and blacklisted resources
        /// leave the previous value; timer_Tick reads it to turn on double buffering for pictures.
        /// </summary>
        public EnumResType _currentType = EnumResType.Default;
        /// <summary>
        /// Raised by preBtn with this form as sender; the form itself does not move to another
        /// resource.
        /// </summary>
        public event PreResourceEventHandler EventPreResource;
        /// <summary>
        /// Raised by nextBtn in the same way as EventPreResource.
        /// </summary>
        public event NextResourceEventHandler EventNextResource;
        public event GoBackBookEventHandler EventGoBackBook;
        /// <summary>
        /// Raised by both side close buttons, which start hidden and appear only after
        /// SetToolBarVisible(false).
        /// </summary>
        public event CloseEventHandler EventClose;
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        public FrmResourceView1(int width, int height)
        {
            // Controls must exist before Inital assigns their images and before SetPlayer adds the
            // players to resourcePlayerUc.
            InitializeComponent();
            Inital();
            // The size is applied after the designer layout of 875x489, so the fully anchored
            // resourcePlayerUc and pictureBoxBg stretch with it, while the bottom-anchored toolbar
            // and buttons follow the lower edge.
            this.Height = height;
            this.Width = width;
            SetPlayer();
        }
        /// <summary>
        /// 初始化播放控件
        /// </summary>
        private void SetPlayer()
        {
            try
            {
                // The three long-lived players are docked to fill resourcePlayerUc and stay in it
                // for the form's life; which one shows is controlled only through Visible.
                _picturePlayer.Dock = DockStyle.Fill;
                this.resourcePlayerUc.Controls.Add(_picturePlayer);
                _audioPlayer.Dock = DockStyle.Fill;
                this.resourcePlayerUc.Controls.Add(_audioPlayer);
                _videoPlayer.Dock = DockStyle.Fill;
                this.resourcePlayerUc.Controls.Add(_videoPlayer);
                // All three start hidden; ShowResource makes the needed one visible.
                this.SetVisibleFalse();
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                // Rethrowing after logging means a failure here stops the constructor.
                throw;
            }
        }

        /// <summary>
        /// Hides only the three long-lived players; SWF, Unity3d, question-card and web-browser
        /// controls are removed or shown separately.
        /// </summary>
        private void SetVisibleFalse()
        {
            this._picturePlayer.Visible = false;
            this._audioPlayer.Visible = false;
            this._videoPlayer.Visible = false;
        }
        /// <summary>
        ///初始化资源和控件
        /// </summary>
        private void Inital()
        {
            try
            {
                // The designer leaves every button image null, so all backgrounds and state images
                // come from ImageResource here; hideBtn and pictureButtonBg use one image for
                // every state, so they do not change on hover.
                panlToolBar.BackgroundImage = ImageResource.teachmap_toolbar_toobarBottom;
                this.BackgroundImage = ImageResource.teachmap_background;
                resourcePlayerUc.BackgroundImage = ImageResource.teachmap_background;
                pictureButtonBg.HoverImage = ImageResource.teachmap_paly_bg;
                pictureButtonBg.NormalImage = ImageResource.teachmap_paly_bg;
                pictureButtonBg.SelectedImage = ImageResource.teachmap_paly_bg;
                hideBtn.HoverImage = ImageResource.teachmap_toolbar_toolbarHide_1;
                hideBtn.NormalImage = ImageResource.teachmap_toolbar_toolbarHide_1;
                hideBtn.SelectedImage = ImageResource.teachmap_toolbar_toolbarHide_1;
                panlShowBtn.HoverImage = ImageResource.teachmap_toolbar_toobarShow_0;
                panlShowBtn.NormalImage = ImageResource.teachmap_toolbar_toobarShow_1;
                panlShowBtn.SelectedImage = ImageResource.teachmap_toolbar_toobarShow_1;
                preBtn.DownImage = ImageResource.teachmap_toolbar_preResource_2;
                preBtn.HoverImage = ImageResource.teachmap_toolbar_preResource_0;
                preBtn.NormalImage = ImageResource.teachmap_toolbar_preResource_1;
                preBtn.SelectedImage = ImageResource.teachmap_toolbar_preResource_1;
                nextBtn.DownImage = ImageResource.teachmap_toolbar_nextResource_2;
                nextBtn.HoverImage = ImageResource.teachmap_toolbar_nextResource_0;
                nextBtn.NormalImage = ImageResource.teachmap_toolbar_nextResource_1;
                nextBtn.SelectedImage = ImageResource.teachmap_toolbar_nextResource_1;
                showBookBtn.DownImage = ImageResource.teachmap_toolbar_goback_2;
                showBookBtn.HoverImage = ImageResource.teachmap_toolbar_goback_0;
                showBookBtn.NormalImage = ImageResource.teachmap_toolbar_goback_1;
                showBookBtn.SelectedImage = ImageResource.teachmap_toolbar_goback_1;

                // The side close buttons follow one pattern: a distinct pressed image and a single
                // image for normal, hover and selected.
                leftCloseBtn.DownImage = ImageResource.teachmap_toolbar_left_2;
                leftCloseBtn.HoverImage = ImageResource.teachmap_toolbar_left_1;
                leftCloseBtn.NormalImage = ImageResource.teachmap_toolbar_left_1;
                leftCloseBtn.SelectedImage = ImageResource.teachmap_toolbar_left_1;
                rightCloseBtn.DownImage = ImageResource.teachmap_toolbar_right_2;
                rightCloseBtn.HoverImage = ImageResource.teachmap_toolbar_right_1;
                rightCloseBtn.NormalImage = ImageResource.teachmap_toolbar_right_1;
                rightCloseBtn.SelectedImage = ImageResource.teachmap_toolbar_right_1;
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }
        #endregion

        #region 显示资源
        /// <summary>
        /// 显示资源
        /// </summary>
        /// <param name="type"></param>
        /// <param name="vmmodel"></param>
        public void ShowResource(EnumResType type, ResourceVo vmmodel,bool isLocal = false)
        {
            try
            {
                // Showing the id already on screen leaves everything, including a running
                // playback, as it is.
                if (_oldResourceId.Equals(vmmodel.id))
                {
                    return;
                }
                _oldResourceId = vmmodel.id;
                // Stops any slide-in still running from the previous resource before the player is
                // moved again.
                timer.Enabled = false;
                this._resType = vmmodel.resType;
                // Preview image and play button start hidden; ExeMove brings them back only for
                // resources that need a click to start.
                pictureBoxBg.Visible = false;
                pictureButtonBg.Visible = false;
                bool isShowResource = false;
                // Non-local blacklisted types, audio, video and OtherFile get a preview:
                // pictureBoxBg shows a type-specific background and the player stays hidden until
                // pictureButtonBg is clicked. Every other type, and every local call, shows the
                // player directly with isShowResource true.
                if (!isLocal && ((BlacklistType.ContainsKey(vmmodel.resType))||(type==EnumResType.Audio||type==EnumResType.Video)||type==EnumResType.OtherFile))
                {
                    if(type == EnumResType.Video)
                    {
                        pictureBoxBg.Image = ImageResource.teachmap_video_bg;
                    }
                    else if (type == EnumResType.Audio)
                    {
                        pictureBoxBg.Image = ImageResource.teachmap_player_audio_background_words;
                    }
                    else
                    {
                        pictureBoxBg.Image = ImageResource.teachmap_office_bg;
                    }                    
                    resourcePlayerUc.Visible = false;
                }
                else
                {
                    isShowResource = true;
                    resourcePlayerUc.Visible = true;
                    if (isLocal)
                    {
                        // Local calls put the player at its final position (160, 10) at once;
                        // remote ones start one full width beyond the left edge, e.g. X = -555 for
                        // a 555-wide player, and timer_Tick slides it in.
                        resourcePlayerUc.Location = new Point(160, 10);
                    }
                    else
                    { 
                        resourcePlayerUc.Location = new Point(0 - resourcePlayerUc.Size.Width, 10);
                    }
                }

                string currentDirectory = string.Format(@"{0}\user\{1}\resource\", _currentDirectory, _uid);
                // Backslashes become the platform separator; this path is used for pictures, SWF,
                // audio and video.
                string strPath = (currentDirectory + vmmodel.path).Replace('\\', Path.DirectorySeparatorChar);

                #region 释放上一次资源
                // Releases what the previous resource left in resourcePlayerUc, keyed by _oldType.
                // Audio and video players are stopped but kept, SWF and question-card controls are
                // disposed and removed, and the Unity3d control is removed but kept for reuse; the
                // remaining types need nothing.
                switch (_oldType)
                {
                    case EnumResType.Audio:
                        _audioPlayer.ucVlcPlayer.Stop();
                        _audioPlayer.ucVlcPlayer.PlayStatus = WeifenLuo.WinFormsUI.AudioVideoCtl.PlayStatus.Stoped;
                        break;
                    case EnumResType.Video:
                        _videoPlayer.ucVlcPlayer.Stop();
                        _videoPlayer.ucVlcPlayer.PlayStatus = WeifenLuo.WinFormsUI.AudioVideoCtl.PlayStatus.Stoped;
                        break;
                    case EnumResType.ShockPlayer:
                        _swfPlayer.Dispose();
                        this.resourcePlayerUc.Controls.Remove(_swfPlayer);
                        break;
                    case EnumResType.Unity3d:
                        this.resourcePlayerUc.Controls.Remove(_unity3DPlayer);
                        break;
                    case EnumResType.FlashBoard:
                        if (_swfPlayer != null)
                        {
                            _swfPlayer.Dispose();
                            this.resourcePlayerUc.Controls.Remove(_swfPlayer);
                        }
                        // The FlashBoard branch also disposes and removes any WebBrowserUc in the
                        // player, matched by its type name.
                        foreach (var item in resourcePlayerUc.Controls)
                        {
                            if (item.GetType().Name.Equals("WebBrowserUc"))
                            {
                                (item as WebBrowserUc).Dispose();
                                this.resourcePlayerUc.Controls.Remove(item as WebBrowserUc);
                            }
                        }
                        break;
                    case EnumResType.Qcard:
                        this._tpPplay.Dispose();
                        this.resourcePlayerUc.Controls.Remove(_tpPplay);
                        break;
                    case EnumResType.OtherFile:
                        break;
                    case EnumResType.Animation:
                        break;
                    default:
                        break;
                }
                #endregion

                // Recorded before the new resource is shown, so the next call's release and
                // pictureButtonBg_Click both see this type.
                _oldType = type;
                //卡通乐园  
                if (vmmodel.formatName.Equals("cartoon"))
                {
                    // Cartoon resources are checked before the blacklist and the type switch: a
                    // new WebBrowserUc opens the local page tool/cartoon/playGame2.htm with the
                    // resource attributes as its query string.
                    SetVisibleFalse();
                    string url = "file:///" + this._currentDirectory + @"tool/cartoon/playGame2.htm";
                    // Attributes separate parameters with '#', which become '&' for the query; the
                    // {userResourceDir} and {platformId} placeholders are then filled in.
                    string str = vmmodel.attributes.Replace("#", "&");
                    str = str.Replace("{userResourceDir}", GlobalVariant.Instance.UserResourceDir);
                    str = str.Replace("{platformId}", vmmodel.commidityPlatformId);
                    // Each backslash first becomes "//" and each "//" then becomes "/", so "a\b"
                    // ends as "a/b" and "x//y" as "x/y".
                    str = str.Replace("\\", "//").Replace("//", "/");
                    string strUrl = string.Format(@"{0}?{1}", url, str);
                    WebBrowserUc webBrowserUc = new WebBrowserUc();
                    webBrowserUc.Dock = DockStyle.Fill;
                    webBrowserUc.OpenFile(strUrl);
                    this.resourcePlayerUc.Controls.Add(webBrowserUc);
                    // The animation runs here even for local calls, unlike the end of
                    // ShowResource, where local calls skip ExeMove.
                    ExeMove(isShowResource,type);
                    return;
                }

                #region 黑名单 
                // A blacklisted type whose value is "local" resolves its file under the resource
                // root and waits for the play button. One with any other value skips the type
                // switch, since the else belongs to this if, and goes straight to the final
                // ExeMove.
                if (BlacklistType.ContainsKey(vmmodel.resType))
                {
                    if (BlacklistType[vmmodel.resType].Equals("local"))
                    {
                        SetVisibleFalse();
                        // ResolveResourcePath throws if vmmodel.path leads outside the resource
                        // root, which ends ShowResource through the catch below.
                        _fileName = ResolveResourcePath(currentDirectory, vmmodel.path);
                        ExeMove(isShowResource, type);
                        return;
                    }
                }
                #endregion

                #region 普通资源
                else
                {
                    // Only this branch updates _currentType, which timer_Tick reads.
                    _currentType = type;
                    switch (type)
                    {
                        case EnumResType.OtherFile:
                            SetVisibleFalse();
                            // Deferred like blacklisted files: pictureButtonBg_Click launches it
                            // with Process.Start, because OtherFile is neither audio nor video.
                            _fileName = ResolveResourcePath(currentDirectory, vmmodel.path);
                            pictureBoxBg.SizeMode = PictureBoxSizeMode.StretchImage;
                            break;
                        case EnumResType.Picture:
                            SetVisibleFalse();
                            
                            // Local pictures go to _picturePlayer; remote ones are shown by
                            // pictureBoxBg through the window animation in ExeMove, which treats
                            // Picture separately.
                            if (isLocal)
                            {
                                _picturePlayer.Image = Image.FromFile(strPath);
                                // An image that fits is shown at its own size and centred: in a
                                // 555x404 player a 300x200 image goes to ((555-300)/2,
                                // (404-200)/2) = (127, 102). An image larger in either dimension
                                // is zoomed to fill.
                                if (_picturePlayer.Image.Width <= this.resourcePlayerUc.Width && _picturePlayer.Image.Height <= this.resourcePlayerUc.Height)
                                {
                                    _picturePlayer.Dock = DockStyle.None;
                                    _picturePlayer.Width = _picturePlayer.Image.Width;
                                    _picturePlayer.Height = _picturePlayer.Image.Height;
                                    _picturePlayer.Location = new Point((this.resourcePlayerUc.Width - _picturePlayer.Image.Width) / 2,
                                            (this.resourcePlayerUc.Height - _picturePlayer.Image.Height) / 2);
                                }
                                else
                                { 
                                    _picturePlayer.SizeMode = PictureBoxSizeMode.Zoom;
                                    _picturePlayer.Dock = DockStyle.Fill;
                                }
                                _picturePlayer.Visible = true;
                            }
                            else
                            {
                                pictureBoxBg.Image = Image.FromFile(strPath);
                                pictureBoxBg.SizeMode = PictureBoxSizeMode.Zoom;
                            }
                            break;
                        case EnumResType.FlashBoard:
                        case EnumResType.ShockPlayer:
                            SetVisibleFalse();
                            // A fresh SWF control is made for every Flash resource; the release
                            // switch disposes the previous one.
                            _swfPlayer = new UcSWFPlayer();
                            this.resourcePlayerUc.Controls.Add(_swfPlayer);
                            _swfPlayer.Dock = DockStyle.Fill;
                            _swfPlayer.LoadFile(strPath);
                            _swfPlayer.Play();
                            _swfPlayer.Visible = true;
                            // The control just added is last in the collection; bringing it to
                            // front puts it above the docked picture, audio and video players.
                            resourcePlayerUc.Controls[resourcePlayerUc.Controls.Count - 1].BringToFront();
                            break;
                        case EnumResType.Unity3d:
                            SetVisibleFalse();
                            // One Unity3d control is made on first use and reused; the release
                            // switch only removes it, so it is added back here each time.
                            if (_unity3DPlayer == null)
                            {
                                _unity3DPlayer = new SimulatePlater();
                            }
                            _unity3DPlayer.Dock = DockStyle.Fill;
                            this.resourcePlayerUc.Controls.Add(_unity3DPlayer);
                            resourcePlayerUc.Controls[resourcePlayerUc.Controls.Count - 1].BringToFront();
                            // This path joins UserResourceDir and vmmodel.path with Path.Combine
                            // instead of strPath, and the attributes pass through unchanged.
                            _unity3DPlayer.InitialData(Path.Combine(GlobalVariant.Instance.UserResourceDir, vmmodel.path), vmmodel.attributes);
                            _unity3DPlayer.Visible = true;
                            break;
                        case EnumResType.Audio:
                            SetVisibleFalse();
                            _audioPlayer.Visible = true;
                            // Local audio starts at once; otherwise only the path is kept, and
                            // pictureButtonBg_Click calls InitialData later.
                            if(isLocal)
                            {
                                _audioPlayer.InitialData(strPath, "");
                            }
                            else
                            { 
                                this._fileName = strPath;
                            }
                            pictureBoxBg.SizeMode = PictureBoxSizeMode.StretchImage;
                            break;
                        case EnumResType.Video:
                            SetVisibleFalse();
                            _videoPlayer.Visible = true;
                            if (isLocal)
                            {
                                _videoPlayer.InitialData(strPath, "");
                            }
                            else
                            {
                                this._fileName = strPath;
                            }
                            pictureBoxBg.SizeMode = PictureBoxSizeMode.StretchImage;
                            break;
                        case EnumResType.Qcard:
                            SetVisibleFalse();
                            _tpPplay = new UCPreQuesCard();
                            _tpPplay.Dock = DockStyle.Fill;
                            // The card control receives the whole card file as one string from
                            // ReadQuestionCard.
                            _tpPplay.InitialData(ReadQuestionCard(vmmodel));
                            this.resourcePlayerUc.Controls.Add(_tpPplay);
                            _tpPplay.Visible = true;
                            resourcePlayerUc.Controls[resourcePlayerUc.Controls.Count - 1].BringToFront();
                            break;
                        case EnumResType.Web:
                            // Web loads nothing and leaves all three players hidden, so the
                            // slide-in shows an empty resourcePlayerUc.
                            break;
                        default:
                            SetVisibleFalse();
                            // Any other type is launched externally from its resolved path, and a
                            // placeholder image is shown in its place.
                            Process.Start(ResolveResourcePath(currentDirectory, vmmodel.path));
                            _picturePlayer.Image = ImageResource.teachmap_default;
                            _picturePlayer.SizeMode = PictureBoxSizeMode.Zoom;
                            _picturePlayer.Visible = true;
                            resourcePlayerUc.Visible = true;
                            break;
                    }
                }
                #endregion

                // Local calls already placed the player at its final position, so no animation is
                // needed.
                if (!isLocal)
                {
                    ExeMove(isShowResource, type);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                // Each step logs and rethrows, so a missing file or a path outside the resource
                // root reaches the caller after part of the state, such as _oldResourceId and
                // _oldType, has already changed.
                throw;
            }
        }
        /// <summary>
        /// 本地启动文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="type"></param>
        public void LocalProcessStart(string fileName, EnumResType type)
        {
            try
            {
                // Same per-user resource root as ShowResource; fileName is relative to it and must
                // not lead outside it.
                string currentDirectory = string.Format(@"{0}\user\{1}\resource\", _currentDirectory, _uid);
                // Unlike ShowResource, this does not release the previous resource or change
                // _oldType and _oldResourceId.
                SetVisibleFalse();
                Process.Start(ResolveResourcePath(currentDirectory, fileName));
                _picturePlayer.Image = ImageResource.teachmap_default;
                _picturePlayer.SizeMode = PictureBoxSizeMode.Zoom;
                _picturePlayer.Visible = true;
                resourcePlayerUc.Visible = true;
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }
        /// <summary>
        /// 解析资源目录下的文件路径
        /// </summary>
        private static string ResolveResourcePath(string baseDirectory, string relativePath)
        {
            // Both paths are normalised with GetFullPath, which resolves ".." segments, before
            // they are compared.
            string basePath = Path.GetFullPath(baseDirectory);
            // The trailing separator makes the prefix test match whole folder names:
            // "...\resource\" does not prefix "...\resource2\x".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(baseDirectory + relativePath);
            // Case is ignored in the comparison.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("Resource path is outside the resource directory: " + relativePath);
            }
            return fullPath;
        }
        /// <summary>
        /// 资源展示动画
        /// </summary>
        public void ExeMove(bool isShowResource, EnumResType type)
        {
            try
            {
                // Directly shown resources other than pictures slide in: the preview stays hidden
                // and the timer moves resourcePlayerUc each tick.
                if (isShowResource && type != EnumResType.Picture)
                {
                    resourcePlayerUc.SuspendLayout();
                    pictureBoxBg.Visible = false;
                    timer.Enabled = true;
                    resourcePlayerUc.ResumeLayout(false);
                }
                else
                {
                    pictureBoxBg.SuspendLayout();
                    // Otherwise pictureBoxBg, hidden earlier by ShowResource, is shown through
                    // Win32.AnimateWindow over 2000 ms; the play button is put on top except for
                    // pictures, which need no click.
                    Win32.AnimateWindow(pictureBoxBg.Handle, 2000, 16);
                    if (type != EnumResType.Picture)
                    {
                        pictureButtonBg.Visible = true;
                        pictureButtonBg.BringToFront();
                    }
                    pictureBoxBg.ResumeLayout(false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }
        /// <summary>
        /// 释放当前资源
        /// </summary>
        public void DisposeResource()
        {
            try
            {
                // Clearing the id lets ShowResource show the same resource again.
                _oldResourceId = string.Empty;
                // Same release as in ShowResource, plus hiding the preview image for picture,
                // audio and video.
                switch (_oldType)
                {
                    case EnumResType.Picture:
                        pictureBoxBg.Visible = false;
                        break;
                    case EnumResType.Audio:
                        pictureBoxBg.Visible = false;
                        _audioPlayer.ucVlcPlayer.Stop();
                        _audioPlayer.ucVlcPlayer.PlayStatus = WeifenLuo.WinFormsUI.AudioVideoCtl.PlayStatus.Stoped;
                        break;
                    case EnumResType.Video:
                        pictureBoxBg.Visible = false;
                        _videoPlayer.ucVlcPlayer.Stop();
                        _videoPlayer.ucVlcPlayer.PlayStatus = WeifenLuo.WinFormsUI.AudioVideoCtl.PlayStatus.Stoped;
                        break;
                    case EnumResType.ShockPlayer:
                        _swfPlayer.Dispose();
                        this.resourcePlayerUc.Controls.Remove(_swfPlayer);
                        break;
                    case EnumResType.Unity3d:
                        this.resourcePlayerUc.Controls.Remove(_unity3DPlayer);
                        break;
                    case EnumResType.FlashBoard:
                        if (_swfPlayer != null)
                        {
                            _swfPlayer.Dispose();
                            this.resourcePlayerUc.Controls.Remove(_swfPlayer);
                        }
                        foreach (var item in resourcePlayerUc.Controls)
                        {
                            if (item.GetType().Name.Equals("WebBrowserUc"))
                            {
                                (item as WebBrowserUc).Dispose();
                                this.resourcePlayerUc.Controls.Remove(item as WebBrowserUc);
                            }
                        }
                        break;
                    case EnumResType.Qcard:
                        this._tpPplay.Dispose();
                        this.resourcePlayerUc.Controls.Remove(_tpPplay);
                        break;
                    case EnumResType.OtherFile:
                        break;
                    case EnumResType.Animation:
                        break;
                    default:
                        break;
                }
                // Default makes the next ShowResource's release switch do nothing, since the
                // resource has already been released here.
                _oldType = EnumResType.Default;
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }
        #endregion

        #region 读取题卡
        /// <summary>
        /// 读取题卡
        /// </summary>
        /// <param name="vmmodel"></param>
        /// <returns></returns>
        private string ReadQuestionCard(ResourceVo vmmodel)
        {
            try
            {
                // The card file is {UserCurrentResDir}{id}.{resType}, e.g. id "42" with resType
                // "xyz" gives {dir}42.xyz; no separator is inserted, so UserCurrentResDir must end
                // with one.
                string qFileName = string.Format(@"{0}{1}.{2}"
                    , GlobalVariant.Instance.UserCurrentResDir, vmmodel.id, vmmodel.resType);
                StringBuilder strValueBuilder = new StringBuilder();
                using (StreamReader sr = new StreamReader(qFileName, Encoding.UTF8))
                {
                    string strValue;
                    // Lines are read as UTF-8 and joined with nothing between them, so line breaks
                    // are dropped: "a" and "b" become "ab".
                    while ((strValue = sr.ReadLine()) != null)
                    {
                        strValueBuilder.Append(strValue);
                    }
                }
                return strValueBuilder.ToString();
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 上一个
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void preBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // With no subscriber the click does nothing.
                if (EventPreResource != null)
                {
                    EventPreResource(this,e);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }
        /// <summary>
        /// 下一个
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nextBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (EventNextResource != null)
                {
                    EventNextResource(this, e);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }

        private void showBookBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Raised by showBookBtn; the form itself changes nothing.
                if (EventGoBackBook != null)
                {
                    EventGoBackBook(this, e);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }

        private void leftCloseBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Both side close buttons raise the same EventClose.
                if (EventClose != null)
                {
                    EventClose(this, e);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }

        private void rightCloseBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (EventClose!= null)
                {
                    EventClose(this, e);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }
         
        /// <summary>
        /// 检查是否本地播放
        /// </summary>
        /// <param name="vmmodel"></param>
        /// <returns></returns>
        private bool CheckIsPlayLocal(ResourceVo vmmodel)
        {
            try
            {
                // True only when the type is blacklisted with the value "local"; any other value,
                // or a missing key, gives false.
                if (BlacklistType.ContainsKey(vmmodel.resType))
                {
                    if (BlacklistType[vmmodel.resType].Equals("local"))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }

        private void hideBtn_Click(object sender, EventArgs e)
        {
            // hideBtn sits inside panlToolBar, so the whole bar disappears and panlShowBtn is
            // shown in its place to bring it back.
            hideBtn.Visible = false;
            panlToolBar.Visible = false;
            panlShowBtn.Visible = true;
        }

        private void panlShowBtn_Click(object sender, EventArgs e)
        {
            // Restores the bar and hides panlShowBtn again.
            hideBtn.Visible = true;
            panlToolBar.Visible = true;
            panlShowBtn.Visible = false;
        }

        public void SetToolBarVisible(bool visible)
        {
            try
            {
                // After each call exactly one of the toolbar and the pair of side close buttons is
                // visible; panlShowBtn is not touched.
                if (visible)
                {
                    panlToolBar.Visible = true;
                    leftCloseBtn.Visible = false;
                    rightCloseBtn.Visible = false;
                }
                else
                {
                    panlToolBar.Visible = false;
                    leftCloseBtn.Visible = true;
                    rightCloseBtn.Visible = true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }
        #endregion

        /// <summary>
        /// 关闭音量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Wired to the MouseDown of both the form and the toolbar: a click there closes
                // whichever volume panel of the audio or video player is open.
                if (_videoPlayer._IsShowVolume)
                {
                    _videoPlayer.volumePnl.Visible = false;
                    _videoPlayer._IsShowVolume = false;
                }

                if (_audioPlayer._IsShowVolume)
                {
                    _audioPlayer.volumePnl.Visible = false;
                    _audioPlayer._IsShowVolume = false;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick moves the player right by a sixth of its width until X reaches 160;
                // after that ticks do nothing until ShowResource stops the timer.
                if (resourcePlayerUc.Location.X < 160)
                {
                    // Integer division happens before widening to double: a width of 555 gives 92,
                    // so from -555 the X values are -463, -371, -279, -187, -95, -3, 89, and then
                    // 160, clamped from 181, after eight ticks of 300 ms.
                    double value = resourcePlayerUc.Size.Width / 6;
                    if (_currentType.Equals(EnumResType.Picture))
                    {
                        // For pictures the form turns on its double buffering styles on each tick.
                        this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                            System.Windows.Forms.ControlStyles.DoubleBuffer |
                            System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
                        this.UpdateStyles();
                    }
                    resourcePlayerUc.SuspendLayout();
                    // The clamp makes the last step land exactly on 160.
                    double doublevalue = resourcePlayerUc.Location.X + value > 160 ? 160 : resourcePlayerUc.Location.X + value;
                    resourcePlayerUc.Location = new Point((int)doublevalue, resourcePlayerUc.Location.Y);
                    resourcePlayerUc.ResumeLayout(false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }

        private void pictureButtonBg_Click(object sender, EventArgs e)
        {
            try
            {
                // The deferred playback starts here, and the player jumps straight to (160, 10)
                // without the slide-in.
                pictureBoxBg.Visible = false;
                pictureButtonBg.Visible = false;
                resourcePlayerUc.Visible = true;
                resourcePlayerUc.Location = new Point(160, 10);
                // Blacklisted types launch _fileName externally and show a placeholder image.
                if (BlacklistType.ContainsKey(this._resType))
                {
                    Process.Start(_fileName);
                    _picturePlayer.Image = ImageResource.teachmap_default;
                    _picturePlayer.SizeMode = PictureBoxSizeMode.Zoom;
                    _picturePlayer.Visible = true;
                }
                else
                {
                    // ShowResource set _oldType to the current type, so here it names the resource
                    // on screen. Audio and video start in their players from the stored path;
                    // other types, such as OtherFile, are launched externally.
                    if (EnumResType.Audio == _oldType)
                    {
                        _audioPlayer.InitialData(_fileName, "");
                    }
                    else if (EnumResType.Video == _oldType)
                    {
                        _videoPlayer.InitialData(_fileName, "");
                    }
                    else
                    {
                        Process.Start(_fileName);
                        _picturePlayer.Image = ImageResource.teachmap_default;
                        _picturePlayer.SizeMode = PictureBoxSizeMode.Zoom;
                        _picturePlayer.Visible = true;
                        resourcePlayerUc.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                throw;
            }
        }
    }
}
