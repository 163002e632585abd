/*
 * Shows a borderless 360×350 popup holding a DorlaToList at a given screen point. It builds the
 * popup on first use or once its handle is gone, and otherwise only moves the existing one. The
 * popup is owned by the process's main window and follows that window at a fixed offset when it
 * moves. It closes itself when it loses focus, unless the list reports that it is open.
 */
using System;
using System.Drawing;
using DorlaTo.Common.Global;
using DorlaTo.Common.Enums;

namespace DorlaTo.Bookshelf.View
{
    /// <summary>
    /// 看本弹出控件
    /// </summary>
    public class BookshelfUIManager : ICore.UI.IBookshelfUI
    {
        /// <summary>
        /// The popup form; when it is null or has no handle, the next call builds a new one.
        /// </summary>
        System.Windows.Forms.Form f1;
        System.Windows.Forms.Form mainView;
        #region ICore.UI.IBookshelfUI 成员

        public bool ShowBookModel(System.Drawing.Point point)
        {
            try
            {
                // The handle check also catches a form that was closed but whose field was not
                // reset to null.
                if (f1 == null || !f1.IsHandleCreated)
                {
                    f1 = new System.Windows.Forms.Form();
                    f1.Font = new System.Drawing.Font("宋体", 12,GraphicsUnit.Pixel);
                    f1.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    var uclist = new DorlaToList();
                    uclist.Dock = System.Windows.Forms.DockStyle.Fill;
                    f1.Controls.Add(uclist);
                    f1.Width = 360;
                    f1.Height = 350; uclist.GetMemoryBookData();
                    mainView = System.Windows.Forms.Form.FromHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle) as System.Windows.Forms.Form;
                    mainView.LocationChanged += (o, e) =>
                    {
                        if (f1 == null || !f1.IsHandleCreated)
                        {
                            return;
                        }
                        // Keeps the popup 75 pixels right of and 115 pixels below the main
                        // window's top-left corner; for example, a window at (200, 100) puts the
                        // popup at (275, 215).
                        f1.Location = new System.Drawing.Point(mainView.Location.X + 75, mainView.Location.Y + 115);
                    };
                    f1.Deactivate += (o, e) =>
                    {
                        // While the list reports IsOpened, losing focus leaves the popup on
                        // screen.
                        if (uclist.IsOpened == true)
                        {
                            return;
                        }
                        f1.Close();
                        mainView.LocationChanged -= (s, v) =>
                        {
                        };
                        f1 = null;
                    };
                    f1.Owner = mainView;
                    f1.Show();
                    // Set after Show, so it overrides wherever Show placed the form.
                    f1.Location = point;
                }
                else
                {
                    f1.Location = point;
                }
            }
            catch (System.Exception e)
            {

            }
            return true;
        }

        #endregion
    }
}
