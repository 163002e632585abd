/*
 * A WPF dependency object whose four registered properties let bound views update when values
 * change. Each CLR property only forwards to GetValue and SetValue on its registered
 * DependencyProperty, so the registered name and type must match the property.
 */
using System;
using System.Windows;

namespace MicroClassApp.Entity
{
    public class SkyDriveEntity : DependencyObject
    {
        /// <summary>
        /// Register needs the exact property name ("MyId") and a default of the registered type,
        /// here 0; a default of another type makes registration throw.
        /// </summary>
        public static readonly DependencyProperty MyIdProperty = DependencyProperty.Register("MyId", typeof(int), typeof(SkyDriveEntity), new UIPropertyMetadata(0));
        public int MyId
        {
            get { return (int)GetValue(MyIdProperty); }
            set { SetValue(MyIdProperty, value); }
        }

        public static readonly DependencyProperty FileNameProperty = DependencyProperty.Register("FileName", typeof(string), typeof(SkyDriveEntity), new UIPropertyMetadata(""));
        public string FileName
        {
            get { return (string)GetValue(FileNameProperty); }
            set { SetValue(FileNameProperty, value); }
        }

        public static readonly DependencyProperty FileSizeProperty = DependencyProperty.Register("FileSize", typeof(string), typeof(SkyDriveEntity), new UIPropertyMetadata(""));
        public string FileSize
        {
            get { return (string)GetValue(FileSizeProperty); }
            set { SetValue(FileSizeProperty, value); }
        }

        /// <summary>
        /// The default is new DateTime(), which equals DateTime.MinValue, until a value is set.
        /// </summary>
        public static readonly DependencyProperty FileDataTimeProperty = DependencyProperty.Register("FileDataTime", typeof(DateTime), typeof(SkyDriveEntity), new UIPropertyMetadata(new DateTime()));
        public DateTime FileDataTime
        {
            get { return (DateTime)GetValue(FileDataTimeProperty); }
            set { SetValue(FileDataTimeProperty, value); }
        }
        
    }
}
