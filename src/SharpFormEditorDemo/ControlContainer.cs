using System;
using System.Drawing;
using System.IO;
using System.Linq.Expressions;
using System.Windows.Forms;
using DorlaTo.ICore.ITeach;
using DorlaTo.Model.ResModel;
using DorlaTo.Teach.VModel;

namespace SharpFormEditorDemo
{
    /// <summary>
    /// The page canvas of the lesson designer and of the preview: it holds the page's objects
    /// (ITeachControl views) and lays each one out from the fractions of the page size kept on
    /// its model, at the view model's standard size times its scale factor.
    /// </summary>
    public class ControlContainer : Panel
    {
        /// <summary>
        /// True while ScaleCore moves and sizes the objects, so that FrmPage does not write
        /// these scaled bounds back into the models.
        /// </summary>
        public static bool IsSizeChanging { get; private set; }

        private ITeachViewModel _viewModel;
        private ResourceModel _backgroundImageResource;

        public ControlContainer(ITeachViewModel viewModel)
        {
            _viewModel = viewModel;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            DoubleBuffered = true;
        }

        /// <summary>
        /// Gives the page number of the page model shown here.
        /// </summary>
        public Func<int> PageNumberGetMethod { get; set; }

        /// <summary>
        /// The page number of the page model shown here; 0 when no page model is set.
        /// </summary>
        public int PageNumber
        {
            get { return PageNumberGetMethod == null ? 0 : PageNumberGetMethod(); }
        }

        /// <summary>
        /// The template background of the page; the image is read from the resource file, and a
        /// missing file leaves the page without a background image.
        /// </summary>
        public ResourceModel BackgroundImageResource
        {
            get { return _backgroundImageResource; }
            set
            {
                _backgroundImageResource = value;
                Image old = BackgroundImage;
                BackgroundImage = LoadImage(value);
                if (old != null && old != BackgroundImage)
                {
                    old.Dispose();
                }
            }
        }

        private static Image LoadImage(ResourceModel res)
        {
            if (res == null)
            {
                return null;
            }
            string file = res.GetFullFileName();
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                return null;
            }
            try
            {
                // Read through a copy, so that the file is not held open while it is shown.
                using (var ms = new MemoryStream(File.ReadAllBytes(file)))
                using (var img = Image.FromStream(ms))
                {
                    return new Bitmap(img);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The page size at the current scale: the standard size times the scale factor, or the
        /// present size while no standard size is set.
        /// </summary>
        public Size GetScaleSize()
        {
            if (_viewModel == null || _viewModel.StandardSize.IsEmpty)
            {
                return Size;
            }
            float factor = _viewModel.GetScaleFactorCallback == null ? 1f : _viewModel.GetScaleFactorCallback();
            return new Size((int)(_viewModel.StandardSize.Width * factor), (int)(_viewModel.StandardSize.Height * factor));
        }

        /// <summary>
        /// Sizes the page to the scaled size and lays its objects out from their models.
        /// </summary>
        public void ScaleCore()
        {
            Size size = GetScaleSize();
            IsSizeChanging = true;
            try
            {
                SuspendLayout();
                Size = size;
                foreach (Control c in Controls)
                {
                    ITeachControl teach = c as ITeachControl;
                    if (teach == null || teach.Model == null)
                    {
                        continue;
                    }
                    c.Location = new Point((int)(teach.Model.ScaleX * size.Width), (int)(teach.Model.ScaleY * size.Height));
                    if (teach.Model.UseScale)
                    {
                        c.Size = new Size((int)(teach.Model.ScaleWidth * size.Width), (int)(teach.Model.ScaleHeight * size.Height));
                    }
                }
                ResumeLayout(false);
            }
            finally
            {
                IsSizeChanging = false;
            }
            Invalidate(true);
        }

        /// <summary>
        /// The page holds objects only. Mono puts a bare Control in for a native window it no
        /// longer knows (a handle recreated while a paint was pending, e.g. a picture turning
        /// transparent); that one is taken out again.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control.GetType() == typeof(Control)) Controls.Remove(e.Control);
        }

        /// <summary>
        /// Puts an object's view on the page, above the objects already there.
        /// </summary>
        public void AddObject(Control view)
        {
            Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// Binds a property of the page to a property of a model, e.g. the page colour to the
        /// page model's BackColor.
        /// </summary>
        public Binding Bind<TModel, TControlValue, TValue>(TModel model, Expression<Func<ControlContainer, TControlValue>> controlProperty,
            Expression<Func<TModel, TValue>> modelProperty, bool formattingEnabled, DataSourceUpdateMode updateMode)
        {
            var binding = new Binding(MemberName(controlProperty.Body), model, MemberName(modelProperty.Body), formattingEnabled, updateMode);
            DataBindings.Add(binding);
            // Mono's simple binding doesn't follow the model's change notice: the value is read again on it.
            var notify = model as System.ComponentModel.INotifyPropertyChanged;
            if (notify != null)
                notify.PropertyChanged += (s, e) => { if (!IsDisposed && e.PropertyName == binding.BindingMemberInfo.BindingField) binding.ReadValue(); };
            return binding;
        }

        private static string MemberName(Expression body)
        {
            var unary = body as UnaryExpression;
            if (unary != null) body = unary.Operand;
            return ((MemberExpression)body).Member.Name;
        }

        /// <summary>
        /// Draws the page with its objects into the given graphics (the page thumbnail);
        /// hdc is the device context that the caller took from it.
        /// </summary>
        public void Print(Graphics graphics, IntPtr hdc)
        {
            if (Width <= 0 || Height <= 0)
            {
                return;
            }
            using (Graphics g = hdc == IntPtr.Zero ? null : Graphics.FromHdc(hdc))
            {
                Draw(this, g ?? graphics, Point.Empty);
            }
        }

        /// <summary>
        /// Draws a control and then its children over it, the back ones first (Mono's
        /// DrawToBitmap draws the control alone).
        /// </summary>
        internal static void Draw(Control control, Graphics graphics, Point at)
        {
            if (control.Width <= 0 || control.Height <= 0) return;
            using (Bitmap bmp = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bmp, new Rectangle(Point.Empty, control.Size));
                graphics.DrawImage(bmp, at.X, at.Y, control.Width, control.Height);
            }
            for (int i = control.Controls.Count - 1; i >= 0; i--)
            {
                Control child = control.Controls[i];
                if (child.Visible) Draw(child, graphics, new Point(at.X + child.Left, at.Y + child.Top));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _viewModel = null;
                PageNumberGetMethod = null;
            }
            base.Dispose(disposing);
        }
    }
}
