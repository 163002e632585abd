using System.Drawing;
using System.Windows.Forms;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.TeachModel.Object;

namespace DorlaTo.CommonCon.Annimal
{
    /// <summary>
    /// Flash animation element on a page: the swf player of the controls library showing the
    /// element's file (the model's MovieFile, else its resource file).
    /// </summary>
    public class UcSWFPlayer : TeachControl, IUcSWFPlayer
    {
        private readonly WeifenLuo.WinFormsUI.FlashCtrl.UcSWFPlayer _player;

        public UcSWFPlayer(ITeachControlType controlType)
        {
            ControlType = controlType;
            _player = new WeifenLuo.WinFormsUI.FlashCtrl.UcSWFPlayer { Dock = DockStyle.Fill };
            Controls.Add(_player);
            Size = new Size(320, 240);
        }

        public override void LoadControl()
        {
            base.LoadControl();
            MovieObject movie = Model as MovieObject;
            LoadFile(movie != null && !string.IsNullOrEmpty(movie.MovieFile) ? movie.MovieFile : Model.ResourceFileName);
        }

        public override Rectangle GetPreviewToolBound()
        {
            return new Rectangle(0, Height, Width > 531 ? Width : 531, 45);
        }

        public string FileName
        {
            get { return _player.FileName; }
        }

        public bool IsPlaying
        {
            get { return _player.IsPlaying; }
        }

        public int CurrentFrame { get; private set; }

        public void LoadFile(string path)
        {
            CurrentFrame = 0;
            _player.LoadFile(path);
        }

        public void Play()
        {
            _player.Play();
        }

        /// <summary>
        /// Stops where it is; Play goes on from there.
        /// </summary>
        public void Pause()
        {
            _player.Stop();
        }

        /// <summary>
        /// Stops and goes back to the first frame.
        /// </summary>
        public void Stop()
        {
            _player.Stop();
            CurrentFrame = 0;
            _player.LoadFile(_player.FileName);
        }

        public void ScrollFrame(int frame)
        {
            CurrentFrame = frame < 0 ? 0 : frame;
        }
    }
}
