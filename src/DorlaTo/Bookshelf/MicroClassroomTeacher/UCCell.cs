/*
 * Shows one chapter's video as a clickable tile with a thumbnail, a shortened title and a
 * duration, and plays that video when clicked. The constructor takes the title from the chapter
 * label, fits it to the name label and loads the thumbnail, either from a local thumbs folder or
 * by downloading it on a background worker. Hovering swaps in a pre-rendered copy of the thumbnail
 * with a grey overlay, and leaving restores it. A click picks a player from the chapter's CID, the
 * URL's extension and the VideoPlayConfig flags. It then hides the play marks of sibling tiles,
 * shows this tile's mark and stores the playback position in the chapter label and a book_mark
 * row. The Disposed handler clears images, references and handlers.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.AudioVideoCtl;
using DorlaTo.Common.Extension;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.Common.Util;
using DorlaTo.CustomControl.AudioVideoCtl;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Read.Dao;
using WeifenLuo.WinFormsUI.AudioVideoCtl;

namespace DorlaTo.Bookshelf.MicroClassroomTeacher
{
	public class UCCell : UserControl
	{
		private ILog _logger = LogManager.GetLogger("moduleAppStart");

		/// <summary>
		/// Chapter that drives display and playback; AddPlayMark rewrites its label as
		/// "title&amp;position&amp;name".
		/// </summary>
		private Common.Catelog.Charpter _cp;

		private Model.CommidityModel.CurrentCommidity _bookId;

		private DalBookMark dalmark;

		private string imagepath;

		private VideoPlayConfig _videplayconfig;

		/// <summary>
		/// Position recorded by the last AddPlayMark, passed as the start position to
		/// FrmVidoMediaPlayer and to FrmVlcVideoPlayer.InitialNetData on the next click; 0 means
		/// play from the beginning.
		/// </summary>
		public int currenttimePlay = 0;

		/// <summary>
		/// Normal thumbnail; stays null until a local file loads or the background download
		/// finishes.
		/// </summary>
		private Bitmap _upvideo;

		/// <summary>
		/// Snapshot of pboxVideo rendered after _upvideo is set, shown while the pointer is over
		/// the tile.
		/// </summary>
		private Bitmap _overvideo;

		private ToolTip _TitleTip;

		/// <summary>
		/// Lower-case extensions with a leading dot that go to FrmVidoMediaPlayer; they are
		/// compared against the lower-cased extension of the URL.
		/// </summary>
		private string[] SheShouOpensVideo = new string[]
		{
			".avi",
			".mkv",
			".wmv",
			".f4v",
			".mpg",
			".mpeg",
			".asf",
			".webm",
			".mov",
			".rm"
		};

		/// <summary>
		/// Label text before its first '&amp;'. Because AddPlayMark later writes
		/// "title&amp;position&amp;name" into the label, splitting on '&amp;' gives back the same
		/// title.
		/// </summary>
		private string allname;

		private Label lblname;

		private Label lblTime;

		private Panel pictureBox1;

		private Panel panel2;

		public PictureBox pboxVideo;

		public PictureBox pboxMark;

		public Panel pnlCurrentTime;

		public Label lblCurrentTime;

		private Panel panel1;

		private IContainer components = null;

		/// <summary>
		/// Order matters: fonts are set before SetTitleText because the measurement uses
		/// lblname.Font, and the designer sizes must exist before InitialImage renders _overvideo.
		/// </summary>
		public UCCell(Common.Catelog.Charpter cp, Model.CommidityModel.CurrentCommidity bookid, VideoPlayConfig videplayconfig, ToolTip titleTip)
		{
			this.InitializeComponent();
			this.SetFontForControl();
			this._TitleTip = titleTip;
			this._cp = cp;
			this._videplayconfig = videplayconfig;
			this._bookId = bookid;
			this.lblTime.Text = TimeStringHelper.GetTimeString((double)cp.time);
			string title = null;
			// Example: label "Fractions&95&ch3" gives "Fractions"; a label with no '&' is used
			// whole.
			if (this._cp.label.Contains("&"))
			{
				title = this._cp.label.Split(new char[]
				{
					'&'
				})[0];
			}
			else
			{
				title = this._cp.label;
			}
			this.allname = title;
			this.SetTitleText();
			this.InitialImage();
			this.dalmark = new DalBookMark();
			base.Disposed += new EventHandler(this.UCCell_Disposed);
		}

		private void SetFontForControl()
		{
			this.lblCurrentTime.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
			this.lblTime.Font = FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);
			this.lblname.Font = FontHelper.Instance.SongTiFont(16f, FontStyle.Regular);
			this.lblCurrentTime.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
			this.lblCurrentTime.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
		}

		/// <summary>
		/// Shortens the title by proportion. Example: 20 characters measuring 200 px with lblname
		/// 152 px wide leaves 140 px, so fitCount = 20/200*140 = 14, and the first 13 characters
		/// plus "..." are shown. When fitCount rounds to 0, the label text is left unchanged.
		/// </summary>
		private void SetTitleText()
		{
			SizeF sizeF = base.CreateGraphics().MeasureString(this.allname, this.lblname.Font);
			int textWidth = (int)sizeF.Width;
			if (textWidth > this.lblname.Width - 12)
			{
				int fitCount = Convert.ToInt32((float)this.allname.Length * 1f / (float)textWidth * 1f * (float)(this.lblname.Width - 12));
				if (fitCount <= 0)
				{
					return;
				}
				this.lblname.Text = string.Format("{0}...", this.allname.Substring(0, fitCount - 1));
			}
			else
			{
				this.lblname.Text = this.allname;
			}
		}

		/// <summary>
		/// Undoes SetClickVideo. The tooltip was shown relative to the great-grandparent, so it is
		/// hidden on that same control.
		/// </summary>
		private void pictureBox1_MouseLeave(object sender, EventArgs e)
		{
			this.pboxVideo.Paint -= new PaintEventHandler(this.pictureBox2_Paint);
			this.pboxVideo.Image = this._upvideo;
			this._TitleTip.Hide(this.Parent.Parent.Parent);
		}

		private void pictureBox1_MouseEnter(object sender, EventArgs e)
		{
			this.SetClickVideo();
			// The tooltip is shown in great-grandparent coordinates, so the grandparent's Y offset
			// is added to put it just below this tile, 30 px in from its left edge.
			int y = this.Parent.Parent.Location.Y;
			this._TitleTip.Show(this.allname.ToString(), this.Parent.Parent.Parent, new Point(this.Location.X + 30, this.Location.Y + y + this.Height));
		}

		/// <summary>
		/// Two routes: a chapter with a CID plays in the shared FrmVKOplayer; otherwise a URL is
		/// fetched by pid and commodity ID_ENTITY. Every route ends by moving the play mark to this
		/// tile and restoring the normal thumbnail.
		/// </summary>
		private void pictureBox1_Click(object sender, EventArgs e)
		{
			this.SetClickVideo();
			int currentTime = 0;
			if (this._cp.CID != "" && this._cp.CID != null)
			{
				string title = null;
				if (this._cp.label.Contains("&"))
				{
					title = this._cp.label.Split(new char[]
					{
						'&'
					})[0];
				}
				else
				{
					title = this._cp.label;
				}
				FrmVKOplayer.Instance.Play(title, "uc_" + GlobalVariant.Instance.User.id, this._cp.UID, this._cp.CID);
				FrmVKOplayer.Instance.Show();
				FrmVKOplayer.Instance.Activate();
			}
			else
			{
				string videoUrl = HttpHelper.GetVideoUrl(this._cp.pid, this._bookId.ExcResourceModel.commidity.ID_ENTITY);
				// An empty URL shows the "resource does not exist" dialog in the final else
				// branch; the fixed failure text shows nothing.
				if (videoUrl != "" && videoUrl != "服务器连接失败")
				{
					currentTime = 0;
					string title = null;
					if (this._cp.label.Contains("&"))
					{
						title = this._cp.label.Split(new char[]
						{
							'&'
						})[0];
					}
					else
					{
						title = this._cp.label;
					}
					// Takes everything from the last '.', dot included. Example: "…/v.MKV" gives
					// ".MKV", which matches ".mkv" after ToLower.
					string extension = videoUrl.Substring(videoUrl.LastIndexOf("."), videoUrl.Length - videoUrl.LastIndexOf("."));
					if (this.SheShouOpensVideo.Contains(extension.ToLower()))
					{
						FrmVidoMediaPlayer frmVidoMediaPlayer = new FrmVidoMediaPlayer();
						frmVidoMediaPlayer.Play(videoUrl, title, this.currenttimePlay);
						frmVidoMediaPlayer.lblTitle.Visible = true;
						frmVidoMediaPlayer.ShowDialog();
						// A position equal to the chapter time counts as finished and is stored as
						// 0, so the next play starts at the beginning.
						if (this._cp.time == frmVidoMediaPlayer.CurrentTimePlay)
						{
							currentTime = 0;
						}
						else
						{
							currentTime = frmVidoMediaPlayer.CurrentTimePlay;
						}
					}
					else if (extension == ".swf")
					{
						if (UCCell.IsWebUrl(videoUrl))
						{
							System.Diagnostics.Process.Start(videoUrl);
						}
						else
						{
							this._logger.Error("Unsupported video url: " + videoUrl);
						}
					}
					else if (this._videplayconfig.IsOnlinePlay)
					{
						if (!this._videplayconfig.IsUseMyPlay)
						{
							try
							{
								System.Diagnostics.Process.Start(this._videplayconfig.playerexepath, videoUrl);
							}
							catch (Exception exception)
							{
								this._logger.Error(exception);
								using (MessageBoxDlg messageBoxDlg = new MessageBoxDlg())
								{
									messageBoxDlg.InitialData("启动本地播放器出错!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
									messageBoxDlg.ShowDialog();
								}
							}
						}
						else
						{
							FrmVlcVideoPlayer frmVlcVideoPlayer = new FrmVlcVideoPlayer();
							frmVlcVideoPlayer.InitialNetData(videoUrl, this._cp.time, (double)this.currenttimePlay);
							frmVlcVideoPlayer.StartPosition = FormStartPosition.CenterParent;
							frmVlcVideoPlayer.lblTitle.Visible = true;
							frmVlcVideoPlayer.lblTitle.Text = title;
							frmVlcVideoPlayer.ShowDialog();
							if (this._cp.time == frmVlcVideoPlayer.CurrentTimePlay)
							{
								currentTime = 0;
							}
							else
							{
								currentTime = frmVlcVideoPlayer.CurrentTimePlay;
							}
						}
					}
					else if (!this._videplayconfig.IsUseMyPlay)
					{
						try
						{
							if (this._videplayconfig.IsOpenMode)
							{
								this.OpenMode(this._videplayconfig.localvidePath + HttpHelper.HttpPah.Replace("/", "\\"));
							}
							else
							{
								System.Diagnostics.Process.Start(this._videplayconfig.localvidePath + HttpHelper.HttpPah);
							}
						}
						catch (Exception exception2)
						{
							try
							{
								this.OpenMode(this._videplayconfig.localvidePath + HttpHelper.HttpPah);
							}
							catch (Exception)
							{
								this._logger.Error(exception2);
								using (MessageBoxDlg messageBoxDlg2 = new MessageBoxDlg())
								{
									messageBoxDlg2.InitialData("启动本地播放器出错!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
									messageBoxDlg2.ShowDialog();
								}
							}
						}
					}
					else
					{
						// Offline playback in the built-in player passes only the path; no resume
						// position is given.
						FrmVlcVideoPlayer frmVlcVideoPlayer2 = new FrmVlcVideoPlayer();
						frmVlcVideoPlayer2.InitialDataForWeiKeTang(this._videplayconfig.localvidePath + HttpHelper.HttpPah);
						frmVlcVideoPlayer2.StartPosition = FormStartPosition.CenterParent;
						frmVlcVideoPlayer2.lblTitle.Visible = true;
						frmVlcVideoPlayer2.lblTitle.Text = title;
						frmVlcVideoPlayer2.ShowDialog();
						if (this._cp.time == frmVlcVideoPlayer2.CurrentTimePlay)
						{
							currentTime = 0;
						}
						else
						{
							currentTime = frmVlcVideoPlayer2.CurrentTimePlay;
						}
					}
				}
				else if (videoUrl != "服务器连接失败")
				{
					using (MessageBoxDlg messageBoxDlg3 = new MessageBoxDlg())
					{
						messageBoxDlg3.InitialData("服务器上该资源不存在。", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
						messageBoxDlg3.ShowDialog();
					}
				}
			}
			// Walks down from the great-grandparent and hides the mark and time panel of every
			// UCCell two levels below each of its children, this tile included, so that only this
			// tile shows a mark after AddPlayMark. This runs even when nothing played, in which
			// case 0 is recorded.
			foreach (Control @control in this.Parent.Parent.Parent.Controls)
			{
				foreach (Control control2 in @control.Controls)
				{
					foreach (Control control3 in control2.Controls)
					{
						if (control3.GetType() == typeof(UCCell))
						{
							UCCell uCCell = (UCCell)control3;
							uCCell.pboxMark.Visible = false;
							uCCell.pnlCurrentTime.Visible = false;
						}
					}
				}
			}
			this.AddPlayMark(currentTime);
			this.pboxVideo.Paint -= new PaintEventHandler(this.pictureBox2_Paint);
			this.pboxVideo.Image = this._upvideo;
		}

		/// <summary>
		/// Fills the whole pboxVideo area, not just the clip rectangle, with a uniform grey at
		/// alpha 150. Both gradient ends are the same colour, so the fill is flat.
		/// </summary>
		private void pictureBox2_Paint(object sender, PaintEventArgs e)
		{
			base.OnPaint(e);
			this.pboxVideo.BackColor = Color.Transparent;
			Rectangle clipRectangle = e.ClipRectangle;
			clipRectangle.Width = this.pboxVideo.Width;
			clipRectangle.Height = this.pboxVideo.Height;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			LinearGradientBrush brush = new LinearGradientBrush(clipRectangle, Color.FromArgb(150, 170, 170, 170), Color.FromArgb(150, 170, 170, 170), 270f, false);
			e.Graphics.FillRectangle(brush, clipRectangle);
			e.Graphics.Flush();
		}

		/// <summary>
		/// Turns on the hover look: the overlay painter is attached and _overvideo is shown.
		/// MouseLeave and the end of a click detach it again.
		/// </summary>
		private void SetClickVideo()
		{
			this.pboxVideo.Paint += new PaintEventHandler(this.pictureBox2_Paint);
			this.pboxVideo.Image = this._overvideo;
		}

		/// <summary>
		/// Records the position in memory, in the chapter label and in the database. Example: title
		/// "Fractions", position 95 and name "ch3" give the label "Fractions&amp;95&amp;ch3". If
		/// QueryMarks returns rows for this user and commodity, only the first row is updated;
		/// otherwise a new row is added with page_index 1.
		/// </summary>
		private void AddPlayMark(int currenttime)
		{
			this.currenttimePlay = currenttime;
			this.pboxMark.Visible = true;
			this._cp.label = string.Concat(new object[]
			{
				this.allname,
				"&",
				currenttime,
				"&",
				this._cp.name
			});
			List<Model.Database.book_mark> list = this.dalmark.QueryMarks(GlobalVariant.Instance.User.id, this._bookId.ExcResourceModel.commidity.id, 1, 999);
			if (list.Count > 0)
			{
				Model.Database.book_mark book_mark = list[0];
				// The "s" format gives a sortable ISO 8601 local timestamp without a time zone.
				book_mark.create_time = DateTime.Now.ToString("s");
				book_mark.label = this._cp.label;
				this.dalmark.UpdateMark(book_mark);
			}
			else
			{
				Model.Database.book_mark book_mark2 = new Model.Database.book_mark();
				// A GUID with its dashes removed is 32 hex characters.
				book_mark2.id = Guid.NewGuid().ToString().Replace("-", "");
				book_mark2.commdity_id = this._bookId.ExcResourceModel.commidity.id;
				book_mark2.commdity_platform_id = this._bookId.ExcResourceModel.commidity.platform_id;
				book_mark2.user_platform_id = GlobalVariant.Instance.User.id;
				book_mark2.create_time = DateTime.Now.ToString("s");
				book_mark2.label = this._cp.label;
				book_mark2.page_index = 1L;
				this.dalmark.AddMark(book_mark2);
			}
		}

		/// <summary>
		/// True only for absolute http or https URLs; other .swf locations are logged rather than
		/// opened.
		/// </summary>
		private static bool IsWebUrl(string url)
		{
			Uri uri;
			return Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
		}

		/// <summary>
		/// Runs shell32's OpenAs_RunDLL through rundll32 to show the Windows "Open with" chooser
		/// for the path. It then clears the IsOpenMode setting, so later offline plays open the
		/// file directly.
		/// </summary>
		private void OpenMode(string localpath)
		{
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			process.EnableRaisingEvents = false;
			process.StartInfo.FileName = "rundll32.exe";
			process.StartInfo.Arguments = "shell32,OpenAs_RunDLL " + localpath;
			process.Start();
			Common.CharHelper.ConfigAppSettingsHelper.GetInstance().IsOpenMode = false;
		}

		/// <summary>
		/// Remote thumbnails first try a cached file thumbs\&lt;UID&gt;.jpg beside the folder of
		/// UserCurrentChapter, and the remote copy is downloaded either way to replace it. Example:
		/// "C:\b\ch\1.xml" gives "C:\b\ch\thumbs\&lt;UID&gt;.jpg". A non-remote thumb is a file
		/// name inside that thumbs folder.
		/// </summary>
		private void InitialImage()
		{
			this.pboxMark.SetImage((PictureBox t) => t.Image, new Bitmap(ImageResource.bookshelf_MicroCTeacher_mark));
			this.pictureBox1.SetImage((Panel t) => t.BackgroundImage, new Bitmap(ImageResource.bookshelf_MicroCTeacher_vidomainbg));
			if (this._cp.thumb.Contains("http:"))
			{
				try
				{
					this.imagepath = this._bookId.ExcResourceModel.UserCurrentChapter.Substring(0, this._bookId.ExcResourceModel.UserCurrentChapter.LastIndexOf("\\")) + "\\thumbs\\" + this._cp.UID + ".jpg";
					this._upvideo = new Bitmap(this.imagepath);
					// imagepath is switched to the URL before the worker starts, because
					// _thread_DoWork reads this field.
					this.imagepath = this._cp.thumb;
					BackgroundWorker backgroundWorker = new BackgroundWorker();
					backgroundWorker.DoWork += new DoWorkEventHandler(this._thread_DoWork);
					backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._thread_RunWorkerCompleted);
					backgroundWorker.RunWorkerAsync(this.imagepath);
				}
				catch (Exception)
				{
					this.imagepath = this._cp.thumb;
					BackgroundWorker backgroundWorker2 = new BackgroundWorker();
					backgroundWorker2.DoWork += new DoWorkEventHandler(this._thread_DoWork);
					backgroundWorker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._thread_RunWorkerCompleted);
					backgroundWorker2.RunWorkerAsync(this.imagepath);
				}
			}
			else
			{
				this.imagepath = this._bookId.ExcResourceModel.UserCurrentChapter.Substring(0, this._bookId.ExcResourceModel.UserCurrentChapter.LastIndexOf("\\")) + "\\thumbs\\" + this._cp.thumb;
				this._upvideo = new Bitmap(this.imagepath);
			}
			this.pboxVideo.Image = this._upvideo;
			// Renders the control as it is now, thumbnail included, to build the hover image; this
			// is repeated after a download replaces the thumbnail.
			this._overvideo = new Bitmap(this.pboxVideo.Width, this.pboxVideo.Height);
			this.pboxVideo.DrawToBitmap(this._overvideo, new Rectangle(0, 0, this.pboxVideo.Width, this.pboxVideo.Height));
		}

		/// <summary>
		/// A null result means the download failed, and the current image is kept. Otherwise the
		/// image and hover snapshot are rebuilt on the UI thread through Invoke, and any exception
		/// is ignored.
		/// </summary>
		private void _thread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Result == null)
			{
				return;
			}
			try
			{
				this._upvideo = (Bitmap)e.Result;
				base.Invoke(new MethodInvoker(delegate
				{
					this.pboxVideo.Image = this._upvideo;
					this._overvideo = new Bitmap(this.pboxVideo.Width, this.pboxVideo.Height);
					this.pboxVideo.DrawToBitmap(this._overvideo, new Rectangle(0, 0, this.pboxVideo.Width, this.pboxVideo.Height));
				}));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Downloads the URL in imagepath and decodes it into a Bitmap; any error leaves Result
		/// null.
		/// </summary>
		private void _thread_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				e.Result = (Bitmap)Image.FromStream(WebRequest.Create(this.imagepath).GetResponse().GetResponseStream());
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Clears the images through the SetImage extension and drops both cached bitmaps.
		/// </summary>
		private void DisposeImage()
		{
			this.pboxMark.SetImage((PictureBox t) => t.Image, null);
			this.pictureBox1.SetImage((Panel t) => t.BackgroundImage, null);
			this.pboxVideo.SetImage((PictureBox t) => t.Image, null);
			this._overvideo = null;
			this._upvideo = null;
		}

		/// <summary>
		/// Detaches the handlers wired on pictureBox1, the Disposed handler and the overlay
		/// painter.
		/// </summary>
		private void UnRegisterEvents()
		{
			this.pictureBox1.Click -= new EventHandler(this.pictureBox1_Click);
			this.pictureBox1.MouseEnter -= new EventHandler(this.pictureBox1_MouseEnter);
			this.pictureBox1.MouseLeave -= new EventHandler(this.pictureBox1_MouseLeave);
			base.Disposed -= new EventHandler(this.UCCell_Disposed);
			this.pboxVideo.Paint -= new PaintEventHandler(this.pictureBox2_Paint);
		}

		/// <summary>
		/// Releases images first, then nulls the references that click and paint handlers use, then
		/// unhooks the handlers.
		/// </summary>
		private void UCCell_Disposed(object sender, EventArgs e)
		{
			this.DisposeImage();
			this._cp = null;
			this._bookId = null;
			this._videplayconfig = null;
			this.dalmark = null;
			this.UnRegisterEvents();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a 235x245 tile: pictureBox1 at (0,7) holds the 229x175 thumbnail and the name
		/// and duration labels, and pboxMark and pnlCurrentTime sit over the top right, hidden
		/// until a play is recorded. Click and hover handlers are wired on each visible part.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblname = new Label();
			this.lblTime = new Label();
			this.pboxMark = new PictureBox();
			this.pictureBox1 = new Panel();
			this.pboxVideo = new PictureBox();
			this.pnlCurrentTime = new Panel();
			this.panel2 = new Panel();
			this.lblCurrentTime = new Label();
			this.panel1 = new Panel();
			((ISupportInitialize)this.pboxMark).BeginInit();
			this.pictureBox1.SuspendLayout();
			((ISupportInitialize)this.pboxVideo).BeginInit();
			this.pnlCurrentTime.SuspendLayout();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
			this.lblname.BackColor = Color.Transparent;
			this.lblname.ForeColor = Color.FromArgb(119, 119, 119);
			this.lblname.Location = new Point(2, 208);
			this.lblname.Margin = new Padding(2, 0, 2, 0);
			this.lblname.Name = "lblname";
			this.lblname.Size = new Size(152, 21);
			this.lblname.TabIndex = 0;
			this.lblname.Text = "亿以上数的读法";
			this.lblname.Click += new EventHandler(this.pictureBox1_Click);
			this.lblname.MouseEnter += new EventHandler(this.pictureBox1_MouseEnter);
			this.lblname.MouseLeave += new EventHandler(this.pictureBox1_MouseLeave);
			this.lblTime.AutoSize = true;
			this.lblTime.BackColor = Color.Transparent;
			this.lblTime.ForeColor = Color.FromArgb(119, 119, 119);
			this.lblTime.Location = new Point(158, 208);
			this.lblTime.Margin = new Padding(2, 0, 2, 0);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new Size(72, 21);
			this.lblTime.TabIndex = 1;
			this.lblTime.Text = "01:20:20";
			this.lblTime.Click += new EventHandler(this.pictureBox1_Click);
			this.lblTime.MouseEnter += new EventHandler(this.pictureBox1_MouseEnter);
			this.lblTime.MouseLeave += new EventHandler(this.pictureBox1_MouseLeave);
			this.pboxMark.Location = new Point(196, 0);
			this.pboxMark.Margin = new Padding(2, 3, 2, 3);
			this.pboxMark.Name = "pboxMark";
			this.pboxMark.Size = new Size(20, 29);
			this.pboxMark.TabIndex = 2;
			this.pboxMark.TabStop = false;
			this.pboxMark.Visible = false;
			this.pboxMark.MouseEnter += new EventHandler(this.pictureBox1_MouseEnter);
			this.pboxMark.MouseLeave += new EventHandler(this.pictureBox1_MouseLeave);
			this.pictureBox1.BackColor = Color.Transparent;
			this.pictureBox1.Controls.Add(this.pboxVideo);
			this.pictureBox1.Controls.Add(this.lblTime);
			this.pictureBox1.Controls.Add(this.lblname);
			this.pictureBox1.Location = new Point(0, 7);
			this.pictureBox1.Margin = new Padding(2, 3, 2, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(235, 238);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
			this.pictureBox1.MouseEnter += new EventHandler(this.pictureBox1_MouseEnter);
			this.pictureBox1.MouseLeave += new EventHandler(this.pictureBox1_MouseLeave);
			this.pboxVideo.Location = new Point(3, 28);
			this.pboxVideo.Name = "pboxVideo";
			this.pboxVideo.Size = new Size(229, 175);
			this.pboxVideo.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pboxVideo.TabIndex = 2;
			this.pboxVideo.TabStop = false;
			this.pboxVideo.Click += new EventHandler(this.pictureBox1_Click);
			this.pboxVideo.MouseEnter += new EventHandler(this.pictureBox1_MouseEnter);
			this.pboxVideo.MouseLeave += new EventHandler(this.pictureBox1_MouseLeave);
			this.pnlCurrentTime.BackColor = Color.WhiteSmoke;
			this.pnlCurrentTime.Controls.Add(this.panel2);
			this.pnlCurrentTime.Controls.Add(this.panel1);
			this.pnlCurrentTime.Location = new Point(126, 3);
			this.pnlCurrentTime.Name = "pnlCurrentTime";
			this.pnlCurrentTime.Size = new Size(100, 40);
			this.pnlCurrentTime.TabIndex = 2;
			this.pnlCurrentTime.Visible = false;
			this.panel2.BackColor = Color.FromArgb(50, 166, 218);
			this.panel2.Controls.Add(this.lblCurrentTime);
			this.panel2.Location = new Point(5, 5);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(90, 30);
			this.panel2.TabIndex = 3;
			this.lblCurrentTime.AutoSize = true;
			this.lblCurrentTime.ForeColor = Color.White;
			this.lblCurrentTime.Location = new Point(4, 5);
			this.lblCurrentTime.Name = "lblCurrentTime";
			this.lblCurrentTime.Size = new Size(63, 20);
			this.lblCurrentTime.TabIndex = 0;
			this.lblCurrentTime.Text = "00:04:28";
			this.panel1.BackColor = Color.White;
			this.panel1.Location = new Point(1, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(98, 38);
			this.panel1.TabIndex = 4;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.pboxMark);
			base.Controls.Add(this.pnlCurrentTime);
			base.Controls.Add(this.pictureBox1);
			this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			base.Margin = new Padding(2, 3, 2, 3);
			base.Name = "UCCell";
			base.Size = new Size(235, 245);
			((ISupportInitialize)this.pboxMark).EndInit();
			this.pictureBox1.ResumeLayout(false);
			this.pictureBox1.PerformLayout();
			((ISupportInitialize)this.pboxVideo).EndInit();
			this.pnlCurrentTime.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
