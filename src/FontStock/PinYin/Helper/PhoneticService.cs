using System;
using System.Drawing;
using System.IO;
using DorlaTo.CommonCon.Strock;
using WeifenLuo.WinFormsUI.AudioVideoCtl;

namespace FontStock.PinYin.Helper
{
    /// <summary>
    /// Entry to the character dictionary, the font the characters are drawn in and the recorded
    /// pinyin sounds.
    /// </summary>
    public class PhoneticService
    {
        private static PhoneticService _instance;
        private IPhonetic _phonetic;
        private Font _defaultFont;

        public static PhoneticService GetInstance()
        {
            if (_instance == null)
            {
                _instance = new PhoneticService();
            }
            return _instance;
        }

        public PhoneticService()
        {
            PinYinSvr = new PinYinSoundService();
        }

        /// <summary>
        /// The dictionary look-ups.
        /// </summary>
        public IPhonetic GetPhoneticSvr()
        {
            return _phonetic ?? (_phonetic = new PhoneticDB());
        }

        /// <summary>
        /// Font of the character glyphs (KaiTi, else SimSun, else the default family), 200 pixels.
        /// </summary>
        public Font DefaultFont
        {
            get
            {
                if (_defaultFont == null)
                {
                    FontFamily family = null;
                    foreach (string name in new[] { "楷体", "KaiTi", "宋体", "SimSun" })
                    {
                        try { family = new FontFamily(name); break; }
                        catch (ArgumentException) { }
                    }
                    _defaultFont = new Font(family ?? FontFamily.GenericSerif, 200f, FontStyle.Regular, GraphicsUnit.Pixel);
                }
                return _defaultFont;
            }
        }

        /// <summary>
        /// Plays the recorded pinyin syllables.
        /// </summary>
        public PinYinSoundService PinYinSvr { get; private set; }
    }

    /// <summary>
    /// Plays the recording of a pinyin syllable with its tone ("cha1"), found as
    /// sound\pinyin\cha1.mp3 (or .wav) below the program folder.
    /// </summary>
    public class PinYinSoundService
    {
        private VlcPlayer _player;

        public string SoundPath { get; set; }

        public PinYinSoundService()
        {
            SoundPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sound", "pinyin");
        }

        /// <summary>
        /// The file of a syllable, or null when there is none.
        /// </summary>
        public string GetSoundFile(string pinyin)
        {
            foreach (string ext in new[] { ".mp3", ".wav" })
            {
                string file = Path.Combine(SoundPath, pinyin + ext);
                if (File.Exists(file)) return file;
            }
            return null;
        }

        public void pronounce(string pinyin)
        {
            string file = GetSoundFile(pinyin);
            if (file == null)
                throw new FileNotFoundException("no pinyin sound", pinyin);
            if (_player == null)
                _player = new VlcPlayer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins"));
            _player.PlayFile(file);
        }
    }
}
