/*
 * Holds the folder-name constants used to build resource paths. The models' SetPath puts the
 * paint, note or resource constant in the middle of the relative path, and the full-path getters
 * use RESOURCE as the top folder under the user directory. Instance builds a ResourceFormat on the
 * first read and returns that same object afterwards.
 */
namespace DorlaTo.Model.ResModel
{
    public class ResourceFormat
    {
        /// <summary>
        /// 延时图(文件夹)
        /// </summary>
        public const string ICONGROUP = "icongroup";
        /// <summary>
        /// 资源(文件)
        /// </summary>
        public const string RESOURCE = "resource";
        /// <summary>
        /// 动画.flash3D(文件)
        /// </summary>
        public const string CARTOON = "cartoon";
        /// <summary>
        /// 习题(文件夹)
        /// </summary>
        public const string TOPIC = "tpc";
        /// <summary>
        /// 画图(单文件 .xml)
        /// </summary>
        public const string PAINT = "paint";
        /// <summary>
        /// 笔记(文件夹)
        /// </summary>
        public const string NOTE = "note";

        public ResourceFormat Instance
        {
            get
            {
                return GetInstance();
            }
        }
        private ResourceFormat instace = null;

        private ResourceFormat()
        { 
        
        }

        /// <summary>
        /// Creates the object only on the first call, and later calls return the stored one.
        /// </summary>
        private ResourceFormat GetInstance()
        {
            if (instace == null)
                instace = new ResourceFormat();

            return instace;
        } 

    }
}
