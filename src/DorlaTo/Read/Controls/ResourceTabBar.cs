/*
 * Shows a vertical bar of three ResourceTab controls (system, my and shared resources) that acts
 * like a radio group. Clicking a tab selects it, clears the other two and raises
 * ResourceTabSelectionChanged with the clicked tab's ResType. The constructor gives every tab the
 * same pair of bitmaps and starts with the system tab selected. CancleButtonSelected lets callers
 * clear one tab without raising the event.
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common.Res;
using DorlaTo.Read.View;
using DorlaTo.Read.Controls;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// 资源 Tab 条
    /// </summary>
    public partial class ResourceTabBar : System.Windows.Forms.UserControl
    {
        public ResourceTabBar()
        {
            InitializeComponent();

            /* 启动时设置图片的背景 */
            System.Drawing.Bitmap normalImage = ImageResource.read_controls_restab_up;
            System.Drawing.Bitmap selectedImage = ImageResource.read_controls_restab_selected;


            // The \r\n after each character makes the label print the four-character caption as a
            // vertical column.
            picSysResource.Text = "系\r\n统\r\n资\r\n源";
            picMyResource.Text = "我\r\n的\r\n资\r\n源";
            picResourceShare.Text = "同\r\n伴\r\n分\r\n享"; 


            // All three tabs share the same two Bitmap objects.
            picSysResource.NormalImage = picMyResource.NormalImage = picResourceShare.NormalImage = normalImage;
            picSysResource.SelectedImage = picMyResource.SelectedImage = picResourceShare.SelectedImage = selectedImage;

            /* 默认实现 Tab 1 初始化完成事件*/
            picSysResource.IsSelected = true;
            // The designer already set these to false while the images were still null. Setting
            // them again here applies the normal background image.
            picMyResource.IsSelected = false;
            picResourceShare.IsSelected = false;

            // One handler serves all three tabs and tells them apart by the sender's
            // ResourceTabType, not by which field raised the event.
            picSysResource.OnResourceTabClick += new EventHandler<EventArgs>(OnResourceTabClick);
            picMyResource.OnResourceTabClick += new EventHandler<EventArgs>(OnResourceTabClick);
            picResourceShare.OnResourceTabClick += new EventHandler<EventArgs>(OnResourceTabClick);
        }

        /// <summary>
        /// 取消按钮选中状态
        /// </summary>
        public void CancleButtonSelected(ResType type)
        {
            // Clears only the given tab and raises no event, so afterwards no tab may be selected.
            // An unknown type does nothing.
            switch (type)
            {
                case ResType.sysResource:
                    {
                        this.picSysResource.IsSelected = false;
                        break;
                    }
                case ResType.myResource:
                    {
                        this.picMyResource.IsSelected = false;
                        break;
                    }
                case ResType.shareResource:
                    {
                        this.picResourceShare.IsSelected = false;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Subscribers get this bar as sender and a ResourceTabSelectionChangedEventArgs.
        /// </summary>
        public event ResourceTabSelectionChangedHandler ResourceTabSelectionChanged;
        private void OnResourceTabClick(object sender, EventArgs e)
        {
            // The sender is the ResourceTab that raised OnResourceTabClick. For example, clicking
            // picMyResource gives myResource and leaves only that tab selected.
            ResType clickedResType = (sender as ResourceTab).ResourceTabType;
            switch (clickedResType)
            {
                case ResType.sysResource:
                    {
                        this.picSysResource.IsSelected = true;
                        this.picResourceShare.IsSelected = false;
                        this.picMyResource.IsSelected = false;
                        break;
                    }
                case ResType.myResource:
                    {
                        this.picSysResource.IsSelected = false;
                        this.picResourceShare.IsSelected = false;
                        this.picMyResource.IsSelected = true;
                        break;
                    }
                case ResType.shareResource:
                    {
                        this.picSysResource.IsSelected = false;
                        this.picResourceShare.IsSelected = true;
                        this.picMyResource.IsSelected = false;
                        break;
                    }
                // For a type outside the three cases, the selection stays as it was, but the event
                // below still fires.
                default:
                    break;
            }
            // Fires on every click, including a click on the tab that was already selected.
            if (ResourceTabSelectionChanged != null)
            {
                this.ResourceTabSelectionChanged(this, new ResourceTabSelectionChangedEventArgs()
                {
                    SelectedResourceType = clickedResType
                });
            }
        }
    }

    /// <summary>
    /// Tab 切换事件参数
    /// </summary>
    public class ResourceTabSelectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The ResType of the clicked tab, copied from its ResourceTabType.
        /// </summary>
        public ResType SelectedResourceType { set; get; }
    }
}
