/*
 * Paints like a normal status strip, but an exception thrown from base painting is caught and
 * logged with the displayed item count, message and stack trace instead of propagating.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Design;
using log4net;


namespace DorlaTo.Core.View
{
    public class UcStatusStrip : StatusStrip
    {
        private ILog _logger = LogManager.GetLogger("UcStatusStrip");

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("状态栏出现错误->{0},{1},{2}", DisplayedItems.Count, ex.Message, ex.StackTrace);
            }
        }
    }
}
