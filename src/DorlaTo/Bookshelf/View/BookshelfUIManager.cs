/*
 * Shows the bookshelf as a borderless 360×350 popup that holds a DorlaToList and is owned by the
 * main window. One popup is reused while its handle exists, and later calls only move it to the
 * given point. Moving the main window places the popup 75 pixels right of and 115 pixels below the
 * window's corner. When the popup loses focus it closes, unhooks that handler and clears the
 * field, unless a book is being opened from the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Bookshelf.View;
using DorlaTo.Common.Controls;
using DorlaTo.ICore.UI;

namespace DorlaTo.Bookshelf.View
{
    /// <summary>
    /// 书架UI界面，实现相应的方法
    /// </summary>
    public class BookshelfUIManager : IBookshelfUI
    {
        Form popup;
        Form mainView;

        public bool ShowBookModel(Point point)
        {
            try
            {
                // Rebuilds the popup when it has been cleared by deactivation or never got a
                // handle.
                if (popup==null||popup.IsHandleCreated == false)
                {
                    popup = new Form();
                    this.popup.Font = new Font("宋体", 12F, GraphicsUnit.Pixel);
                    this.popup.FormBorderStyle = FormBorderStyle.None;

                    var uclist = new DorlaToList();
                    uclist.Dock = DockStyle.Fill;
                    popup.Controls.Add(uclist);
                    popup.Width = 360;
                    popup.Height = 350;
                    uclist.GetMemoryBookData();
                    // Uses the process's main window if it maps to a Form; otherwise it falls back
                    // to the UI layer's MainUI.
                    mainView = Control.FromHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle) as Form ?? DorlaTo.Platform.Core.Service.FacadeExtension.UILayer(DorlaTo.Platform.Core.App.MyApp.Facade).MainUI as Form;
                    EventHandler onLocationChanged = (o, e) =>
                        {
                            if (popup == null || !popup.IsHandleCreated)
                                return;
                            popup.Location = new Point(mainView.Location.X + 75, mainView.Location.Y + 115);
                        };
                    mainView.LocationChanged += onLocationChanged;
                    popup.Deactivate += (o, e) =>
                    {
                        // While a book is opening, the popup stays alive, so the open can close
                        // its parent form itself.
                        if (uclist.IsOpened) return;

                        popup.Close();
                        mainView.LocationChanged -= onLocationChanged;
                        popup = null;
                    };
                    popup.Owner = mainView;
                    popup.Show();
                    popup.Location = point;
                }
                else
                {
                    popup.Location = point;
                }
            }
            catch (Exception)
            {
            }
            // Returns true on every path, including after a caught exception.
            return true;
        }
    }
}
