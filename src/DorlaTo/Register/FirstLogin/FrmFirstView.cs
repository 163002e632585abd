/*
 * Activates an account on its first login through a fixed-size dialog. Clicking 激活 runs Check,
 * which tests the local fields first and the server's account uniqueness last. If that passes, the
 * click submits everything through ServerAuth.SubmitUserinfo. Only a successful submit sets
 * DialogResult.OK and updates Acount and Password. Any failure shows its message in the red label
 * and keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Core.VModel;
using DorlaTo.Model.ServerModel;

namespace DorlaTo.Register.FirstLogin
{
    /// <summary>
    /// First login of an account that is not activated yet (the server answers "用户未激活"): the
    /// teacher chooses the account name, the real name, a new password and a security question with
    /// its answer; the server activates the account (ac_accountActivation) and the login goes on
    /// with the new account and password (Acount, Password).
    /// </summary>
    public class FrmFirstView : Form
    {
        /// <summary>
        /// Passed unchanged as the user type argument of SubmitUserinfo.
        /// </summary>
        private const int TeacherUserType = 27;

        private readonly LoginViewModel _viewModel;
        private readonly string _oldAccount;
        private readonly TextBox _txtAccount = new TextBox();
        private readonly TextBox _txtName = new TextBox();
        private readonly TextBox _txtPassword = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox _txtPassword2 = new TextBox { UseSystemPasswordChar = true };
        private readonly ComboBox _cmbQuestion = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "question" };
        private readonly TextBox _txtAnswer = new TextBox();
        private readonly Label _lblError = new Label { ForeColor = Color.Red, AutoSize = true };

        public FrmFirstView(ProtectedQuestions questions, LoginViewModel vm, string account, string password)
        {
            _viewModel = vm;
            _oldAccount = account;
            // Acount and Password start as the values passed in, so after a cancel they still hold
            // the original login.
            Acount = account;
            Password = password;

            Text = "帐号激活";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 300);

            _txtAccount.Text = account;
            if (questions != null && questions.rs != null)
                foreach (var q in questions.rs) _cmbQuestion.Items.Add(q);
            if (_cmbQuestion.Items.Count > 0) _cmbQuestion.SelectedIndex = 0;

            // Each AddRow advances y by 32, so six rows from 15 end at 207. The error label then
            // goes at 207 and the buttons at 232, inside the 300-pixel client height.
            int y = 15;
            AddRow("帐号", _txtAccount, ref y);
            AddRow("姓名", _txtName, ref y);
            AddRow("新密码", _txtPassword, ref y);
            AddRow("确认密码", _txtPassword2, ref y);
            AddRow("密保问题", _cmbQuestion, ref y);
            AddRow("答案", _txtAnswer, ref y);
            _lblError.Location = new Point(20, y);
            Controls.Add(_lblError);

            // DialogResult.None keeps the dialog open when 激活 is clicked. BtnOk_Click closes it
            // itself, and only on success.
            var btnOk = new Button { Text = "激活", Location = new Point(170, y + 25), DialogResult = DialogResult.None };
            var btnCancel = new Button { Text = "取消", Location = new Point(260, y + 25), DialogResult = DialogResult.Cancel };
            btnOk.Click += BtnOk_Click;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>帐号 after the activation.</summary>
        public string Acount { get; private set; }

        /// <summary>Password after the activation.</summary>
        public string Password { get; private set; }

        private void AddRow(string caption, Control input, ref int y)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(20, y + 3), AutoSize = true });
            input.Location = new Point(100, y);
            input.Width = 230;
            Controls.Add(input);
            y += 32;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            string error = Check();
            if (error == null)
            {
                var question = (PasswordProtectedQuestion)_cmbQuestion.SelectedItem;
                // The account, answer and name are trimmed, but the password is sent exactly as
                // typed.
                if (_viewModel.ServerAuth.SubmitUserinfo(_txtAccount.Text.Trim(), _oldAccount, TeacherUserType, question.id,
                        _txtAnswer.Text.Trim(), _txtName.Text.Trim(), _txtPassword.Text, "", ""))
                {
                    Acount = _txtAccount.Text.Trim();
                    Password = _txtPassword.Text;
                    DialogResult = DialogResult.OK;
                    return;
                }
                // A refused submit shows the same text as the other errors and leaves the form
                // open so the user can retry.
                error = "帐号激活失败";
            }
            _lblError.Text = error;
        }

        private string Check()
        {
            string account = _txtAccount.Text.Trim();
            // Returns the first problem found, in field order. Null means every check passed.
            if (account.Length == 0) return "请输入帐号";
            if (_txtName.Text.Trim().Length == 0) return "请输入姓名";
            if (_txtPassword.Text.Length == 0) return "请输入密码";
            if (_txtPassword.Text != _txtPassword2.Text) return "两次输入的密码不一致";
            if (_cmbQuestion.SelectedItem == null) return "请选择密保问题";
            if (_txtAnswer.Text.Trim().Length == 0) return "请输入密保答案";
            // The server is asked only when the account name was changed, and only after every
            // local check has passed. Keeping the old name skips the uniqueness check.
            if (account != _oldAccount && !_viewModel.ServerAuth.AuthenticatAcountUniqueness(account, _oldAccount)) return "帐号已存在";
            return null;
        }
    }
}
