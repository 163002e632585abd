/*
 * Drives the shared paging, tile list, button, panel, message box and weak-event controls through
 * their public members and, where events are protected, through reflection. Each test sets a
 * control up, makes the calls a screen or user would make, then checks page numbers, visible
 * items, event counts or pixel colours. The pager checks follow one controller and its two views.
 * The list checks follow UcList's own paging control as it brings the panel of the current page to
 * the front. Small stub types stand in for thumbnails and tile data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Controls.CustomList;
using DorlaTo.Common.Controls.TrunPage;
using DorlaTo.Common.ICore;
using Xunit;

namespace DorlaTo.Tests.Controls
{
    /// <summary>
    /// The paging, list and button rules that the screens rest on, driven through the controls.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>
        /// A thumbnail model without an image; the pager needs only how many there are.
        /// </summary>
        private class Thumb : IThumbsModel
        {
            public string ImagePath { get { return null; } }
        }

        /// <summary>
        /// Remove is redeclared to match the interface; both calls pass straight to List.
        /// </summary>
        private class ThumbList : List<IThumbsModel>, IThumbsModelList
        {
            public void AddRange(params IThumbsModel[] models) { base.AddRange(models); }
            public new bool Remove(IThumbsModel item) { return base.Remove(item); }
        }

        /// <summary>
        /// Public with public properties, because UcList reads each tile's values by the property
        /// names set as its data members.
        /// </summary>
        public class Tile
        {
            public Image Image { get; set; }
            public string Comment { get; set; }
            public int SortNo { get; set; }
            public bool CanClose { get; set; }
        }

        /// <summary>
        /// Finds the protected handler whose one parameter has the argument's exact type, then
        /// calls it. EventArgs.Empty therefore selects OnClick(EventArgs).
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        [Fact]
        public void PagerControllerKeepsEveryViewOnTheSamePage()
        {
            using (var controller = new PagerController())
            using (var bar = new UcPager())
            using (var list = new FrmComboxPage())
            {
                // Adding the views also sets each view's Controller to this controller.
                controller.AddPageViews(bar, list);
                Assert.Same(controller, bar.Controller);

                var thumbs = new ThumbList();
                thumbs.AddRange(new Thumb(), new Thumb(), new Thumb());
                controller.BindingThumbList(thumbs);
                Assert.Equal(1, bar.PageNumber);
                // Three thumbnails give three pages here, starting on page 1.
                Assert.Equal(3, bar.PageTotal);
                Assert.Equal(1, list.PageNumber);

                // Moving to page 3 of 3 through the controller moves both views.
                controller.ChangePage(this, 3, 3);
                Assert.Equal(3, bar.PageNumber);
                Assert.Equal(3, list.PageNumber);
                // A refresh shows the views the page they are on again.
                controller.RefreshPage();
                Assert.Equal(3, bar.PageNumber);
                Assert.Equal(3, list.PageNumber);

                // An empty list shows page 0 of 0.
                controller.BindingThumbList(new ThumbList());
                Assert.Equal(0, bar.PageNumber);
                Assert.Equal(0, bar.PageTotal);

                var asked = new List<Tuple<int, int, NodeActionType>>();
                controller.PageChanging += (n, t, a) => asked.Add(Tuple.Create(n, t, a));
                // InvokePageChanging passes its three arguments to PageChanging unchanged.
                controller.InvokePageChanging(2, 3, NodeActionType.Selected);
                Assert.Equal(Tuple.Create(2, 3, NodeActionType.Selected), asked.Single());
            }
        }

        [Fact]
        public void PageControlRaisesPageChangedOnlyForAnotherPage()
        {
            using (var pages = new PageControl(true))
            {
                pages.Total = 5;
                var changes = new List<PageIndexChangeEventArgs>();
                pages.PageChanged += (s, e) => changes.Add(e);

                // The first call moves from page 1 to 3. The second asks for the page already
                // shown and raises nothing.
                pages.RefreshData(3);
                pages.RefreshData(3);

                Assert.Single(changes);
                Assert.Equal(3, changes[0].NewIndex);
                // The control starts on page 1, which the event reports as the old index.
                Assert.Equal(1, changes[0].OldIndex);
                Assert.Equal(3, pages.CurrentPage);
            }
        }

        [Fact]
        public void ListShowsEighteenTilesAPageAndTurnsPages()
        {
            using (var list = new UcList())
            {
                list.ImageDataMember = "Image";
                list.CommentDataMember = "Comment";
                list.SortNoDataMember = "SortNo";
                list.CanCloseDataMember = "CanClose";
                // 20 tiles at 18 a page give 2 pages: 18 on the first and 2 on the second.
                list.DataSource = Enumerable.Range(1, 20).Select(i => (object)new Tile { Comment = "t" + i, SortNo = i }).ToList();

                var paging = list.Controls.OfType<CustomPaging>().Single();
                var panels = list.Controls.OfType<UcFlowLayoutPanel>().ToList();
                Assert.Equal(2, paging.PageCount);
                Assert.Equal(1, paging.CurrentPage);
                // IsAddItem marks the add tile, which is left out of these counts.
                Assert.Equal(18, panels[0].Items.Count(i => !i.IsAddItem));
                Assert.Equal(2, panels[1].Items.Count(i => !i.IsAddItem));

                Assert.True(paging.NextPage());
                Assert.Equal(2, paging.CurrentPage);
                // The page shown is the one brought to the front of the list.
                var front = list.Controls.OfType<UcFlowLayoutPanel>().First();
                Assert.Same(panels[1], front);
                // Only the last page shows the add tile.
                Assert.True(panels[1].NullItem.Visible);
                Assert.False(panels[0].NullItem.Visible);

                // NextPage returns false on the last page and leaves the page unchanged; PrevPage
                // moves back and brings the first panel forward.
                Assert.False(paging.NextPage());
                Assert.True(paging.PrevPage());
                Assert.Same(panels[0], list.Controls.OfType<UcFlowLayoutPanel>().First());

                // An empty list keeps its one page when edit mode is switched off.
                list.DataSource = new List<object>();
                list.IsEdit = false;
                Assert.Single(list.Controls.OfType<UcFlowLayoutPanel>());
            }
        }

        [Fact]
        public void ButtonGroupRaisesOneItemClickPerClickAfterItsButtonsAreSetAgain()
        {
            using (var group = new UcButtomGroup())
            {
                var button = new ButtonPEx();
                group.Items = new[] { button };
                // The same items are assigned a second time, which must not leave the button's
                // click counted twice.
                group.Items = new[] { button };
                var clicks = 0;
                group.ItemClick += (s, e) => clicks++;
                // The button's OnClick is protected, so it is called by reflection with a left
                // click.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                Assert.Equal(1, clicks);
            }
        }

        [Fact]
        public void OneHandlerBoundToTwoButtonsUnderOneOwnerHearsBothUntilTheOwnerIsDisposed()
        {
            var owner = new Control();
            var first = new Button();
            var second = new Button();
            var clicks = new List<object>();
            EventHandler handler = (s, e) => clicks.Add(s);
            foreach (var button in new[] { first, second })
                DorlaTo.Common.WeakEvents.EventBinder.Bind<Button, EventHandler, Control>(button, (b, h) => b.Click += h, (b, h) => b.Click -= h, handler, owner, "Disposed");
            first.PerformClick();
            second.PerformClick();
            // The sender recorded for each click shows that both bindings fired, in click order.
            Assert.Equal(new object[] { first, second }, clicks);

            owner.Dispose();
            first.PerformClick();
            second.PerformClick();
            // After the owner is disposed, neither button reaches the handler, so the count stays
            // at 2.
            Assert.Equal(2, clicks.Count);
        }

        [Fact]
        public void ABorderedGradientPanelFollowsItsGradientMode()
        {
            // White on the left fading to black on the right when the mode is horizontal.
            using (var panel = new DorlaTo.Common.Controls.CustomPanle.PanleLinear { Size = new Size(100, 40), Color1 = Color.White, Color2 = Color.Black })
            using (var bitmap = new Bitmap(100, 40))
            {
                panel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
                panel.DrawToBitmap(bitmap, new Rectangle(0, 0, 100, 40));
                // Across the middle row the colour darkens from left to right, and down the middle
                // column it stays the same.
                Assert.True(bitmap.GetPixel(15, 20).R > bitmap.GetPixel(85, 20).R + 100);
                Assert.True(Math.Abs(bitmap.GetPixel(50, 8).R - bitmap.GetPixel(50, 32).R) < 30);
            }
        }

        [Fact]
        public void MessageBoxReturnsTheAnswerOfTheClickedButton()
        {
            var box = new MessageBoxDlg();
            box.InitialData("保存修改吗？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxDlgIcon.Question);
            box.Show();
            // Clicks the button whose text is 否 among those in the button panel.
            box.Controls.Find("pnlButtons", true)[0].Controls.OfType<Button>().Single(b => b.Text == "否").PerformClick();
            Assert.Equal(DialogResult.No, box.DialogResult);
            // The click sets the result and also closes and disposes the box.
            Assert.True(box.IsDisposed);
        }

        [Fact]
        public void SelectModeButtonStaysSelectedUntilCleared()
        {
            using (var sticky = new ButtonEx { Mode = true })
            using (var plain = new ButtonEx())
            {
                // Only the button with Mode set keeps Selected after a click.
                Raise(sticky, "OnClick", EventArgs.Empty);
                Raise(plain, "OnClick", EventArgs.Empty);
                Assert.True(sticky.Selected);
                Assert.False(plain.Selected);

                // Hover and leave do not take the selected look away.
                sticky.NormalImage = new Bitmap(2, 2);
                sticky.SelectedImage = new Bitmap(2, 2);
                Raise(sticky, "OnMouseEnter", EventArgs.Empty);
                Raise(sticky, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(EnumOpr.Select, sticky.State);
                Assert.Same(sticky.SelectedImage, sticky.CurrentImage);

                // Clearing Selected puts back the normal state and image.
                sticky.Selected = false;
                Assert.Equal(EnumOpr.Normal, sticky.State);
                Assert.Same(sticky.NormalImage, sticky.CurrentImage);
            }
        }

        [Fact]
        public void TheReadersSmallToolsGoOnAfterTheSpotlightFailsToStart()
        {
            // The spotlight's program (tool\searchlight.exe) is not installed: its start fails
            // quietly, and stopping it, or starting another tool, which stops the current one first,
            // still works.
            var tools = DorlaTo.Read.ModuleInstance.SmallToolsManager.Instance;
            tools.StratSearchLight();
            tools.StopSearchLight();
            tools.StratSearchLight();
            tools.StopCurrentApp();
        }
    }
}
