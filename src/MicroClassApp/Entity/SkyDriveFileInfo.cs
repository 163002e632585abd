/*
 * Shapes of the selectFile reply that GetSkyDriveFile deserializes, with FileItem holding one
 * MyFileInfo per file. MyFileInfo mixes plain fields with dependency properties so that list views
 * can bind to create time, size and title. Two setters copy their value into plain members that
 * can be read from any thread.
 */
using System;
using System.Windows;

namespace MicroClassApp.Entity
{
    public class SkyDriveFileInfoEntity
    {
        public SkyDriveBody body;
        public Headers headers;
    }
    public class SkyDriveBody
    {
        public SkyDriveFileInfo content;
    }

    public class SkyDriveFileInfo
    {
        public String result;

        public String totalRecord;
        public MyFileInfo[] FileItem;

        public String msg;
    }

    public class MyFileInfo : DependencyObject
    {
        /// <summary>
        /// Setting SCreateTime through the property also copies the value into MyCreateTime.
        /// Json.NET fills it through this setter, so both members hold the same string.
        /// </summary>
        public static readonly DependencyProperty SCreateTimeProperty = DependencyProperty.Register("SCreateTime", typeof(string), typeof(MyFileInfo), new UIPropertyMetadata(""));
        public String SCreateTime {
            get { return (string)GetValue(SCreateTimeProperty); }
            set { SetValue(SCreateTimeProperty, value);
            MyCreateTime = SCreateTime;
            }
        }
        public String MyCreateTime;
        public String SCreator;
        public String SCreatorName;
        public String SModifiedTime;
        public String SState;
        public String adaptiveType;
        public String dataModifiedTime;
        public String filename;
        public int folderLevel;
        public String format;
        public String formatName;
        public String id;
        public String logicBasePath;
        public String logicPath;
        public String logicPathId;
        public String md5;
        public String realPath;
        public String typeContentId;
        public static readonly DependencyProperty filesizeProperty = DependencyProperty.Register("filesize", typeof(string), typeof(MyFileInfo), new UIPropertyMetadata(""));
        public String filesize {
            get { return (string)GetValue(filesizeProperty); }
            set { SetValue(filesizeProperty, value); }
        }
        public static readonly DependencyProperty titleProperty = DependencyProperty.Register("title", typeof(string), typeof(MyFileInfo), new UIPropertyMetadata(""));
        /// <summary>
        /// The title setter mirrors the value into Mytitle. DowdLoadFileAsyns reads Mytitle on a
        /// pool thread as the video name, and reading the dependency property there would fail the
        /// owning-thread check.
        /// </summary>
        public String title { get { return (string)GetValue(titleProperty); }
            set { SetValue(titleProperty, value);
            Mytitle = title;
            }
        }
        public String Mytitle { get; set; }

        /// <summary>
        /// size feeds CountSize when a downloaded file is recorded and stays 0 unless set; the
        /// filesize string is separate.
        /// </summary>
        public int size = 0;
    }
}
