/*
 * Describes one locally stored video row: GetData fills it from teach_Microclass_Data, and list
 * views bind to its dependency properties. Plain members such as MyId, VideoPath and MyVideoName
 * are what UIHelpTool reads when deleting, editing, uploading or copying files, some of them on
 * pool threads.
 */
using System.Windows;

namespace MicroClassApp.Entity
{
    public class VideoEntity : DependencyObject
    {
        public static readonly DependencyProperty VideoNameProperty = DependencyProperty.Register("VideoName", typeof(string), typeof(VideoEntity), new UIPropertyMetadata("未知"));
        /// <summary>
        /// 视频名
        /// </summary>
        public string VideoName
        {
            get { return (string)GetValue(VideoNameProperty); }
            // Setting VideoName copies it into MyVideoName, which UploadCallBack reads on a pool
            // thread where the dependency property cannot be read.
            set { SetValue(VideoNameProperty, value);
            MyVideoName = VideoName;
            }
        }
        public int MyId;
        public string MyVideoName;
        public static readonly DependencyProperty VideoLenProperty = DependencyProperty.Register("VideoLen", typeof(string), typeof(VideoEntity), new UIPropertyMetadata("0:0:0"));
        /// <summary>
        /// 时间长度
        /// </summary>
        public string VideoLen
        {
            get { return (string)GetValue(VideoLenProperty); }
            set { SetValue(VideoLenProperty, value); }
        }
        /// <summary>
        /// 视频路径
        /// </summary>
        public string VideoPath
        {
            // VideoPath is a plain auto-property, so RunUpLoad can read it on a pool thread.
            get;
            set;
        }
        public string UserId;
        public static readonly DependencyProperty MyCreateTimeProperty = DependencyProperty.Register("MyCreateTime", typeof(string), typeof(VideoEntity), new UIPropertyMetadata(""));
        public string MyCreateTime
        {
            get { return (string)GetValue(MyCreateTimeProperty); }
            set { SetValue(MyCreateTimeProperty, value); }
        }
        public string CreateTime;
        /// <summary>
        /// VideoType is 2 for rows added by Import and 3 for rows added after a drive download.
        /// </summary>
        public int VideoType;
        /// <summary>
        /// IsDel is 1 once Delete has marked the row and 0 for rows inserted here.
        /// </summary>
        public int IsDel;
        public string VideoSize;
    }
}
