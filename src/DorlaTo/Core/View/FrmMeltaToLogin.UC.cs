/*
 * Turns the view model's Logined result into the form's outcome. "ok" and "cancel" set
 * DialogResult and close the form. Any other value shows ViewModel.ErrorMessage in a warning box,
 * and blank messages are not shown.
 */
using DorlaTo.Common.Extension;

namespace DorlaTo.Core.View
{

    partial class FrmMeltaToLogin
    {
        protected override void OnCommanBinding()
        {
            _logger.Debug("OnCommanBinding");
        }

        private void AddViewModelEvent()
        {
            // Paired with RemoveViewModelEvent through OnEventRegister and OnEventUnRegister.
            ViewModel.Logined += ViewModel_Logined;

        }

        private void RemoveViewModelEvent()
        {
            ViewModel.Logined -= ViewModel_Logined;
        }

        /// <summary>
        /// 设置错误信息
        /// </summary>
        /// <param name="error"></param>
        private void SetErrorInfo(string error)
        {
            // Null, empty or whitespace-only errors are dropped silently.
            if (!string.IsNullOrWhiteSpace(error))
            {
                System.Windows.Forms.MessageBox.Show(error, "提示",
                                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        private void ViewModel_Logined(string obj)
        {
            // A call from another thread is re-posted to the UI thread with BeginInvoke and
            // returns at once. The re-posted call then takes the branches below.
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                BeginInvoke(new System.Action<string>(ViewModel_Logined), obj);
                return;
            }
            // The comparisons are exact and case-sensitive, so "OK" falls into the error branch.
            if (obj == "cancel")
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            else if (obj == "ok")
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
            {
                SetErrorInfo(ViewModel.ErrorMessage);
            }
        }
    }
}
