using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.Common.Global;
using DorlaTo.Personal.View;

namespace DorlaTo.PersonalCenter.Service
{
    /// <summary>
    /// Script object of the question page (FrmQuestionInfo): the page calls
    /// window.external.SetBestAnswer(answerId) to choose the best answer.
    /// </summary>
    [ComVisible(true)]
    public class QaScriptManager
    {
        private readonly WebBrowser _browser;
        private readonly FrmQuestionInfo _form;
        private readonly DorlaTo.ModelService.Service.QaService _qaservice = new DorlaTo.ModelService.Service.QaService();

        public QaScriptManager(WebBrowser browser, FrmQuestionInfo form)
        {
            _browser = browser;
            _form = form;
        }

        /// <summary>
        /// True once the page changed the question (a best answer was set); the form then closes
        /// with OK so that the class page reloads.
        /// </summary>
        public bool IsOprated { get; private set; }

        public void SetBestAnswer(string answerId)
        {
            var result = _qaservice.SetBestAnwser(_form.Qaid, answerId, GlobalVariant.Instance.User.id);
            if (result == null || !result.result)
            {
                MessageBox.Show("操作失败！" + (result == null ? "" : result.info));
                return;
            }
            IsOprated = true;
            _form.ReLoadWebrowse(true);
        }
    }
}
