/*
 * Maps the image files under the images folder to static members of the ImageResource partial
 * class, with one Bitmap property per file and one ImageList property per folder. Each Bitmap
 * getter builds a relative path, passes it to GetImagesPath, and hands the result to FromFile.
 * Each ImageList getter creates a new list and reads the Bitmap properties of its folder in the
 * order they are written. Reading a list therefore repeats the file work for every member it
 * holds. Each property name is its relative path with the separators turned into underscores and
 * the extension dropped.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Res
{
    public partial class ImageResource
    {
        /// <summary>
        /// Every Bitmap property here loads its file on each read by passing a path under the
        /// images folder through GetImagesPath and then FromFile. No field stores the result, so
        /// every read repeats the load, and the caller keeps or disposes what it gets back. Each
        /// doubled backslash is one separator in the path string.
        /// </summary>
        public static Bitmap read_synchoroniztion_syn_button_up { get { return FromFile(GetImagesPath("read\\synchoroniztion\\syn_button_up.png")); } }
        /// <summary>
        /// The collection initializer calls Images.Add once per element, in the order written, so
        /// down is index 0, over is 1 and up is 2. Add(Image) stores no key, so a control can
        /// select these images only by ImageIndex, not by ImageKey. A new ImageList is built on
        /// every read and the getter keeps no reference to it, so the caller owns the list and must
        /// dispose of it.
        /// </summary>
        public static ImageList read_synchoroniztion { get { return new ImageList { Images = { read_synchoroniztion_syn_button_down,read_synchoroniztion_syn_button_over,read_synchoroniztion_syn_button_up} }; } }
        /// <summary>
        /// The naming rule for new entries is: join the path segments with underscores and drop the
        /// extension, so read\turnpage\line.png becomes read_turnpage_line. The same file name in
        /// another folder gets its own property, as schedule_toolbar_line shows for another
        /// line.png.
        /// </summary>
        public static Bitmap read_turnpage_line { get { return FromFile(GetImagesPath("read\\turnpage\\line.png")); } }
        public static Bitmap read_turnpage_trunpagebg_over { get { return FromFile(GetImagesPath("read\\turnpage\\trunpagebg_over.png")); } }
        public static Bitmap read_turnpage_trunpagebg_up { get { return FromFile(GetImagesPath("read\\turnpage\\trunpagebg_up.png")); } }
        /// <summary>
        /// The left arrow has four files (disable, down, over and up), and the right arrow repeats
        /// the same four words. In read_turnpage they fill indices 3 to 6 and 7 to 10.
        /// </summary>
        public static Bitmap read_turnpage_trunpageleft_disable { get { return FromFile(GetImagesPath("read\\turnpage\\trunpageleft_disable.png")); } }
        public static Bitmap read_turnpage_trunpageleft_down { get { return FromFile(GetImagesPath("read\\turnpage\\trunpageleft_down.png")); } }
        public static Bitmap read_turnpage_trunpageleft_over { get { return FromFile(GetImagesPath("read\\turnpage\\trunpageleft_over.png")); } }
        public static Bitmap read_turnpage_trunpageleft_up { get { return FromFile(GetImagesPath("read\\turnpage\\trunpageleft_up.png")); } }
        public static Bitmap read_turnpage_trunpageright_disable { get { return FromFile(GetImagesPath("read\\turnpage\\trunpageright_disable.png")); } }
        public static Bitmap read_turnpage_trunpageright_down { get { return FromFile(GetImagesPath("read\\turnpage\\trunpageright_down.png")); } }
        public static Bitmap read_turnpage_trunpageright_over { get { return FromFile(GetImagesPath("read\\turnpage\\trunpageright_over.png")); } }
        public static Bitmap read_turnpage_trunpageright_up { get { return FromFile(GetImagesPath("read\\turnpage\\trunpageright_up.png")); } }
        public static ImageList read_turnpage { get { return new ImageList { Images = { read_turnpage_line,read_turnpage_trunpagebg_over,read_turnpage_trunpagebg_up,read_turnpage_trunpageleft_disable,read_turnpage_trunpageleft_down,read_turnpage_trunpageleft_over,read_turnpage_trunpageleft_up,read_turnpage_trunpageright_disable,read_turnpage_trunpageright_down,read_turnpage_trunpageright_over,read_turnpage_trunpageright_up} }; } }
        /// <summary>
        /// Files that sit directly in read, with no subfolder, produce names with a single
        /// underscore: read\bestanswer.png becomes read_bestanswer.
        /// </summary>
        public static Bitmap read_bestanswer { get { return FromFile(GetImagesPath("read\\bestanswer.png")); } }
        public static Bitmap read_closewin { get { return FromFile(GetImagesPath("read\\closewin.png")); } }
        public static Bitmap read_fanhui { get { return FromFile(GetImagesPath("read\\fanhui.png")); } }
        public static Bitmap read_mulu { get { return FromFile(GetImagesPath("read\\mulu.png")); } }
        public static Bitmap read_note { get { return FromFile(GetImagesPath("read\\note.png")); } }
        /// <summary>
        /// This is the only path in this file that ends in .gif. The property still has type
        /// Bitmap, and the read list adds it at index 5 in the same way as the .png entries.
        /// </summary>
        public static Bitmap read_openbook { get { return FromFile(GetImagesPath("read\\openbook.gif")); } }
        public static Bitmap read_question { get { return FromFile(GetImagesPath("read\\question.png")); } }
        public static Bitmap read_questionanswer { get { return FromFile(GetImagesPath("read\\questionanswer.png")); } }
        public static Bitmap read_refreshbook { get { return FromFile(GetImagesPath("read\\refreshbook.png")); } }
        public static Bitmap read_satisfaction { get { return FromFile(GetImagesPath("read\\satisfaction.png")); } }
        public static Bitmap read_shuqian { get { return FromFile(GetImagesPath("read\\shuqian.png")); } }
        public static Bitmap read_study { get { return FromFile(GetImagesPath("read\\study.png")); } }
        public static Bitmap read_wangluoku { get { return FromFile(GetImagesPath("read\\wangluoku.png")); } }
        public static Bitmap read_xianshi { get { return FromFile(GetImagesPath("read\\xianshi.png")); } }
        public static Bitmap read_ziyuanku { get { return FromFile(GetImagesPath("read\\ziyuanku.png")); } }
        /// <summary>
        /// Fifteen Adds give these indices: bestanswer 0, closewin 1, fanhui 2, mulu 3, note 4,
        /// openbook 5, question 6, questionanswer 7, refreshbook 8, satisfaction 9, shuqian 10,
        /// study 11, wangluoku 12, xianshi 13, ziyuanku 14. Inserting an Add in the middle moves
        /// every later index up by one, so any stored ImageIndex for this list must change with it.
        /// The turnpage and synchronization images are not added here and stay in their own lists.
        /// </summary>
        public static ImageList read { get { return new ImageList { Images = { read_bestanswer,read_closewin,read_fanhui,read_mulu,read_note,read_openbook,read_question,read_questionanswer,read_refreshbook,read_satisfaction,read_shuqian,read_study,read_wangluoku,read_xianshi,read_ziyuanku} }; } }
        /// <summary>
        /// Each folder under resourcesimg groups icons by file type, and each file name repeats an
        /// extension, such as mp3.png under audio. The swf list below has a single entry, so its
        /// image is at index 0.
        /// </summary>
        public static Bitmap resourcesimg_animation_swf { get { return FromFile(GetImagesPath("resourcesimg\\animation\\swf.png")); } }
        /// <summary>
        /// A one-element list like this one holds its image at index 0. The blackboard, cmt,
        /// default, icongroup, note, other, scn and tpc lists below follow the same pattern.
        /// </summary>
        public static ImageList resourcesimg_animation { get { return new ImageList { Images = { resourcesimg_animation_swf} }; } }
        /// <summary>
        /// rm and rmvb appear under both audio and video as separate files with separate
        /// properties. Choosing resourcesimg_audio_rm or resourcesimg_video_rm decides which
        /// folder's file is loaded, and their list indices differ (4 in audio, 8 in video).
        /// </summary>
        public static Bitmap resourcesimg_audio_flac { get { return FromFile(GetImagesPath("resourcesimg\\audio\\flac.png")); } }
        public static Bitmap resourcesimg_audio_m4a { get { return FromFile(GetImagesPath("resourcesimg\\audio\\m4a.png")); } }
        public static Bitmap resourcesimg_audio_mid { get { return FromFile(GetImagesPath("resourcesimg\\audio\\mid.png")); } }
        public static Bitmap resourcesimg_audio_mp3 { get { return FromFile(GetImagesPath("resourcesimg\\audio\\mp3.png")); } }
        public static Bitmap resourcesimg_audio_rm { get { return FromFile(GetImagesPath("resourcesimg\\audio\\rm.png")); } }
        public static Bitmap resourcesimg_audio_rmvb { get { return FromFile(GetImagesPath("resourcesimg\\audio\\rmvb.png")); } }
        public static Bitmap resourcesimg_audio_voc { get { return FromFile(GetImagesPath("resourcesimg\\audio\\voc.png")); } }
        public static Bitmap resourcesimg_audio_wav { get { return FromFile(GetImagesPath("resourcesimg\\audio\\wav.png")); } }
        public static Bitmap resourcesimg_audio_wma { get { return FromFile(GetImagesPath("resourcesimg\\audio\\wma.png")); } }
        /// <summary>
        /// Nine Adds give these indices: flac 0, m4a 1, mid 2, mp3 3, rm 4, rmvb 5, voc 6, wav 7,
        /// wma 8. Reading the list loads all nine files, even if the caller then uses only one of
        /// them.
        /// </summary>
        public static ImageList resourcesimg_audio { get { return new ImageList { Images = { resourcesimg_audio_flac,resourcesimg_audio_m4a,resourcesimg_audio_mid,resourcesimg_audio_mp3,resourcesimg_audio_rm,resourcesimg_audio_rmvb,resourcesimg_audio_voc,resourcesimg_audio_wav,resourcesimg_audio_wma} }; } }
        public static Bitmap resourcesimg_blackboard_dbb { get { return FromFile(GetImagesPath("resourcesimg\\blackboard\\dbb.png")); } }
        public static ImageList resourcesimg_blackboard { get { return new ImageList { Images = { resourcesimg_blackboard_dbb} }; } }
        public static Bitmap resourcesimg_cmt_cmt { get { return FromFile(GetImagesPath("resourcesimg\\cmt\\cmt.png")); } }
        public static ImageList resourcesimg_cmt { get { return new ImageList { Images = { resourcesimg_cmt_cmt} }; } }
        public static Bitmap resourcesimg_default_default { get { return FromFile(GetImagesPath("resourcesimg\\default\\default.png")); } }
        public static ImageList resourcesimg_default { get { return new ImageList { Images = { resourcesimg_default_default} }; } }
        /// <summary>
        /// The doc folder holds fifteen files, so resourcesimg_doc is the largest list under
        /// resourcesimg and the most costly to read.
        /// </summary>
        public static Bitmap resourcesimg_doc_doc { get { return FromFile(GetImagesPath("resourcesimg\\doc\\doc.png")); } }
        public static Bitmap resourcesimg_doc_docx { get { return FromFile(GetImagesPath("resourcesimg\\doc\\docx.png")); } }
        public static Bitmap resourcesimg_doc_pdf { get { return FromFile(GetImagesPath("resourcesimg\\doc\\pdf.png")); } }
        public static Bitmap resourcesimg_doc_pdfx { get { return FromFile(GetImagesPath("resourcesimg\\doc\\pdfx.png")); } }
        public static Bitmap resourcesimg_doc_pps { get { return FromFile(GetImagesPath("resourcesimg\\doc\\pps.png")); } }
        public static Bitmap resourcesimg_doc_ppsx { get { return FromFile(GetImagesPath("resourcesimg\\doc\\ppsx.png")); } }
        public static Bitmap resourcesimg_doc_ppt { get { return FromFile(GetImagesPath("resourcesimg\\doc\\ppt.png")); } }
        public static Bitmap resourcesimg_doc_pptx { get { return FromFile(GetImagesPath("resourcesimg\\doc\\pptx.png")); } }
        public static Bitmap resourcesimg_doc_rtf { get { return FromFile(GetImagesPath("resourcesimg\\doc\\rtf.png")); } }
        public static Bitmap resourcesimg_doc_txt { get { return FromFile(GetImagesPath("resourcesimg\\doc\\txt.png")); } }
        public static Bitmap resourcesimg_doc_vsd { get { return FromFile(GetImagesPath("resourcesimg\\doc\\vsd.png")); } }
        public static Bitmap resourcesimg_doc_xls { get { return FromFile(GetImagesPath("resourcesimg\\doc\\xls.png")); } }
        public static Bitmap resourcesimg_doc_xlsx { get { return FromFile(GetImagesPath("resourcesimg\\doc\\xlsx.png")); } }
        public static Bitmap resourcesimg_doc_xml { get { return FromFile(GetImagesPath("resourcesimg\\doc\\xml.png")); } }
        public static Bitmap resourcesimg_doc_xpt { get { return FromFile(GetImagesPath("resourcesimg\\doc\\xpt.png")); } }
        /// <summary>
        /// The indices are: doc 0, docx 1, pdf 2, pdfx 3, pps 4, ppsx 5, ppt 6, pptx 7, rtf 8, txt
        /// 9, vsd 10, xls 11, xlsx 12, xml 13, xpt 14. For example, a control that shows txt must
        /// use ImageIndex 9 in this list. Adding a file between existing entries would move it.
        /// </summary>
        public static ImageList resourcesimg_doc { get { return new ImageList { Images = { resourcesimg_doc_doc,resourcesimg_doc_docx,resourcesimg_doc_pdf,resourcesimg_doc_pdfx,resourcesimg_doc_pps,resourcesimg_doc_ppsx,resourcesimg_doc_ppt,resourcesimg_doc_pptx,resourcesimg_doc_rtf,resourcesimg_doc_txt,resourcesimg_doc_vsd,resourcesimg_doc_xls,resourcesimg_doc_xlsx,resourcesimg_doc_xml,resourcesimg_doc_xpt} }; } }
        public static Bitmap resourcesimg_icongroup_icongroup { get { return FromFile(GetImagesPath("resourcesimg\\icongroup\\icongroup.png")); } }
        public static ImageList resourcesimg_icongroup { get { return new ImageList { Images = { resourcesimg_icongroup_icongroup} }; } }
        public static Bitmap resourcesimg_kejian_epb { get { return FromFile(GetImagesPath("resourcesimg\\kejian\\epb.png")); } }
        public static Bitmap resourcesimg_kejian_epub { get { return FromFile(GetImagesPath("resourcesimg\\kejian\\epub.png")); } }
        /// <summary>
        /// The indices are epb 0 and epub 1. Like the other lists, this one is rebuilt and reloaded
        /// from both files on every read.
        /// </summary>
        public static ImageList resourcesimg_kejian { get { return new ImageList { Images = { resourcesimg_kejian_epb,resourcesimg_kejian_epub} }; } }
        public static Bitmap resourcesimg_note_note { get { return FromFile(GetImagesPath("resourcesimg\\note\\note.png")); } }
        public static ImageList resourcesimg_note { get { return new ImageList { Images = { resourcesimg_note_note} }; } }
        public static Bitmap resourcesimg_other_exe { get { return FromFile(GetImagesPath("resourcesimg\\other\\exe.png")); } }
        public static ImageList resourcesimg_other { get { return new ImageList { Images = { resourcesimg_other_exe} }; } }
        /// <summary>
        /// jpeg.png and jpg.png are separate files. Each has its own property and its own list
        /// index.
        /// </summary>
        public static Bitmap resourcesimg_pic_bmp { get { return FromFile(GetImagesPath("resourcesimg\\pic\\bmp.png")); } }
        public static Bitmap resourcesimg_pic_gif { get { return FromFile(GetImagesPath("resourcesimg\\pic\\gif.png")); } }
        public static Bitmap resourcesimg_pic_jpeg { get { return FromFile(GetImagesPath("resourcesimg\\pic\\jpeg.png")); } }
        public static Bitmap resourcesimg_pic_jpg { get { return FromFile(GetImagesPath("resourcesimg\\pic\\jpg.png")); } }
        public static Bitmap resourcesimg_pic_png { get { return FromFile(GetImagesPath("resourcesimg\\pic\\png.png")); } }
        public static Bitmap resourcesimg_pic_tif { get { return FromFile(GetImagesPath("resourcesimg\\pic\\tif.png")); } }
        /// <summary>
        /// Six Adds give these indices: bmp 0, gif 1, jpeg 2, jpg 3, png 4, tif 5. So jpeg and jpg
        /// sit next to each other but are not interchangeable by index.
        /// </summary>
        public static ImageList resourcesimg_pic { get { return new ImageList { Images = { resourcesimg_pic_bmp,resourcesimg_pic_gif,resourcesimg_pic_jpeg,resourcesimg_pic_jpg,resourcesimg_pic_png,resourcesimg_pic_tif} }; } }
        public static Bitmap resourcesimg_scn_scn { get { return FromFile(GetImagesPath("resourcesimg\\scn\\scn.png")); } }
        public static ImageList resourcesimg_scn { get { return new ImageList { Images = { resourcesimg_scn_scn} }; } }
        public static Bitmap resourcesimg_tpc_tpc { get { return FromFile(GetImagesPath("resourcesimg\\tpc\\tpc.png")); } }
        public static ImageList resourcesimg_tpc { get { return new ImageList { Images = { resourcesimg_tpc_tpc} }; } }
        /// <summary>
        /// The video folder has twelve files. Its rm and rmvb entries are loaded from
        /// resourcesimg\video, not from the audio folder above.
        /// </summary>
        public static Bitmap resourcesimg_video_asf { get { return FromFile(GetImagesPath("resourcesimg\\video\\asf.png")); } }
        public static Bitmap resourcesimg_video_avi { get { return FromFile(GetImagesPath("resourcesimg\\video\\avi.png")); } }
        public static Bitmap resourcesimg_video_f4v { get { return FromFile(GetImagesPath("resourcesimg\\video\\f4v.png")); } }
        public static Bitmap resourcesimg_video_flv { get { return FromFile(GetImagesPath("resourcesimg\\video\\flv.png")); } }
        public static Bitmap resourcesimg_video_mkv { get { return FromFile(GetImagesPath("resourcesimg\\video\\mkv.png")); } }
        public static Bitmap resourcesimg_video_mov { get { return FromFile(GetImagesPath("resourcesimg\\video\\mov.png")); } }
        public static Bitmap resourcesimg_video_mp4 { get { return FromFile(GetImagesPath("resourcesimg\\video\\mp4.png")); } }
        public static Bitmap resourcesimg_video_mpg { get { return FromFile(GetImagesPath("resourcesimg\\video\\mpg.png")); } }
        public static Bitmap resourcesimg_video_rm { get { return FromFile(GetImagesPath("resourcesimg\\video\\rm.png")); } }
        public static Bitmap resourcesimg_video_rmvb { get { return FromFile(GetImagesPath("resourcesimg\\video\\rmvb.png")); } }
        public static Bitmap resourcesimg_video_webm { get { return FromFile(GetImagesPath("resourcesimg\\video\\webm.png")); } }
        public static Bitmap resourcesimg_video_wmv { get { return FromFile(GetImagesPath("resourcesimg\\video\\wmv.png")); } }
        /// <summary>
        /// Twelve Adds give these indices: asf 0, avi 1, f4v 2, flv 3, mkv 4, mov 5, mp4 6, mpg 7,
        /// rm 8, rmvb 9, webm 10, wmv 11. For example, mp4 is at index 6.
        /// </summary>
        public static ImageList resourcesimg_video { get { return new ImageList { Images = { resourcesimg_video_asf,resourcesimg_video_avi,resourcesimg_video_f4v,resourcesimg_video_flv,resourcesimg_video_mkv,resourcesimg_video_mov,resourcesimg_video_mp4,resourcesimg_video_mpg,resourcesimg_video_rm,resourcesimg_video_rmvb,resourcesimg_video_webm,resourcesimg_video_wmv} }; } }
        /// <summary>
        /// The initializer is empty, so this list has a Count of 0 and reading it loads no file.
        /// The type icons are reachable only through the per-folder lists above, such as
        /// resourcesimg_doc.
        /// </summary>
        public static ImageList resourcesimg { get { return new ImageList { Images = { } }; } }
        /// <summary>
        /// Most buttons in resshowdlg come as down, over and up triples. The exceptions are speaker
        /// and speakerclose, which have only an up file, and play, which also has a 27 variant of
        /// each state.
        /// </summary>
        public static Bitmap resshowdlg_close_down { get { return FromFile(GetImagesPath("resshowdlg\\close_down.png")); } }
        public static Bitmap resshowdlg_close_over { get { return FromFile(GetImagesPath("resshowdlg\\close_over.png")); } }
        public static Bitmap resshowdlg_close_up { get { return FromFile(GetImagesPath("resshowdlg\\close_up.png")); } }
        public static Bitmap resshowdlg_export_down { get { return FromFile(GetImagesPath("resshowdlg\\export_down.png")); } }
        public static Bitmap resshowdlg_export_over { get { return FromFile(GetImagesPath("resshowdlg\\export_over.png")); } }
        public static Bitmap resshowdlg_export_up { get { return FromFile(GetImagesPath("resshowdlg\\export_up.png")); } }
        /// <summary>
        /// maximize and max are two different sets of three files, and so are minimize and mini.
        /// Take care to pick the intended prefix, because the names differ only in length.
        /// </summary>
        public static Bitmap resshowdlg_maximize_down { get { return FromFile(GetImagesPath("resshowdlg\\maximize_down.png")); } }
        public static Bitmap resshowdlg_maximize_over { get { return FromFile(GetImagesPath("resshowdlg\\maximize_over.png")); } }
        public static Bitmap resshowdlg_maximize_up { get { return FromFile(GetImagesPath("resshowdlg\\maximize_up.png")); } }
        public static Bitmap resshowdlg_max_down { get { return FromFile(GetImagesPath("resshowdlg\\max_down.png")); } }
        public static Bitmap resshowdlg_max_over { get { return FromFile(GetImagesPath("resshowdlg\\max_over.png")); } }
        public static Bitmap resshowdlg_max_up { get { return FromFile(GetImagesPath("resshowdlg\\max_up.png")); } }
        public static Bitmap resshowdlg_minimize_down { get { return FromFile(GetImagesPath("resshowdlg\\minimize_down.png")); } }
        public static Bitmap resshowdlg_minimize_over { get { return FromFile(GetImagesPath("resshowdlg\\minimize_over.png")); } }
        public static Bitmap resshowdlg_minimize_up { get { return FromFile(GetImagesPath("resshowdlg\\minimize_up.png")); } }
        public static Bitmap resshowdlg_mini_down { get { return FromFile(GetImagesPath("resshowdlg\\mini_down.png")); } }
        public static Bitmap resshowdlg_mini_over { get { return FromFile(GetImagesPath("resshowdlg\\mini_over.png")); } }
        public static Bitmap resshowdlg_mini_up { get { return FromFile(GetImagesPath("resshowdlg\\mini_up.png")); } }
        public static Bitmap resshowdlg_pause_down { get { return FromFile(GetImagesPath("resshowdlg\\pause_down.png")); } }
        public static Bitmap resshowdlg_pause_over { get { return FromFile(GetImagesPath("resshowdlg\\pause_over.png")); } }
        public static Bitmap resshowdlg_pause_up { get { return FromFile(GetImagesPath("resshowdlg\\pause_up.png")); } }
        public static Bitmap resshowdlg_play_down { get { return FromFile(GetImagesPath("resshowdlg\\play_down.png")); } }
        /// <summary>
        /// play_down27, play_over27 and play_up27 are separate files from play_down, play_over and
        /// play_up. In the resshowdlg list each one directly follows the plain file of the same
        /// state.
        /// </summary>
        public static Bitmap resshowdlg_play_down27 { get { return FromFile(GetImagesPath("resshowdlg\\play_down27.png")); } }
        public static Bitmap resshowdlg_play_over { get { return FromFile(GetImagesPath("resshowdlg\\play_over.png")); } }
        public static Bitmap resshowdlg_play_over27 { get { return FromFile(GetImagesPath("resshowdlg\\play_over27.png")); } }
        public static Bitmap resshowdlg_play_up { get { return FromFile(GetImagesPath("resshowdlg\\play_up.png")); } }
        public static Bitmap resshowdlg_play_up27 { get { return FromFile(GetImagesPath("resshowdlg\\play_up27.png")); } }
        /// <summary>
        /// These two have no down or over file in this folder. A button that uses them has only the
        /// up image to show.
        /// </summary>
        public static Bitmap resshowdlg_speakerclose_up { get { return FromFile(GetImagesPath("resshowdlg\\speakerclose_up.png")); } }
        public static Bitmap resshowdlg_speaker_up { get { return FromFile(GetImagesPath("resshowdlg\\speaker_up.png")); } }
        public static Bitmap resshowdlg_stop_down { get { return FromFile(GetImagesPath("resshowdlg\\stop_down.png")); } }
        public static Bitmap resshowdlg_stop_over { get { return FromFile(GetImagesPath("resshowdlg\\stop_over.png")); } }
        public static Bitmap resshowdlg_stop_up { get { return FromFile(GetImagesPath("resshowdlg\\stop_up.png")); } }
        /// <summary>
        /// Thirty-two Adds give these indices: close 0 to 2, export 3 to 5, maximize 6 to 8, max 9
        /// to 11, minimize 12 to 14, mini 15 to 17, pause 18 to 20, play 21 to 26 (down, down27,
        /// over, over27, up, up27), speakerclose_up 27, speaker_up 28, stop 29 to 31. Each read
        /// loads all thirty-two files, so callers that need one image can read its Bitmap property
        /// instead.
        /// </summary>
        public static ImageList resshowdlg { get { return new ImageList { Images = { resshowdlg_close_down,resshowdlg_close_over,resshowdlg_close_up,resshowdlg_export_down,resshowdlg_export_over,resshowdlg_export_up,resshowdlg_maximize_down,resshowdlg_maximize_over,resshowdlg_maximize_up,resshowdlg_max_down,resshowdlg_max_over,resshowdlg_max_up,resshowdlg_minimize_down,resshowdlg_minimize_over,resshowdlg_minimize_up,resshowdlg_mini_down,resshowdlg_mini_over,resshowdlg_mini_up,resshowdlg_pause_down,resshowdlg_pause_over,resshowdlg_pause_up,resshowdlg_play_down,resshowdlg_play_down27,resshowdlg_play_over,resshowdlg_play_over27,resshowdlg_play_up,resshowdlg_play_up27,resshowdlg_speakerclose_up,resshowdlg_speaker_up,resshowdlg_stop_down,resshowdlg_stop_over,resshowdlg_stop_up} }; } }
        /// <summary>
        /// The toolbar folder mixes icon files with the background files down_bg and over_bg and
        /// the line file. All of them go into schedule_toolbar without any distinction.
        /// </summary>
        public static Bitmap schedule_toolbar_account { get { return FromFile(GetImagesPath("schedule\\toolbar\\account.png")); } }
        public static Bitmap schedule_toolbar_classspace { get { return FromFile(GetImagesPath("schedule\\toolbar\\classspace.png")); } }
        public static Bitmap schedule_toolbar_close { get { return FromFile(GetImagesPath("schedule\\toolbar\\close.png")); } }
        public static Bitmap schedule_toolbar_download { get { return FromFile(GetImagesPath("schedule\\toolbar\\download.png")); } }
        public static Bitmap schedule_toolbar_down_bg { get { return FromFile(GetImagesPath("schedule\\toolbar\\down_bg.png")); } }
        public static Bitmap schedule_toolbar_homework { get { return FromFile(GetImagesPath("schedule\\toolbar\\homework.png")); } }
        public static Bitmap schedule_toolbar_line { get { return FromFile(GetImagesPath("schedule\\toolbar\\line.png")); } }
        public static Bitmap schedule_toolbar_message { get { return FromFile(GetImagesPath("schedule\\toolbar\\message.png")); } }
        public static Bitmap schedule_toolbar_open { get { return FromFile(GetImagesPath("schedule\\toolbar\\open.png")); } }
        public static Bitmap schedule_toolbar_over_bg { get { return FromFile(GetImagesPath("schedule\\toolbar\\over_bg.png")); } }
        public static Bitmap schedule_toolbar_prepare_lessons { get { return FromFile(GetImagesPath("schedule\\toolbar\\prepare_lessons.png")); } }
        public static Bitmap schedule_toolbar_schoolteaching { get { return FromFile(GetImagesPath("schedule\\toolbar\\schoolteaching.png")); } }
        public static Bitmap schedule_toolbar_teachingresource { get { return FromFile(GetImagesPath("schedule\\toolbar\\teachingresource.png")); } }
        public static Bitmap schedule_toolbar_testpaper { get { return FromFile(GetImagesPath("schedule\\toolbar\\testpaper.png")); } }
        public static Bitmap schedule_toolbar_tools { get { return FromFile(GetImagesPath("schedule\\toolbar\\tools.png")); } }
        public static Bitmap schedule_toolbar_ucbookmall { get { return FromFile(GetImagesPath("schedule\\toolbar\\ucbookmall.png")); } }
        public static ImageList schedule_toolbar { get { return new ImageList { Images = { schedule_toolbar_account,schedule_toolbar_classspace,schedule_toolbar_close,schedule_toolbar_download,schedule_toolbar_down_bg,schedule_toolbar_homework,schedule_toolbar_line,schedule_toolbar_message,schedule_toolbar_open,schedule_toolbar_over_bg,schedule_toolbar_prepare_lessons,schedule_toolbar_schoolteaching,schedule_toolbar_teachingresource,schedule_toolbar_testpaper,schedule_toolbar_tools,schedule_toolbar_ucbookmall} }; } }
        /// <summary>
        /// Files directly in schedule produce names with one folder prefix. add.png has no state
        /// suffix and is a separate file from add_down, add_over and add_up.
        /// </summary>
        public static Bitmap schedule_add { get { return FromFile(GetImagesPath("schedule\\add.png")); } }
        /// <summary>
        /// addschedule_down, addschedule_over and addschedule_up form their own triple. They do not
        /// share files with the add_ triple further down.
        /// </summary>
        public static Bitmap schedule_addschedule_down { get { return FromFile(GetImagesPath("schedule\\addschedule_down.png")); } }
        public static Bitmap schedule_addschedule_over { get { return FromFile(GetImagesPath("schedule\\addschedule_over.png")); } }
        public static Bitmap schedule_addschedule_up { get { return FromFile(GetImagesPath("schedule\\addschedule_up.png")); } }
        /// <summary>
        /// add_down, add_over and add_up end with the same three state words as the addschedule set
        /// above but load different files. The callers' choice of property alone decides which one
        /// they get.
        /// </summary>
        public static Bitmap schedule_add_down { get { return FromFile(GetImagesPath("schedule\\add_down.png")); } }
        public static Bitmap schedule_add_over { get { return FromFile(GetImagesPath("schedule\\add_over.png")); } }
        public static Bitmap schedule_add_up { get { return FromFile(GetImagesPath("schedule\\add_up.png")); } }
    }
}
