using System;

namespace DrawTool.Entity
{
    /// <summary>
    /// 用户微课视频表
    /// </summary>
    [Serializable]
    public class UserVideoEntity
    {
        /// <summary>
        /// New entities start as not deleted, and DbOperate writes this IsDel into its insert.
        /// </summary>
        public UserVideoEntity()
        {
            this.IsDel = 0;
        }

        /// <summary>
        /// 唯一标识
        /// </summary>
        public string UserId
        {
            get; set;
        }

        /// <summary>
        /// 视频路径
        /// </summary>
        public string Path
        {
            get; set;
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            get; set;
        }

        /// <summary>
        /// 视频时长
        /// </summary>
        public string VideoLen
        {
            // Unpadded h:m:s text built in DbOperate, e.g. 75 seconds gives "0:1:15".
            get; set;
        }

        /// <summary>
        /// 视频类型 1：快捷  2：微课  不需要赋值
        /// </summary>
        public int VideoType
        {
            get; set;
        }

        /// <summary>
        /// 是否删除 0:未删除 1:删除  不需要赋值
        /// </summary>
        public int IsDel
        {
            get; set;
        }

        /// <summary>
        /// 视频名字
        /// </summary>
        public string VideoName
        {
            get; set;
        }

        /// <summary>
        /// 视频大小
        /// </summary>
        public string VideoSize
        {
            // Display text from FileOperate.CountSize, such as "1.50 M", not a byte count.
            get; set;
        }

    }
}
