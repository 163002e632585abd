/*
 * Hosts the class-creation page inside a dialog browser. The constructor points the page at the
 * server's organisation-name page and reads a script once, which is then injected into every
 * frame. SetControlStyle hands the owning form a layout action. AddClass stores the created
 * class's name and number, records the action and unloads the page. ClassName and ClassNum keep
 * their defaults (null and 0) until AddClass has run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Unity;
using DorlaTo.Common.Extension;
using DorlaTo.Platform.Extensions;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.ICore;
using DorlaTo.ICore.IUserAtionRec;
using DorlaTo.ICore.UI;

#pragma warning disable 1591
namespace DorlaTo.UI.cs.classspace
{
    public class ClassCreateWebPage : DialogWebPage
    {
        log4net.ILog _logger;
        IUserActionService _userActionService;      
        /// <summary>
        /// Script text read once in the constructor and returned for every frame; empty when the
        /// file is missing.
        /// </summary>
        string _dorlatoJs;//公共方法           
        IBrowserDialogUI _joinDialg;

        /// <summary>
        /// 班级名称
        /// </summary>
        public string ClassName;

        /// <summary>
        /// 班级号码
        /// </summary>
        public long ClassNum;

        /// <summary>
        /// The base is given empty strings, and Name and Url are set afterwards. The Ticks value
        /// makes the query string differ on each construction, so the same URL is not requested
        /// twice.
        /// </summary>
        public ClassCreateWebPage(IUserActionService service)
            : base("","")
        {
            _logger = log4net.LogManager.GetLogger("browser.classspace");
            _userActionService = service;
            _dorlatoJs = ReadFrameInjectJs();
            Name = "classCreateWebPage";
            Url = MyApp.Instance.GetAbsoluteUrl("class/getOrgName.do?paramNewpage=" + DateTime.Now.Ticks);
        }

        #region override method
        /// <summary>
        /// The action is only stored here through SetStlye; the form runs it later. If pnlContent
        /// is found by the recursive search, it is moved to y=46 and sized 704x513, and the client
        /// area is set to 622x380.
        /// </summary>
        protected override void SetControlStyle(IWebForm owner)
        {
            owner.SetStlye((form) =>
            {
                var nctrl = form.Controls.Find("pnlContent", true);
                   
                if (nctrl != null && nctrl.Length > 0)
                {
                    var ctrl = nctrl[0];
                    ctrl.Location = new System.Drawing.Point(0, 46);
                    ctrl.Size= new System.Drawing.Size(704, 513);
                }

                form.ClientSize = new System.Drawing.Size(622,380);
                form.Name = "FrmCreateClass";          
                // The title is the resource's ClassDisReplace result for the text 创建.
                form.Text = Common.Global.
                            GlobalVariant.Instance.
                            ProductProject.Resource.ClassDisReplace("创建");
                           
                return;
            });
        }

        protected override void OnPageLoaded()
        {         
            base.OnPageLoaded();

            //发送记录
            _userActionService.AddUserActionTime("classSpace_CreateClass");
        }

        public override string GetInjectFrameJs(Uri uri)
        {
            return _dorlatoJs;
        }
        #endregion

        /// <summary>
        /// The values are stored before UnLoad so they are already in place when the page goes
        /// away.
        /// </summary>
        public void AddClass(string class_name, long class_num)
        {
            ClassName = class_name;
            ClassNum = class_num;

            _userActionService.AddUserActionTime("classSpace_ShowClass");
            
            UnLoad();
        }

        #region private method
        /// <summary>
        /// Looks for classspace/js/external.js under RootPath. A missing file is logged and yields
        /// an empty string, so construction still succeeds.
        /// </summary>
        string ReadFrameInjectJs()
        {
            string filePath = Path.Combine(this.RootPath,"classspace","js","external.js");
            string str = "";
            if (File.Exists(filePath))
            {
                str = System.IO.File.ReadAllText(filePath);
            }
            else
            {           
                _logger.ErrorFormat("{0}-文件不存在！", filePath);        
            }
            return str;
        }
        #endregion
    }

}
