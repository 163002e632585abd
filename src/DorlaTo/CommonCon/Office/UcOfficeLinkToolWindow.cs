/*
 * A toolbar of three picture buttons shown over an Office link control. Edit and preview open the
 * current control's file through an OfficeObjectAction in the Edit or Normal state. Delete sends
 * the global Deleted editor command for that control. The window reports a fixed size and
 * positions itself horizontally centred on the control.
 */
using System;
using System.Drawing;
using DorlaTo.Common;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Res;
using DorlaTo.ICore;
using DorlaTo.ICore.ITeach;
using DorlaTo.ModelService.TeachAction.ObjectAction;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.CommonCon.Office
{
    public partial class UcOfficeLinkToolWindow : TeachToolWindow
    {
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        OfficeObjectAction objAction;

        /// <summary>
        /// Matches the 234x40 layout of the designer.
        /// </summary>
        Size _norMalSize = new Size  (234, 40);
        public UcOfficeLinkToolWindow(DorlaTo.ICore.Bus.ITeachBus teachBus)
        {
            InitializeComponent();
            InitImage();
            AddEvent();
            // The handlers attached by AddEvent read objAction only when clicked, so assigning it
            // after AddEvent still works; it is null if the bus returns another action type.
            objAction = teachBus.CreateObjectModelAction("Office") as OfficeObjectAction;
        }
     

        /// <summary>
        /// The preview button also uses its up image when disabled; edit and delete have no
        /// disabled image set here.
        /// </summary>
        private void InitImage()
        {
            BackgroundImage = ImageResource.teach_jhzt_edit_background;
            picBtn_edit.DownImage = ImageResource.teach_jhzt_edit_down;
            picBtn_edit.NormalImage = ImageResource.teach_jhzt_edit_up;
            picBtn_edit.SelectedImage = ImageResource.teach_jhzt_edit_up;
            picBtn_preview.DownImage = ImageResource.teach_jhzt_preview_button_down;
            picBtn_preview.NormalImage = ImageResource.teach_jhzt_preview_button_up;
            picBtn_preview.SelectedImage = ImageResource.teach_jhzt_preview_button_up;
            picBtn_preview.DisenabledImage = ImageResource.teach_jhzt_preview_button_up;
            picBtn_delete.DownImage = ImageResource.teach_jhzt_delete_button_down;
            picBtn_delete.NormalImage = ImageResource.teach_jhzt_delete_button_up;
            picBtn_delete.SelectedImage = ImageResource.teach_jhzt_delete_button_up;
        }

       
        public override System.Drawing.Size WindowSize
        {
            get
            {
                return  _norMalSize;
            }
        }

       
        /// <summary>
        /// Centres the window on the control with no vertical offset: a 173-wide control and a
        /// 234-wide view give 86-117=-31.
        /// </summary>
        public override System.Drawing.Point LocationOffset(System.Drawing.Size ctlSize)
        {
            return new System.Drawing.Point(ctlSize.Width / 2 - View.Width / 2, 0);
        }

       
        public override void Show(ITeachControl control)
        {
            base.Show(control);
        }

        /// <summary>
        /// Any exception while attaching handlers is logged with its message rather than thrown to
        /// the constructor.
        /// </summary>
        public void AddEvent()
        {
            try
            {
                this.picBtn_edit.Click += (o, e) =>
                {
                    // CurrentTeachControl is resolved when the button is clicked, not when the
                    // handler is attached.
                    objAction.OpenFile(CurrentTeachControl<ITeachControl>().Model, CoursewareState.Edit);
                };
                this.picBtn_preview.Click += (o, e) =>
                {
                    objAction.OpenFile(CurrentTeachControl<ITeachControl>().Model, CoursewareState.Normal);
                };
                this.picBtn_delete.Click += (o, e) =>
                {
                    // Deletion goes through the global command service instead of calling the
                    // action directly.
                    MyApp.CommandService.GlobalInvoke(StandardCommands.EditorObject.Deleted, this.CurrentTeachControl<ITeachControl>());
                };

                // removeEvent runs when this window is disposed.
                this.Disposed += (o, e) => { removeEvent(); };
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("AddEvent失败：{0}", ex.Message);
            }
        }

        private void removeEvent()
        {
            this.picBtn_edit.Click -= (o, e) =>{  };
            this.picBtn_preview.Click -= (o, e) => { };
            this.picBtn_delete.Click -= (o, e) => { };

            this.Disposed -= (o, e) => {  };
        }
    }
}
