using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DorlaTo.Schedule.Curriculas
{
    /// <summary>
    /// Input of a lesson's time: start and end as "HH:mm" in two masked boxes.
    /// </summary>
    public class UcDateInput : UserControl
    {
        protected MaskedTextBox mktime1;
        protected MaskedTextBox mktime2;
        private Label lblTo;

        public UcDateInput()
        {
            mktime1 = new MaskedTextBox { Mask = "00:00", Width = 44, Location = new Point(0, 0), BorderStyle = BorderStyle.None };
            lblTo = new Label { Text = "-", AutoSize = true, Location = new Point(46, 0) };
            mktime2 = new MaskedTextBox { Mask = "00:00", Width = 44, Location = new Point(56, 0), BorderStyle = BorderStyle.None };
            Controls.Add(mktime1);
            Controls.Add(lblTo);
            Controls.Add(mktime2);
        }

        /// <summary>
        /// True for a complete time of day "HH:mm".
        /// </summary>
        protected bool checkmasktext(string text)
        {
            DateTime time;
            return DateTime.TryParseExact(text, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
        }

        /// <summary>
        /// True when both times are complete and the lesson ends after it starts; an end not after
        /// the start is refused with a message.
        /// </summary>
        protected bool checkdate()
        {
            if (!checkmasktext(mktime1.Text) || !checkmasktext(mktime2.Text))
            {
                return false;
            }
            if (string.CompareOrdinal(mktime2.Text, mktime1.Text) <= 0)
            {
                MessageBox.Show("下课时间必须晚于上课时间！");
                return false;
            }
            return true;
        }
    }
}
