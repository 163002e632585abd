using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Schedule.UcModules
{
    /// <summary>
    /// The date strip of the home page: the chosen day, with buttons to the day before and after;
    /// a change is reported by EventActionDateChanged.
    /// </summary>
    public class UCWeather : UserControl
    {
        private readonly Label lblDate;
        private DateTime _date = DateTime.Now.Date;

        public event Action<DateTime> EventActionDateChanged;

        public UCWeather()
        {
            var pnlDate = new Panel { Dock = DockStyle.Top, Height = 36 };
            var btnPrev = new Button { Text = "<", Size = new Size(28, 26), Location = new Point(4, 5) };
            lblDate = new Label { AutoSize = false, Size = new Size(200, 26), Location = new Point(36, 5), TextAlign = ContentAlignment.MiddleCenter };
            var btnNext = new Button { Text = ">", Size = new Size(28, 26), Location = new Point(240, 5) };
            btnPrev.Click += (s, e) => SelectDate(_date.AddDays(-1));
            btnNext.Click += (s, e) => SelectDate(_date.AddDays(1));
            pnlDate.Controls.AddRange(new Control[] { btnPrev, lblDate, btnNext });
            Controls.Add(pnlDate);
            RefreshHead();
        }

        public DateTime SelectedCourseDate
        {
            get { return _date; }
        }

        public void SelectDate(DateTime date)
        {
            _date = date.Date;
            RefreshHead();
            if (EventActionDateChanged != null)
            {
                EventActionDateChanged(_date);
            }
        }

        /// <summary>
        /// Shows the chosen day again.
        /// </summary>
        public void RefreshHead()
        {
            lblDate.Text = _date.ToString("yyyy年M月d日 dddd");
        }
    }

    /// <summary>
    /// The date strip with the weather page of the setting "weatherUrl" below it (none while the
    /// address is empty).
    /// </summary>
    public class UCWeatherTC : UCWeather
    {
        private WebBrowser webWeather;
        private string _weatherUrl;

        public string WeatherUrl
        {
            get { return _weatherUrl; }
            set
            {
                _weatherUrl = value;
                Uri uri;
                if (!string.IsNullOrEmpty(value) && Uri.TryCreate(value, UriKind.Absolute, out uri))
                {
                    if (webWeather == null)
                    {
                        webWeather = new WebBrowser { Dock = DockStyle.Fill, ScrollBarsEnabled = false };
                        Controls.Add(webWeather);
                        webWeather.BringToFront();
                    }
                    webWeather.Navigate(uri);
                }
            }
        }
    }
}
