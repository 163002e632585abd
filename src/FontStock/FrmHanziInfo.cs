/*
 * Shows detail for one Chinese character in a borderless, maximized form: stroke animation, pinyin
 * readings, stroke count, radical and structure. The two-argument constructor looks the character
 * up through the phonetic service, fills the stroke control and builds one clickable label per
 * reading inside the ucPronance popup. The four side buttons share one selection (_selectBtn), and
 * setTooltipState decides which popup is shown. The stroke popup's two labels start either
 * continuous or step-by-step playback, and the EventStrock handler re-enables the other label when
 * playback reports 0. On Disposed, the form detaches its images and clears its cached references.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using log4net;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.CommonCon.Strock.Speech;
using DorlaTo.PinYinPro;
using word = DorlaTo.Model.LearningDB.word;
using System.ComponentModel;
using DorlaTo.Common.Controls.CustomButton;

namespace FontStock
{
    public partial class FrmHanziInfo : Form
    {
        #region Properties
        /// <summary>
        /// Returns the big red label's text: the phrase passed to the constructor, or the last
        /// reading label the user clicked.
        /// </summary>
        public string PinYinMa
        {
            get { return lbzhuyin.Text; }
        }
        /// <summary>
        /// Null until a reading label is clicked; after that, it holds that label's Tag in the form
        /// "letters;tone;character" built by structPyin.
        /// </summary>
        public string Prociation
        {
            get { return proYin; }
        }

        #endregion

        /// <summary>
        /// Record returned by FindWordBy; it stays null if the lookup threw, and every handler that
        /// reads it checks for null first.
        /// </summary>
        private word _hanziModel;
        /// <summary>
        /// Whichever of lblianxu or lbNext is currently highlighted, so that the next choice can
        /// clear it.
        /// </summary>
        private LabelEx _selectedStrock;
        /// <summary>
        /// Reading label currently highlighted in the ucPronance popup.
        /// </summary>
        private LabelEx _selectedPyin;
        /// <summary>
        /// Side button currently marked Selected; at most one is selected at a time.
        /// </summary>
        private ButtonEx _selectBtn;
        private string proYin;

        ILog _logger = LogManager.GetLogger("moduleTeach");
        /// <summary>
        /// InitializeComponent must run first, because each later step touches the designer-created
        /// controls.
        /// </summary>
        public FrmHanziInfo()
        {
            InitializeComponent();
            SetFontForControl();
            setDoubleCache();
            AddEvent();
            initimg();
        }
        /// <summary>
        /// Replaces the designer fonts with the shared Song font: 30 for the side buttons and memo,
        /// 24 for the smaller popup labels.
        /// </summary>
        private void SetFontForControl()
        {

            btnStructure.Font = FontHelper.Instance.SongTiFont(30, FontStyle.Regular);
            btnRadical.Font = FontHelper.Instance.SongTiFont(30, FontStyle.Regular);
            btnstrokes.Font = FontHelper.Instance.SongTiFont(30, FontStyle.Regular);
            lbMemo.Font = FontHelper.Instance.SongTiFont(30, FontStyle.Regular);
            lblianxu.Font = FontHelper.Instance.SongTiFont(24, FontStyle.Regular);
            lbNext.Font = FontHelper.Instance.SongTiFont(24, FontStyle.Regular);
            btnPronunciation.Font = FontHelper.Instance.SongTiFont(30, FontStyle.Regular);
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the controls exist before StructData fills
        /// them and adds reading labels.
        /// </summary>
        public FrmHanziInfo(string character, string enunciation)
            : this()
        {
            StructData(character, enunciation);
        }

        /// <summary>
        /// SetMemo with no argument clears the designer placeholder text, and positions are
        /// computed from the form size at load time.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetMemo();
            setControlLocation();
        }
        private void initimg()
        {
            // Skips loading resources inside the Visual Studio designer, where they are not
            // needed.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            //发音按钮
            btnPronunciation.SetImage(t => t.DownImage, ImageResource.teach_strockcmd_button_up);
            btnPronunciation.SetImage(t => t.HoverImage,ImageResource.teach_strockcmd_button_up);
            btnPronunciation.SetImage(t => t.NormalImage, ImageResource.teach_strockcmd_button_up);
            btnPronunciation.SetImage(t => t.SelectedImage, ImageResource.teach_strockcmd_button_selected);
            //笔顺
            btnstrokes.SetImage(t => t.DownImage, ImageResource.teach_strockcmd_button_up);
            btnstrokes.SetImage(t => t.HoverImage, ImageResource.teach_strockcmd_button_up);
            btnstrokes.SetImage(t => t.NormalImage, ImageResource.teach_strockcmd_button_up);
            btnstrokes.SetImage(t => t.SelectedImage, ImageResource.teach_strockcmd_button_selected);
            //部首
            btnRadical.SetImage(t => t.DownImage, ImageResource.teach_strockcmd_button_up);
            btnRadical.SetImage(t => t.HoverImage, ImageResource.teach_strockcmd_button_up);
            btnRadical.SetImage(t => t.NormalImage, ImageResource.teach_strockcmd_button_up);
            btnRadical.SetImage(t => t.SelectedImage, ImageResource.teach_strockcmd_button_selected);
            //结构
            btnStructure.SetImage(t => t.DownImage, ImageResource.teach_strockcmd_button_up);
            btnStructure.SetImage(t => t.HoverImage, ImageResource.teach_strockcmd_button_up);
            btnStructure.SetImage(t => t.NormalImage, ImageResource.teach_strockcmd_button_up);
            btnStructure.SetImage(t => t.SelectedImage, ImageResource.teach_strockcmd_button_selected);
            
            btnexit.SetImage(t => t.DownImage, ImageResource.teach_strockcmd_exit_down);
            btnexit.SetImage(t => t.HoverImage, ImageResource.teach_strockcmd_exit_over);
            btnexit.SetImage(t => t.NormalImage, ImageResource.teach_strockcmd_exit_up);
            btnexit.SetImage(t => t.SelectedImage, ImageResource.teach_strockcmd_exit_down);

            // The panel background image sits behind every control, because they are all children
            // of panel1.
            panel1.SetImage(t => t.BackgroundImage, ImageResource.teach_strockcmd_bg);
        }
        /// <summary>
        /// Detaches every image that initimg attached, using the same controls and slots; it runs
        /// from the Disposed handler.
        /// </summary>
        private void disposeImg()
        {
            btnPronunciation.SetImage(t => t.DownImage, null);
            btnPronunciation.SetImage(t => t.HoverImage, null);
            btnPronunciation.SetImage(t => t.NormalImage, null);
            btnPronunciation.SetImage(t => t.SelectedImage, null);
            //笔顺
            btnstrokes.SetImage(t => t.DownImage, null);
            btnstrokes.SetImage(t => t.HoverImage, null);
            btnstrokes.SetImage(t => t.NormalImage, null);
            btnstrokes.SetImage(t => t.SelectedImage, null);
            //部首
            btnRadical.SetImage(t => t.DownImage, null);
            btnRadical.SetImage(t => t.HoverImage, null);
            btnRadical.SetImage(t => t.NormalImage, null);
            btnRadical.SetImage(t => t.SelectedImage,null);
            //结构
            btnStructure.SetImage(t => t.DownImage, null);
            btnStructure.SetImage(t => t.HoverImage, null);
            btnStructure.SetImage(t => t.NormalImage, null);
            btnStructure.SetImage(t => t.SelectedImage, null);

            btnexit.SetImage(t => t.DownImage, null);
            btnexit.SetImage(t => t.HoverImage, null);
            btnexit.SetImage(t => t.NormalImage, null);
            btnexit.SetImage(t => t.SelectedImage, null);

            panel1.SetImage(t => t.BackgroundImage, null);
        }
        /// <summary>
        /// 改变重画的控制
        /// </summary>
        private void setDoubleCache()
        {
            // Double buffering with all painting in WM_PAINT reduces flicker; UpdateStyles applies
            // the new styles to the existing handle.
            SetStyle(
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.UserPaint, true);
            UpdateStyles();
        }

        private void StructData(string cp, string fy)
        {
            try
            {
                // If the lookup throws, the catch below logs it and leaves the designer's sample
                // character on screen.
                _hanziModel =
                    FontStock.PinYin.Helper.PhoneticService.GetInstance().GetPhoneticSvr().FindWordBy(cp);
                // The caller's pronunciation replaces the stored phrase, so the big label shows
                // what the caller passed rather than the database value.
                _hanziModel.phrase = fy;
                ucStrokes1.ChineseChar = _hanziModel.char_acter;
                var list = new List<string>();
                // Each character of strokeordertext becomes one list entry, and the stroke control
                // uses the list for stroke-by-stroke naming.
                foreach (char chr in _hanziModel.strokeordertext.ToArray())
                {
                    list.Add(chr.ToString());
                }
                ucStrokes1.StrokePronunciation = list;
                lbzhuyin.Text = _hanziModel.phrase;
                // Must run after _hanziModel is assigned, because addPinyin and structPyin both
                // read it.
                addPinyin();
            }
            catch (Exception e)
            {
                // Any failure in lookup or setup is only logged, so the form still opens with
                // whatever was filled so far.
                _logger.Warn(e);
            }
        }
        /// <summary>
        /// 部首，笔顺，结构提示
        /// </summary>
        private void SetMemo(string memo="")
        {
            lbMemo.Text = memo;
        }

        private void setControlLocation()
        {
            // Centres the 1024x768 panel in the form; for example, a 1280x1024 form moves it to
            // (128,128), and a smaller form gives negative offsets.
            panel1.Location = new Point((Width - panel1.Width) / 2 + panel1.Location.X,
                                       (Height - panel1.Height) / 2 + panel1.Location.Y);

            btnexit.Location = new Point(panel1.Width - btnexit.Width - 20, panel1.Height - btnexit.Height - 20);
            // Centres the big label over the stroke box: 130 + (452 - 145) / 2 = 283 with the
            // designer sizes.
            lbzhuyin.Location = new Point(ucStrokes1.Location.X + ((ucStrokes1.Width - lbzhuyin.Width) / 2),
                                          lbzhuyin.Location.Y);
            // Vertically centres the reading popup on the pronunciation button, for example 154 +
            // 58/2 = 183 as centre; addPinyin has already set the popup's height in the
            // constructor.
            int y = btnPronunciation.Location.Y + btnPronunciation.Height / 2;
            ucPronance.Location = new Point(ucPronance.Location.X, y - ucPronance.Height / 2);
            setMemoLocation();
        }

        private void setMemoLocation()
        {
            lbMemo.Location = new Point(ucStrokes1.Location.X + ((ucStrokes1.Width - lbMemo.Width) / 2),
                                                 lbMemo.Location.Y);
        }
        /// <summary>
        /// 选中的按钮
        /// </summary>
        private void setSelected(ButtonEx ex)
        {
            // Clears the previous button before marking the new one, so only one side button looks
            // selected.
            if (_selectBtn != null)
                _selectBtn.Selected = false;
            _selectBtn = ex;
            _selectBtn.Selected = true;
        }

        private void DisposeRef()
        {
            // Drops the cached record and selection references after disposal.
            _hanziModel = null;
            _selectedStrock = null;
            _selectedPyin = null;
            _selectBtn = null;
        }

        #region Events
        private void AddEvent()
        {
            btnexit.Click += (o, e) =>
                                 {
                                     Close();
                                 };
            // On disposal, images are detached and references cleared after RemoveEvent.
            this.Disposed += (o, e) =>
                                 {
                                     RemoveEvent();
                                     disposeImg();
                                     DisposeRef();
                                 };
            // Shows the reading popup and hides the stroke popup, and leaves the memo text
            // unchanged.
            btnPronunciation.Click += (o, e) =>
                                          {
                                              setSelected(btnPronunciation);
                                              setTooltipState(btnPronunciation);
                                              ucPronance.BringToFront();
                                          };
            // Shows the stroke-count memo and stroke popup; the memo is re-centred because its
            // AutoSize width changes with the text.
            btnstrokes.Click += (o, e) =>
                                       {
                                           setSelected(btnstrokes);
                                           setTooltipState(btnstrokes);
                                           if (_hanziModel != null)
                                               SetMemo(string.Format("笔画数:{0}", _hanziModel.strokecount));
                                           setMemoLocation();
                                           ucStrock.BringToFront();
                                       };
            // Disables the step label while continuous playback runs; EventStrock turns it back on
            // when it reports 0.
            lblianxu.Click += (o, e) =>
                                 {

                                     setLabelEnabled(lbNext, false);
                                     ucStrokes1.StartLianxu(StrockSeq.Lixu);
                                     setSelectedStrock(_selectedStrock, lblianxu);
                                 };
            lbNext.Click += (o, e) =>
                                {
                                    setLabelEnabled(lblianxu, false);
                                    ucStrokes1.StartNext(StrockSeq.Next);
                                    setSelectedStrock(_selectedStrock, lbNext);
                                };
            // o identifies which playback mode sent the event, and e == 0 marks the end or reset
            // point at which the other mode's label is re-enabled.
            ucStrokes1.EventStrock += (o, e) =>
                                          {
                                              if (o == StrockSeq.Lixu)
                                              {
                                                  lblianxu.SelectedForeColor = lbNext.SelectedForeColor;
                                                  if (e == 0)
                                                      setLabelEnabled(lbNext, true);
                                              }
                                              else if (o == StrockSeq.Next)
                                              {
                                                  // The step label shows "下一步" while stepping is in
                                                  // progress and returns to "分步" when e reaches 0.
                                                  lbNext.Text = e == 0 ? "分步" : "下一步";
                                                  if (e == 0)
                                                      setLabelEnabled(lblianxu, true);
                                              }
                                          };
            // Radical and structure hide both popups through setTooltipState's final branch and
            // only change the memo.
            btnRadical.Click += (o, e) =>
                                    {
                                        setSelected(btnRadical);
                                        setTooltipState(btnRadical);
                                        if (_hanziModel != null)
                                            SetMemo(string.Format("部首:{0}", _hanziModel.radicals));
                                        setMemoLocation();
                                    };
            btnStructure.Click += (o, e) =>
                                      {
                                          setSelected(btnStructure);
                                          setTooltipState(btnStructure);
                                          if (_hanziModel != null)
                                              SetMemo(string.Format("{0}", _hanziModel.structure));
                                          setMemoLocation();
                                      };
        }
        /// <summary>
        /// The default value disables the label; the handlers pass true explicitly to re-enable it.
        /// </summary>
        private void setLabelEnabled(LabelEx ex, bool enabled=false)
        {
            ex.Enabled = enabled;
        }
        /// <summary>
        /// At most one popup is visible: the pronunciation button shows ucPronance, the strokes
        /// button shows ucStrock, and any other button hides both.
        /// </summary>
        private void setTooltipState(ButtonEx ex)
        {
            if (ex == btnPronunciation)
            {
                ucStrock.Visible = false;
                ucPronance.Visible = true;
            }
            else if (ex == btnstrokes)
            {
                ucStrock.Visible = true;
                ucPronance.Visible = false;
            }
            else
            {
                ucStrock.Visible = false;
                ucPronance.Visible = false;
            }
        }
        private void addPinyin()
        {
            // Readings and pronunciations are paired by position in two ';'-separated lists; if
            // pron has fewer entries, pron[c] throws, and StructData's catch logs the error.
            var py = _hanziModel.phoneticnotation.Split(';');
            var pron = _hanziModel.pronunciation.Split(';');
            var c = 0;
            foreach (var s in py)
            {
                var lb = new LabelEx();
                lb.Font = FontHelper.Instance.SongTiFont(24, FontStyle.Regular);
                
                lb.ForeColor = Color.FromArgb(0x33,0x33,0x33);
                // Labels stack 38 px apart from y=4, for example at 4, 42 and 80 for three
                // readings.
                lb.Location = new Point(4, c*38+4);
                lb.Size = new Size(104, 38);
                lb.Text = s;
                // Tag holds the speech key, which the click handler passes to Speak and also
                // stores in proYin.
                lb.Tag = structPyin(pron[c]);
                lb.TextAlign = ContentAlignment.MiddleCenter;
                // Highlighting happens on MouseDown, so the selection already shows before Click
                // speaks the reading.
                lb.MouseDown += (oo, ee) =>
                    {
                        
                        setSelectedPyin(_selectedPyin, lb);
                    };
                lb.Click += (o, e) =>
                                {
                                    try
                                    {
                                        // Copies the reading into the big label, records its key
                                        // and speaks it; any failure is swallowed without logging.
                                        var lbe = o as LabelEx;
                                        lbzhuyin.Text = lbe.Text;
                                        proYin = lbe.Tag.ToString();
                                        SpeechFactory.GetInstance().GetProSvr().Speak(lbe.Tag.ToString(), true);
                                    }
                                    catch(Exception)
                                    {
                                          
                                    }

                                };
                ucPronance.Controls.Add(lb);
                c++;
            }
            // The popup grows 42 px per reading plus 2, so two readings give 86 px.
            ucPronance.Height = c*42+2;
        }

        /// <summary>
        /// Speaks a pinyin key through the asynchronous speech call and logs any exception instead
        /// of throwing it.
        /// </summary>
        private void pronanceLabelText(string pyin)
        {
            try
            {
                SpeechFactory.GetInstance().GetProSvr().SpeakAsyc(pyin, true);
            }
            catch (Exception e)
            {
                _logger.Warn(e);
            }
        }
        /// <summary>
        /// Takes the first run of lowercase letters and an optional single digit; for example,
        /// "cha1" becomes "cha;1;" followed by the character, and input with no match gives ";;"
        /// followed by the character.
        /// </summary>
        private string structPyin(string pyin)
        {
            var regpy = new Regex(@"([a-z]+)([0-9]{0,1})");
            var m = regpy.Match(pyin);
            return string.Format("{0};{1};{2}",m.Groups[1],m.Groups[2],_hanziModel.char_acter);
        }
        /// <summary>
        /// 选择笔顺
        /// </summary>
        private void setSelectedStrock(LabelEx olb,LabelEx lb)
        {
            // olb is a local copy, so _selectedStrock must be assigned explicitly for the next
            // call to see the new label.
            if (olb != null)
                olb.Selected = false;
            olb = lb;
            olb.Selected = true;
            _selectedStrock = olb;
        }

        /// <summary>
        /// Same pattern as setSelectedStrock, but it tracks the reading labels through
        /// _selectedPyin.
        /// </summary>
        private void setSelectedPyin(LabelEx olb, LabelEx lb)
        {
            if (olb != null)
                olb.Selected = false;
            olb = lb;
            olb.Selected = true;
            _selectedPyin = olb;
        }

        /// <summary>
        /// Called first from the Disposed handler, before disposeImg and DisposeRef.
        /// </summary>
        private void RemoveEvent()
        {
            btnexit.Click -= (o, e) =>
            {
                Close();
            };
            this.Disposed -= (o, e) =>
            {
                RemoveEvent();
            };
            btnPronunciation.Click -= (o, e) =>
            {
                ucPronance.Visible = !ucPronance.Visible;
            };
            btnstrokes.Click -= (o, e) =>
            {
                ucStrock.Visible = !ucStrock.Visible;
            };
            ucStrokes1.EventStrock -= (o, e) =>
            {
            };
            btnRadical.Click -= (o, e) =>
            {
                SetMemo(string.Format("部首:{0}", "月"));
            };
            btnStructure.Click -= (o, e) =>
            {
                SetMemo(string.Format("{0}", "左右结构"));
            };
        }
        #endregion
    }
}
