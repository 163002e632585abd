using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.LearningDB;
using DorlaTo.Model.TeachModel.Object;
using FontStock;
using FontStock.PinYin.Helper;

namespace DorlaTo.CommonCon.Strock
{
    /// <summary>
    /// Stroke element on a page: one UcStrokeWithPhonetic (character with its pinyin) per character
    /// of HanziText, side by side. Clicking a character opens its stroke window (FrmHanziInfo).
    /// The characters and readings are kept in the model's ChineseEntity.
    /// </summary>
    public class UcHanziStroke : TeachControl
    {
        private const string DefaultHanzi = "啊";
        private readonly FlowLayoutPanel _panel;
        private string _hanziText = "";

        public UcHanziStroke(ITeachControlType controlType)
        {
            ControlType = controlType;
            BackColor = Color.White;
            _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Margin = Padding.Empty };
            Controls.Add(_panel);
            Size = new Size(270, 512);
            Resize += (s, e) => LayoutItems();
        }

        /// <summary>
        /// The characters shown; setting it looks each one's reading up in the dictionary.
        /// </summary>
        public string HanziText
        {
            get { return _hanziText; }
            set
            {
                _hanziText = value ?? "";
                HanziEntity entity = new HanziEntity { hanzi = _hanziText, hanzidata = new List<HanziDataObj>() };
                foreach (char c in _hanziText)
                    entity.hanzidata.Add(LookUp(c.ToString()));
                ShowEntity(entity);
                SaveData();
            }
        }

        /// <summary>
        /// Reading of one character: the first of the dictionary's readings.
        /// </summary>
        public static HanziDataObj LookUp(string chinese)
        {
            HanziDataObj data = new HanziDataObj { Chinese = chinese, DisplayPinYin = "", Pronunciation = "" };
            word w = PhoneticService.GetInstance().GetPhoneticSvr().FindWordBy(chinese);
            if (w != null && w.char_acter == chinese)
            {
                data.DisplayPinYin = (w.phoneticnotation ?? "").Split(';')[0];
                data.Pronunciation = (w.pronunciation ?? "").Split(';')[0];
            }
            return data;
        }

        private void ShowEntity(HanziEntity entity)
        {
            _hanziText = entity.hanzi ?? "";
            _panel.SuspendLayout();
            foreach (Control c in _panel.Controls.Cast<Control>().ToList())
                c.Dispose();
            foreach (HanziDataObj data in entity.hanzidata ?? new List<HanziDataObj>())
            {
                UcStrokeWithPhonetic item = new UcStrokeWithPhonetic();
                item.Margin = Padding.Empty;
                item.ChineseChar = data.Chinese;
                item.Hanyupinyin = data.DisplayPinYin;
                item.Enunciation = data.Pronunciation;
                item.MouseClick += Item_MouseClick;
                _panel.Controls.Add(item);
            }
            _panel.ResumeLayout();
            LayoutItems();
        }

        private void LayoutItems()
        {
            int n = _panel.Controls.Count;
            if (n == 0) return;
            foreach (Control c in _panel.Controls)
                c.Size = new Size(Math.Max(1, ClientSize.Width / n), Math.Max(1, ClientSize.Height));
        }

        private void Item_MouseClick(object sender, MouseEventArgs e)
        {
            UcStrokeWithPhonetic item = (UcStrokeWithPhonetic)sender;
            if (item.CheckSelctedArea(e.Location) < 0) return;
            using (FrmHanziInfo frm = new FrmHanziInfo(item.ChineseChar, item.Hanyupinyin))
            {
                frm.WindowState = FormWindowState.Maximized;
                frm.ShowDialog();
            }
        }

        public override void LoadControl()
        {
            base.LoadControl();
            StrockToolObject obj = Model as StrockToolObject;
            if (obj != null && obj.ChineseEntity != null)
                ShowEntity(obj.ChineseEntity);
            else
                HanziText = obj != null && !string.IsNullOrEmpty(obj.Hanzi) ? obj.Hanzi : DefaultHanzi;
        }

        public override void SaveData()
        {
            StrockToolObject obj = Model as StrockToolObject;
            if (obj == null) return;
            HanziEntity entity = new HanziEntity { hanzi = _hanziText, hanzidata = new List<HanziDataObj>() };
            foreach (UcStrokeWithPhonetic item in _panel.Controls)
                entity.hanzidata.Add(new HanziDataObj { Chinese = item.ChineseChar, DisplayPinYin = item.Hanyupinyin, Pronunciation = item.Enunciation });
            obj.ChineseEntity = entity;
            base.SaveData();
        }
    }
}
