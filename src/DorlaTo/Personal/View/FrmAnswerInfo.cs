using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using DorlaTo.Model.ServerModel;

namespace DorlaTo.Personal.View
{
    /// <summary>
    /// Shows one answer of a class question: who answered, when, and the answer text as the
    /// server returns it for the answer id.
    /// </summary>
    public class FrmAnswerInfo : FrmBaseBigMsgDlg
    {
        private readonly WebBrowser webAnswer;
        private readonly Label lblCreator;

        public FrmAnswerInfo()
        {
            Text = "回答详情";
            ClientSize = new Size(560, 400);
            lblCreator = new Label { Location = new Point(16, 48), Size = new Size(528, 20) };
            webAnswer = new WebBrowser { Location = new Point(16, 72), Size = new Size(528, 312) };
            Controls.Add(lblCreator);
            Controls.Add(webAnswer);
            Load += FrmAnswerInfo_Load;
        }

        public Canswer Answer { get; set; }

        private void FrmAnswerInfo_Load(object sender, EventArgs e)
        {
            if (Answer == null)
            {
                return;
            }
            lblCreator.Text = string.Format("回答者：{0}   {1}", Answer.sCreatorName, Answer.sCreateTime.ToString("yyyy-MM-dd HH:mm"));
            string html = Answer.content;
            if (string.IsNullOrEmpty(html) && !string.IsNullOrEmpty(Answer.answerId))
            {
                html = new DorlaTo.ModelService.Service.QaService().GetAnswerInfo(Answer.answerId);
            }
            webAnswer.DocumentText = html ?? "";
        }
    }
}
