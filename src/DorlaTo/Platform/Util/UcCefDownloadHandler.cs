/*
 * Handles browser downloads by asking the user for a save path in a dialog seeded with the
 * suggested name, then fetching the item's URL itself with WebClient. A cancelled dialog yields an
 * empty path, which makes the download step return without fetching anything.
 */
using System;
using Xilium.CefGlue;
using System.Windows.Forms;
using System.Net;

namespace DorlaTo.Platform.Util {
    public class UcCefDownloadHandler : CefDownloadHandler {
        protected override void OnBeforeDownload(CefBrowser browser, CefDownloadItem downloadItem, string suggestedName, CefBeforeDownloadCallback callback) {
            base.OnBeforeDownload(browser, downloadItem, suggestedName, callback);
            String downloadurl = downloadItem.Url;           
            try {
                String filepath = choosefilepath(suggestedName);
                downloadFile(downloadurl, filepath);
            }
            catch (Exception ex) {
                throw ex;
            }
        }


        protected override void OnDownloadUpdated(CefBrowser browser, CefDownloadItem downloadItem, CefDownloadItemCallback callback) {
            base.OnDownloadUpdated(browser, downloadItem, callback);           
        }

        private String choosefilepath(String filename) {
            using (SaveFileDialog savefile = new SaveFileDialog()) {
                savefile.Title = "请选择保存文件的路径:";
                savefile.FileName = filename;
                DialogResult result = savefile.ShowDialog();
                // Only Cancel yields an empty string; any other dialog result returns the chosen
                // name, and downloadFile treats empty as do nothing.
                if (result == DialogResult.Cancel)
                    return "";
                else
                    return savefile.FileName;
            }
        }

        private void downloadFile(String url, String localfile) {
            if (String.IsNullOrEmpty(localfile))
                return;
            WebClient web = new WebClient();
            // Blocks until the file is written, so the message shows only after success; an
            // exception skips it.
            web.DownloadFile(url, localfile);
            MessageBox.Show("下载完成!");
        }
    }
}
