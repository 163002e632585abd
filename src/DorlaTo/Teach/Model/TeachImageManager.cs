/*
 * Caches the teaching module's bitmaps from ImageResource in a dictionary keyed by name, then
 * tells the designer the images are ready and releases itself. Each public constant is a
 * dictionary key, and its value is spelled the same as the ImageResource property it loads.
 * LoadImage fills the cache, then runs Notice on the main shell form's UI thread, posting it with
 * BeginInvoke when called from another thread. Notice calls PostImageComplete on the view model's
 * designer, empties the cache through Dispose and removes the manager from the view model. Get
 * therefore returns bitmaps only between LoadImage and Notice; unknown keys, and any key after
 * Notice, give null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Res;
using DorlaTo.Common.Extension;
using DorlaTo.Platform.Core;
using DorlaTo.Platform.Core.App;
using DorlaTo.Teach.VModel;

namespace DorlaTo.Teach.Model
{
    /// <summary>
    /// Each instance serves one load cycle: it is created empty, filled once by LoadImage, and
    /// emptied by Notice.
    /// </summary>
    public class TeachImageManager
    {
        /// <summary>
        /// 提示框保存按钮正常
        /// </summary>
        public const string teach_715_save_up = "teach_715_save_up";
        /// <summary>
        /// 提示框保存按钮经过
        /// </summary>
        public const string teach_715_save_over = "teach_715_save_over";
        /// <summary>
        /// 提示框保存按钮按下
        /// </summary>
        public const string teach_715_save_down = "teach_715_save_down";
        /// <summary>
        /// 提示框导出按钮正常
        /// </summary>
        public const string teach_715_export_up = "teach_715_export_up";
        /// <summary>
        /// 提示框导出按钮经过
        /// </summary>
        public const string teach_715_export_over = "teach_715_export_over";
        /// <summary>
        /// 提示框导出按钮按下
        /// </summary>
        public const string teach_715_export_down = "teach_715_export_down";
        /// <summary>
        /// 提示框关闭背景
        /// </summary>
        public const string teach_715_split = "teach_715_split";
        /// <summary>
        /// word文档文件格式标识
        /// </summary>
        public const string teach_filecmd_word = "teach_filecmd_word";
        /// <summary>
        /// ppt文档文件格式标识
        /// </summary>
        public const string teach_filecmd_ppt = "teach_filecmd_ppt";
        /// <summary>
        /// excel文件格式标识
        /// </summary>
        public const string teach_filecmd_xls = "teach_filecmd_xls";
        /// <summary>
        /// pdf文档文件格式标识
        /// </summary>
        public const string teach_filecmd_pdf = "teach_filecmd_pdf";
        /// <summary>
        /// 图片文件格式标识
        /// </summary>
        public const string teach_filecmd_pic = "teach_filecmd_pic";
        /// <summary>
        /// 音频文件格式标识
        /// </summary>
        public const string teach_filecmd_music = "teach_filecmd_music";
        /// <summary>
        /// 视频文件格式标识
        /// </summary>
        public const string teach_filecmd_video = "teach_filecmd_video";
        /// <summary>
        /// flash文件格式标识
        /// </summary>
        public const string teach_filecmd_swf = "teach_filecmd_swf";

        #region 控制面板控件标识
        /// <summary>
        /// 设计态窗体虚影1
        /// </summary>
        public const string teach_715_shadow_1 = "teach_715_shadow_1";
        /// <summary>
        /// 设计态窗体虚影2
        /// </summary>
        public const string teach_715_shadow_2 = "teach_715_shadow_2";
        /// <summary>
        /// 设计态窗体虚影3
        /// </summary>
        public const string teach_715_shadow_3 = "teach_715_shadow_3";
        /// <summary>
        /// 设计态窗体虚影4
        /// </summary>
        public const string teach_715_shadow_4 = "teach_715_shadow_4";
        /// <summary>
        /// 设计态窗体虚影5
        /// </summary>
        public const string teach_715_shadow_5 = "teach_715_shadow_5";
        /// <summary>
        /// 设计态窗体虚影6
        /// </summary>
        public const string teach_715_shadow_6 = "teach_715_shadow_6";
        /// <summary>
        /// 设计态窗体虚影7
        /// </summary>
        public const string teach_715_shadow_7 = "teach_715_shadow_7";
        /// <summary>
        /// 设计态窗体虚影8
        /// </summary>
        public const string teach_715_shadow_8 = "teach_715_shadow_8";
        /// <summary>
        /// 设计态窗体最小化按钮正常
        /// </summary>
        public const string teach_715_min_up = "teach_715_min_up";
        /// <summary>
        /// 设计态窗体最小化按钮经过
        /// </summary>
        public const string teach_715_min_over = "teach_715_min_over";
        /// <summary>
        /// 设计态窗体最小化按钮按下
        /// </summary>
        public const string teach_715_min_down = "teach_715_min_down";
        /// <summary>
        /// 设计态窗体关闭按钮正常
        /// </summary>
        public const string teach_715_close_up = "teach_715_close_up";
        /// <summary>
        /// 设计态窗体关闭按钮经过
        /// </summary>
        public const string teach_715_close_over = "teach_715_close_over";
        /// <summary>
        /// 设计态窗体关闭按钮按下
        /// </summary>
        public const string teach_715_close_down = "teach_715_close_down";
        /// <summary>
        /// 设计态上一页按钮正常
        /// </summary>
        public const string teach_715_prev_up = "teach_715_prev_up";
        /// <summary>
        /// 设计态上一页按钮禁止
        /// </summary>
        public const string teach_715_prev_disable = "teach_715_prev_disable";
        /// <summary>
        /// 设计态上一页按钮经过
        /// </summary>
        public const string teach_715_prev_over = "teach_715_prev_over";
        /// <summary>
        /// 设计态上一页按钮按下
        /// </summary>
        public const string teach_715_prev_down = "teach_715_prev_down";
        /// <summary>
        /// 设计态下一页按钮正常
        /// </summary>
        public const string teach_715_next_up = "teach_715_next_up";
        /// <summary>
        /// 设计态下一页按钮禁止
        /// </summary>
        public const string teach_715_next_disable = "teach_715_next_disable";
        /// <summary>
        /// 设计态下一页按钮经过
        /// </summary>
        public const string teach_715_next_over = "teach_715_next_over";
        /// <summary>
        /// 设计态下一页按钮按下
        /// </summary>
        public const string teach_715_next_down = "teach_715_next_down";
        /// <summary>
        /// 设计态窗体标题背景
        /// </summary>
        public const string teach_715_background = "teach_715_background";
        /// <summary>
        /// 设计态控制面板1页按钮按下
        /// </summary>
        public const string teach_715_1_down = "teach_715_1_down";
        /// <summary>
        /// 设计态控制面板1页按钮正常
        /// </summary>
        public const string teach_715_1_up = "teach_715_1_up";
        /// <summary>
        /// 设计态控制面板1页按钮经过
        /// </summary>
        public const string teach_715_1_over = "teach_715_1_over";
        /// <summary>
        /// 设计态控制面板2页按钮按下
        /// </summary>
        public const string teach_715_2_down = "teach_715_2_down";
        /// <summary>
        /// 设计态控制面板2页按钮正常
        /// </summary>
        public const string teach_715_2_up = "teach_715_2_up";
        /// <summary>
        /// 设计态控制面板2页按钮经过
        /// </summary>
        public const string teach_715_2_over = "teach_715_2_over";
        /// <summary>
        /// 设计态控制面板播放按钮按下
        /// </summary>
        public const string teach_715_play_down = "teach_715_play_down";
        /// <summary>
        /// 设计态控制面板播放按钮正常
        /// </summary>
        public const string teach_715_play_up = "teach_715_play_up";
        /// <summary>
        /// 设计态控制面板播放按钮经过
        /// </summary>
        public const string teach_715_play_over = "teach_715_play_over";
        /// <summary>
        /// 设计态控制面板3页按钮按下
        /// </summary>
        public const string teach_715_3_down = "teach_715_3_down";
        /// <summary>
        /// 设计态控制面板3页按钮正常
        /// </summary>
        public const string teach_715_3_up = "teach_715_3_up";
        /// <summary>
        /// 设计态控制面板3页按钮经过
        /// </summary>
        public const string teach_715_3_over = "teach_715_3_over";
        /// <summary>
        /// 设计态控制面板3页按钮平行两边箭头禁止
        /// </summary>
        public const string teach_715_3_disable = "teach_715_3_disable";
        /// <summary>
        /// 设计态控制面板6页按钮按下
        /// </summary>
        public const string teach_715_6_down = "teach_715_6_down";
        /// <summary>
        /// 设计态控制面板6页按钮正常
        /// </summary>
        public const string teach_715_6_up = "teach_715_6_up";
        /// <summary>
        /// 设计态控制面板6页按钮经过
        /// </summary>
        public const string teach_715_6_over = "teach_715_6_over";
        /// <summary>
        /// 设计态控制面板6页按钮平行两边箭头禁止
        /// </summary>
        public const string teach_715_6_disable = "teach_715_6_disable";
        /// <summary>
        /// 设计态窗体页背景
        /// </summary>
        public const string teach_715_page_background = "teach_715_page_background";
        #endregion

        #region 备课右键图片列表
        /// <summary>
        /// 右键菜单顶层按钮
        /// </summary>
        public const string teach_rightcmd_firstlayer = "teach_rightcmd_firstlayer";
        /// <summary>
        /// 右键菜单上移一层按钮
        /// </summary>
        public const string teach_rightcmd_uplayer = "teach_rightcmd_uplayer";
        /// <summary>
        /// 右键菜单下移一层按钮
        /// </summary>
        public const string teach_rightcmd_downlayer = "teach_rightcmd_downlayer";
        /// <summary>
        /// 右键菜单底层按钮
        /// </summary>
        public const string teach_rightcmd_lastlayer = "teach_rightcmd_lastlayer";
        /// <summary>
        /// 右键菜单剪切按钮
        /// </summary>
        public const string teach_rightcmd_cut = "teach_rightcmd_cut";
        /// <summary>
        /// 右键菜单复制按钮
        /// </summary>
        public const string teach_rightcmd_copy = "teach_rightcmd_copy";
        /// <summary>
        /// 右键菜单删除按钮
        /// </summary>
        public const string teach_rightcmd_delete = "teach_rightcmd_delete";
        /// <summary>
        /// 右键菜单粘贴按钮
        /// </summary>
        public const string teach_rightcmd_paste = "teach_rightcmd_paste";
        /// <summary>
        /// 右键菜单选定按钮
        /// </summary>
        public const string teach_rightcmd_select = "teach_rightcmd_select";
        /// <summary>
        /// 右键菜单属性按钮
        /// </summary>
        public const string teach_rightcmd_property = "teach_rightcmd_property";

        /// <summary>
        /// 右键菜单线条
        /// </summary>
        public const string core_main_context_line = "core_main_context_line";
        #endregion
        /// <summary>
        /// Maps each constant above to the Bitmap read from ImageResource for it. It becomes null
        /// after Dispose, which both Get and Dispose check.
        /// </summary>
        private Dictionary<string, Bitmap> _caches;
        public TeachImageManager()
        {
            // The cache starts empty, so Get returns null for every key until LoadImage has run.
            _caches = new Dictionary<string, Bitmap>();
        }
        /// <summary>
        /// 加载资源文件图片
        /// </summary>
        public void LoadImage(TeachViewModel viewModel)
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so each constant may
            // appear only once here and LoadImage cannot run twice on a filled cache. After
            // Dispose the field is null and this line throws NullReferenceException.
            _caches.Add(teach_715_save_up, ImageResource.teach_715_save_up);
            _caches.Add(teach_715_save_over, ImageResource.teach_715_save_over);
            _caches.Add(teach_715_save_down, ImageResource.teach_715_save_down);
            _caches.Add(teach_715_export_up, ImageResource.teach_715_export_up);
            _caches.Add(teach_715_export_over, ImageResource.teach_715_export_over);
            _caches.Add(teach_715_export_down, ImageResource.teach_715_export_down);
            _caches.Add(teach_715_split, ImageResource.teach_715_split);
            // Each ImageResource property is read once here, and the stored Bitmap is the object
            // Get hands out, so every caller asking for the same key receives the same instance.
            _caches.Add(teach_filecmd_word, ImageResource.teach_filecmd_word);
            _caches.Add(teach_filecmd_ppt, ImageResource.teach_filecmd_ppt);
            _caches.Add(teach_filecmd_xls, ImageResource.teach_filecmd_xls);
            _caches.Add(teach_filecmd_pdf, ImageResource.teach_filecmd_pdf);
            _caches.Add(teach_filecmd_pic, ImageResource.teach_filecmd_pic);
            _caches.Add(teach_filecmd_music, ImageResource.teach_filecmd_music);
            _caches.Add(teach_filecmd_video, ImageResource.teach_filecmd_video);
            _caches.Add(teach_filecmd_swf, ImageResource.teach_filecmd_swf);
            // The eight shadow images each get their own numbered key, and Get needs the exact
            // string. For example, "teach_715_shadow_3" finds the third one, while any other
            // spelling returns null.
            _caches.Add(teach_715_shadow_1, ImageResource.teach_715_shadow_1);
            _caches.Add(teach_715_shadow_2, ImageResource.teach_715_shadow_2);
            _caches.Add(teach_715_shadow_3, ImageResource.teach_715_shadow_3);
            _caches.Add(teach_715_shadow_4, ImageResource.teach_715_shadow_4);
            _caches.Add(teach_715_shadow_5, ImageResource.teach_715_shadow_5);
            _caches.Add(teach_715_shadow_6, ImageResource.teach_715_shadow_6);
            _caches.Add(teach_715_shadow_7, ImageResource.teach_715_shadow_7);
            _caches.Add(teach_715_shadow_8, ImageResource.teach_715_shadow_8);
            // Buttons in this block have separate up, over and down entries, and prev and next add
            // a disable entry. Each state is its own key, not a variant of one image.
            _caches.Add(teach_715_min_up, ImageResource.teach_715_min_up);
            _caches.Add(teach_715_min_over, ImageResource.teach_715_min_over);
            _caches.Add(teach_715_min_down, ImageResource.teach_715_min_down);
            _caches.Add(teach_715_close_up, ImageResource.teach_715_close_up);
            _caches.Add(teach_715_close_over, ImageResource.teach_715_close_over);
            _caches.Add(teach_715_close_down, ImageResource.teach_715_close_down);
            _caches.Add(teach_715_prev_up, ImageResource.teach_715_prev_up);
            _caches.Add(teach_715_prev_disable, ImageResource.teach_715_prev_disable);
            _caches.Add(teach_715_prev_over, ImageResource.teach_715_prev_over);
            _caches.Add(teach_715_prev_down, ImageResource.teach_715_prev_down);
            _caches.Add(teach_715_next_up, ImageResource.teach_715_next_up);
            _caches.Add(teach_715_next_disable, ImageResource.teach_715_next_disable);
            _caches.Add(teach_715_next_over, ImageResource.teach_715_next_over);
            _caches.Add(teach_715_next_down, ImageResource.teach_715_next_down);
            _caches.Add(teach_715_background, ImageResource.teach_715_background);
            // Play and the page-count buttons 1, 2, 3 and 6 are listed as down, up and over, and
            // only 3 and 6 add a disable image. The order of Add calls does not affect lookup.
            _caches.Add(teach_715_1_down, ImageResource.teach_715_1_down);
            _caches.Add(teach_715_1_up, ImageResource.teach_715_1_up);
            _caches.Add(teach_715_1_over, ImageResource.teach_715_1_over);
            _caches.Add(teach_715_2_down, ImageResource.teach_715_2_down);
            _caches.Add(teach_715_2_up, ImageResource.teach_715_2_up);
            _caches.Add(teach_715_2_over, ImageResource.teach_715_2_over);
            _caches.Add(teach_715_play_down, ImageResource.teach_715_play_down);
            _caches.Add(teach_715_play_up, ImageResource.teach_715_play_up);
            _caches.Add(teach_715_play_over, ImageResource.teach_715_play_over);
            _caches.Add(teach_715_3_down, ImageResource.teach_715_3_down);
            _caches.Add(teach_715_3_up, ImageResource.teach_715_3_up);
            _caches.Add(teach_715_3_over, ImageResource.teach_715_3_over);
            _caches.Add(teach_715_3_disable, ImageResource.teach_715_3_disable);
            _caches.Add(teach_715_6_down, ImageResource.teach_715_6_down);
            _caches.Add(teach_715_6_up, ImageResource.teach_715_6_up);
            _caches.Add(teach_715_6_over, ImageResource.teach_715_6_over);
            _caches.Add(teach_715_6_disable, ImageResource.teach_715_6_disable);
            // This ends the control-panel group; the context-menu images follow under their own
            // keys.
            _caches.Add(teach_715_page_background,ImageResource.teach_715_page_background);



            //加载右键菜单图片
            _caches.Add(teach_rightcmd_firstlayer, ImageResource.teach_rightcmd_firstlayer);
            // The context-menu keys are added after the control-panel ones but go into the same
            // dictionary, so they must not repeat any key above.
            _caches.Add(teach_rightcmd_uplayer, ImageResource.teach_rightcmd_uplayer);
            _caches.Add(teach_rightcmd_downlayer, ImageResource.teach_rightcmd_downlayer);
            _caches.Add(teach_rightcmd_lastlayer, ImageResource.teach_rightcmd_lastlayer);
            _caches.Add(teach_rightcmd_cut, ImageResource.teach_rightcmd_cut);
            _caches.Add(teach_rightcmd_copy, ImageResource.teach_rightcmd_copy);
            _caches.Add(teach_rightcmd_delete, ImageResource.teach_rightcmd_delete);
            _caches.Add(teach_rightcmd_paste, ImageResource.teach_rightcmd_paste);
            _caches.Add(teach_rightcmd_select, ImageResource.teach_rightcmd_select);
            _caches.Add(teach_rightcmd_property, ImageResource.teach_rightcmd_property);
            // This key has no "teach_" prefix but is stored and looked up exactly like the others.
            _caches.Add(core_main_context_line, ImageResource.core_main_context_line);
            // The shell is cast with as, so a shell that is not a Form yields null here.
            Form mainForm = MyApp.Instance.Shell as Form;
            // When the shell has a valid handle and the caller is on another thread, Notice is
            // queued on the UI thread and LoadImage returns before it runs. Otherwise Notice runs
            // at once on the calling thread, including when the handle is not valid.
            if (mainForm.GetValidlHandle() && mainForm.InvokeRequired)
            {
                // Action<TeachViewModel> lets BeginInvoke pass viewModel as the single argument to
                // Notice.
                mainForm.BeginInvoke(new Action<TeachViewModel>(Notice), viewModel);
            }
            else
            {
                Notice(viewModel);
            }
        }

        /// <summary>
        /// 设置初始化完成标志
        /// </summary>
        /// <param name="viewModel"></param>
        private void Notice(TeachViewModel viewModel)
        {
            // A null viewModel skips the completion call, but the cache is still cleared below.
            if (viewModel != null)
            {

                // This runs before Dispose, so the designer is notified while the cache still
                // holds every bitmap and Get still returns them.
                viewModel.TeachDesginer.PostImageComplete();
            }
            // From here on _caches is null, and Get returns null for every key.
            Dispose();
            // The check is repeated because Dispose ran in between. Clearing this reference
            // detaches the manager from the view model.
            if (viewModel != null)
                viewModel.ImageManager = null;
        }
        /// <summary>
        /// 属性资源图片
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Bitmap Get(string key)
        {
            // TryGetValue leaves bit null for a missing key, so unknown keys give null without
            // throwing. A null key, however, makes TryGetValue throw ArgumentNullException.
            Bitmap bit = null;
            if (_caches != null)
                _caches.TryGetValue(key, out bit);
            return bit;
        }

        /// <summary>
        /// Can run more than once, because a second call finds _caches null and only assigns null
        /// again. Clear removes the entries without calling Dispose on the bitmaps.
        /// </summary>
        public void Dispose()
        {
            if (_caches != null)
                _caches.Clear();
            _caches = null;
        }
    }
}
