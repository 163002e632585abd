namespace DorlaTo.Common.Res {
    public partial class ImageResource {
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_Drawtool_绘图工具_02 {
            get {
                return FromFile(GetImagesPath(@"learningTools\Drawtool\绘图工具_02.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_Drawtool_绘图工具_03 {
            get {
                return FromFile(GetImagesPath(@"learningTools\Drawtool\绘图工具_03.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_Drawtool_绘图工具_04 {
            get {
                return FromFile(GetImagesPath(@"learningTools\Drawtool\绘图工具_04.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_Drawtool_绘图工具_05 {
            get {
                return FromFile(GetImagesPath(@"learningTools\Drawtool\绘图工具_05.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_Drawtool_绘图工具_06 {
            get {
                return FromFile(GetImagesPath(@"learningTools\Drawtool\绘图工具_06.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_Drawtool_绘图工具_07 {
            get {
                return FromFile(GetImagesPath(@"learningTools\Drawtool\绘图工具_07.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_Drawtool_绘图工具_08 {
            get {
                return FromFile(GetImagesPath(@"learningTools\Drawtool\绘图工具_08.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_Drawtool_绘图工具_09 {
            get {
                return FromFile(GetImagesPath(@"learningTools\Drawtool\绘图工具_09.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_Drawtool_绘图工具_10 {
            get {
                return FromFile(GetImagesPath(@"learningTools\Drawtool\绘图工具_10.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_Drawtool_绘图工具_11 {
            get {
                return FromFile(GetImagesPath(@"learningTools\Drawtool\绘图工具_11.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_Drawtool_绘图工具_12 {
            get {
                return FromFile(GetImagesPath(@"learningTools\Drawtool\绘图工具_12.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_Drawtool_绘图工具_ok {
            get {
                return FromFile(GetImagesPath(@"learningTools\Drawtool\绘图工具_ok.bmp"));
            }
        }
        
        public static System.Windows.Forms.ImageList learningTools_Drawtool {
            get {
                System.Windows.Forms.ImageList img = new System.Windows.Forms.ImageList();

                    img.Images.AddRange(new System.Drawing.Image[] {
            ImageResource.learningTools_Drawtool_idb_ydf_line_arrow,
            ImageResource.learningTools_Drawtool_idb_ydf_line_style,
            ImageResource.learningTools_Drawtool_绘图工具_01,
            ImageResource.learningTools_Drawtool_绘图工具_02,
            ImageResource.learningTools_Drawtool_绘图工具_03,
            ImageResource.learningTools_Drawtool_绘图工具_04,
            ImageResource.learningTools_Drawtool_绘图工具_05,
            ImageResource.learningTools_Drawtool_绘图工具_06,
            ImageResource.learningTools_Drawtool_绘图工具_07,
            ImageResource.learningTools_Drawtool_绘图工具_08,
            ImageResource.learningTools_Drawtool_绘图工具_09,
            ImageResource.learningTools_Drawtool_绘图工具_10,
            ImageResource.learningTools_Drawtool_绘图工具_11,
            ImageResource.learningTools_Drawtool_绘图工具_12,
            ImageResource.learningTools_Drawtool_绘图工具_ok});
                return img;
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_万用表 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\万用表.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_伏特表 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\伏特表.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_半圆导体球 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\半圆导体球.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_坩埚钳 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\坩埚钳.emf"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_天平 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\天平.emf"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_安培表 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\安培表.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_导体球 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\导体球.emf"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_开关 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\开关.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_弹簧秤 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\弹簧秤.emf"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_感应线圈 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\感应线圈.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_打点计时器 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\打点计时器.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_法拉第圆筒 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\法拉第圆筒.emf"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_游标卡尺 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\游标卡尺.emf"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_滑动变阻 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\滑动变阻.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_灯炮 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\灯炮.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_球 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\球.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_电度表 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\电度表.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_电流表 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\电流表.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_电源 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\电源.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_电源1 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\电源1.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_电灯 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\电灯.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_电阻箱 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\电阻箱.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_示教表 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\示教表.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_秒表 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\秒表.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_钩 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\钩.bmp"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_PhysicalModel_验电器 {
            get {
                return FromFile(GetImagesPath(@"learningTools\PhysicalModel\验电器.emf"));
            }
        }
        
        public static System.Windows.Forms.ImageList learningTools_PhysicalModel {
            get {
                System.Windows.Forms.ImageList img = new System.Windows.Forms.ImageList();

                    img.Images.AddRange(new System.Drawing.Image[] {
            ImageResource.learningTools_PhysicalModel_万用表,
            ImageResource.learningTools_PhysicalModel_伏特表,
            ImageResource.learningTools_PhysicalModel_半圆导体球,
            ImageResource.learningTools_PhysicalModel_坩埚钳,
            ImageResource.learningTools_PhysicalModel_天平,
            ImageResource.learningTools_PhysicalModel_安培表,
            ImageResource.learningTools_PhysicalModel_导体球,
            ImageResource.learningTools_PhysicalModel_开关,
            ImageResource.learningTools_PhysicalModel_弹簧秤,
            ImageResource.learningTools_PhysicalModel_感应线圈,
            ImageResource.learningTools_PhysicalModel_打点计时器,
            ImageResource.learningTools_PhysicalModel_法拉第圆筒,
            ImageResource.learningTools_PhysicalModel_游标卡尺,
            ImageResource.learningTools_PhysicalModel_滑动变阻,
            ImageResource.learningTools_PhysicalModel_灯炮,
            ImageResource.learningTools_PhysicalModel_球,
            ImageResource.learningTools_PhysicalModel_电度表,
            ImageResource.learningTools_PhysicalModel_电流表,
            ImageResource.learningTools_PhysicalModel_电源,
            ImageResource.learningTools_PhysicalModel_电源1,
            ImageResource.learningTools_PhysicalModel_电灯,
            ImageResource.learningTools_PhysicalModel_电阻箱,
            ImageResource.learningTools_PhysicalModel_示教表,
            ImageResource.learningTools_PhysicalModel_秒表,
            ImageResource.learningTools_PhysicalModel_钩,
            ImageResource.learningTools_PhysicalModel_验电器});
                return img;
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_1 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\1.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_10 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\10.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_11 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\11.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_12 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\12.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_13 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\13.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_14 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\14.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_2 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\2.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_3 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\3.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_4 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\4.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_5 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\5.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_6 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\6.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_7 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\7.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_8 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\8.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_sharpModel_9 {
            get {
                return FromFile(GetImagesPath(@"learningTools\sharpModel\9.png"));
            }
        }
        
        public static System.Windows.Forms.ImageList learningTools_sharpModel {
            get {
                System.Windows.Forms.ImageList img = new System.Windows.Forms.ImageList();

                    img.Images.AddRange(new System.Drawing.Image[] {
            ImageResource.learningTools_sharpModel_1,
            ImageResource.learningTools_sharpModel_10,
            ImageResource.learningTools_sharpModel_11,
            ImageResource.learningTools_sharpModel_12,
            ImageResource.learningTools_sharpModel_13,
            ImageResource.learningTools_sharpModel_14,
            ImageResource.learningTools_sharpModel_2,
            ImageResource.learningTools_sharpModel_3,
            ImageResource.learningTools_sharpModel_4,
            ImageResource.learningTools_sharpModel_5,
            ImageResource.learningTools_sharpModel_6,
            ImageResource.learningTools_sharpModel_7,
            ImageResource.learningTools_sharpModel_8,
            ImageResource.learningTools_sharpModel_9});
                return img;
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_back_fz_down {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\back_fz_down.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_back_fz_over {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\back_fz_over.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_back_fz_up {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\back_fz_up.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_back_xz_down {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\back_xz_down.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_back_xz_over {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\back_xz_over.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_back_xz_up {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\back_xz_up.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_close {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\close.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_drawbg1 {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\drawbg1.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_drawbg2 {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\drawbg2.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_drawbg3 {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\drawbg3.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_drawbg4 {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\drawbg4.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_drawbg5 {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\drawbg5.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_extend {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\extend.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_next_xz_down {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\next_xz_down.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_next_xz_over {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\next_xz_over.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_next_xz_up {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\next_xz_up.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_pin_h {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\pin_h.png"));
            }
        }
        
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_toolbar_pin_t {
            get {
                return FromFile(GetImagesPath(@"learningTools\toolbar\pin_t.png"));
            }
        }
        
        public static System.Windows.Forms.ImageList learningTools_toolbar {
            get {
                System.Windows.Forms.ImageList img = new System.Windows.Forms.ImageList();

                    img.Images.AddRange(new System.Drawing.Image[] {
            ImageResource.learningTools_toolbar_back_fz_down,
            ImageResource.learningTools_toolbar_back_fz_over,
            ImageResource.learningTools_toolbar_back_fz_up,
            ImageResource.learningTools_toolbar_back_xz_down,
            ImageResource.learningTools_toolbar_back_xz_over,
            ImageResource.learningTools_toolbar_back_xz_up,
            ImageResource.learningTools_toolbar_close,
            ImageResource.learningTools_toolbar_drawbg1,
            ImageResource.learningTools_toolbar_drawbg2,
            ImageResource.learningTools_toolbar_drawbg3,
            ImageResource.learningTools_toolbar_drawbg4,
            ImageResource.learningTools_toolbar_drawbg5,
            ImageResource.learningTools_toolbar_extend,
            ImageResource.learningTools_toolbar_next_xz_down,
            ImageResource.learningTools_toolbar_next_xz_over,
            ImageResource.learningTools_toolbar_next_xz_up,
            ImageResource.learningTools_toolbar_pin_h,
            ImageResource.learningTools_toolbar_pin_t});
                return img;
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_EquationArrow {
            get {
                return FromFile(GetImagesPath(@"learningTools\EquationArrow.bmp"));
            }
        }

        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_EquationBracket {
            get {
                return FromFile(GetImagesPath(@"learningTools\EquationBracket.bmp"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_EquationFraction {
            get {
                return FromFile(GetImagesPath(@"learningTools\EquationFraction.bmp"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_EquationIntegral {
            get {
                return FromFile(GetImagesPath(@"learningTools\EquationIntegral.bmp"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_EquationLine {
            get {
                return FromFile(GetImagesPath(@"learningTools\EquationLine.bmp"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_EquationMetrix {
            get {
                return FromFile(GetImagesPath(@"learningTools\EquationMetrix.bmp"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_EquationMulti {
            get {
                return FromFile(GetImagesPath(@"learningTools\EquationMulti.bmp"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_EquationScript {
            get {
                return FromFile(GetImagesPath(@"learningTools\EquationScript.bmp"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap learningTools_EquationSum {
            get {
                return FromFile(GetImagesPath(@"learningTools\EquationSum.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_EquationToolBar {
            get {
                return FromFile(GetImagesPath(@"learningTools\EquationToolBar.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chembar {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chembar.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chemdraw_0 {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chemdraw_0.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chemdraw_10_ext {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chemdraw_10_ext.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chemdraw_11_ext {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chemdraw_11_ext.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chemdraw_12_ext {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chemdraw_12_ext.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chemdraw_1_ext {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chemdraw_1_ext.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chemdraw_2_ext {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chemdraw_2_ext.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chemdraw_3_ext {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chemdraw_3_ext.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chemdraw_4_ext {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chemdraw_4_ext.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chemdraw_5_ext {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chemdraw_5_ext.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chemdraw_6_ext {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chemdraw_6_ext.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chemdraw_7_ext {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chemdraw_7_ext.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chemdraw_8_ext {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chemdraw_8_ext.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_chemdraw_9_ext {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_chemdraw_9_ext.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_jxjh_graph {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_jxjh_graph.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_textstyle {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_textstyle.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_ydf_graph_chy {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_ydf_graph_chy.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_ydf_graph_chy_cell {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_ydf_graph_chy_cell.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_ydf_graph_linkline {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_ydf_graph_linkline.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_ydf_graph_ph_el {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_ydf_graph_ph_el.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_ydf_graph_ph_pow {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_ydf_graph_ph_pow.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_ydf_graph_ph_ray {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_ydf_graph_ph_ray.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_idr_ydf_graph_sg {
            get {
                return FromFile(GetImagesPath(@"learningTools\idr_ydf_graph_sg.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_ppkh {
            get {
                return FromFile(GetImagesPath(@"learningTools\ppkh.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_SymbolAlphaSymbol {
            get {
                return FromFile(GetImagesPath(@"learningTools\SymbolAlphaSymbol.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_SymbolArrow {
            get {
                return FromFile(GetImagesPath(@"learningTools\SymbolArrow.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_SymbolBar {
            get {
                return FromFile(GetImagesPath(@"learningTools\SymbolBar.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_SymbolBaseMath {
            get {
                return FromFile(GetImagesPath(@"learningTools\SymbolBaseMath.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_SymbolGeometry {
            get {
                return FromFile(GetImagesPath(@"learningTools\SymbolGeometry.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_SymbolGreece {
            get {
                return FromFile(GetImagesPath(@"learningTools\SymbolGreece.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_SymbolGreeceUpcase {
            get {
                return FromFile(GetImagesPath(@"learningTools\SymbolGreeceUpcase.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_SymbolNotRelation {
            get {
                return FromFile(GetImagesPath(@"learningTools\SymbolNotRelation.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_SymbolOperater {
            get {
                return FromFile(GetImagesPath(@"learningTools\SymbolOperater.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_SymbolOperater2 {
            get {
                return FromFile(GetImagesPath(@"learningTools\SymbolOperater2.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_SymbolOperater3 {
            get {
                return FromFile(GetImagesPath(@"learningTools\SymbolOperater3.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_SymbolOperater4 {
            get {
                return FromFile(GetImagesPath(@"learningTools\SymbolOperater4.bmp"));
            }
        }
        public static System.Drawing.Bitmap learningTools_SymbolOperater5 {
            get {
                return FromFile(GetImagesPath(@"learningTools\SymbolOperater5.bmp"));
            }
        }

        public static System.Windows.Forms.ImageList learningTools {
            get {
                System.Windows.Forms.ImageList img = new System.Windows.Forms.ImageList();
                img.Images.AddRange(new System.Drawing.Image[] {
            ImageResource.learningTools_EquationArrow,
            ImageResource.learningTools_EquationBracket,
            ImageResource.learningTools_EquationFraction,
            ImageResource.learningTools_EquationIntegral,
            ImageResource.learningTools_EquationLine,
            ImageResource.learningTools_EquationMetrix,
            ImageResource.learningTools_EquationMulti,
            ImageResource.learningTools_EquationScript,
            ImageResource.learningTools_EquationSum,
            ImageResource.learningTools_EquationToolBar,
            ImageResource.learningTools_idr_chembar,
            ImageResource.learningTools_idr_chemdraw_0,
            ImageResource.learningTools_idr_chemdraw_10_ext,
            ImageResource.learningTools_idr_chemdraw_11_ext,
            ImageResource.learningTools_idr_chemdraw_12_ext,
            ImageResource.learningTools_idr_chemdraw_1_ext,
            ImageResource.learningTools_idr_chemdraw_2_ext,
            ImageResource.learningTools_idr_chemdraw_3_ext,
            ImageResource.learningTools_idr_chemdraw_4_ext,
            ImageResource.learningTools_idr_chemdraw_5_ext,
            ImageResource.learningTools_idr_chemdraw_6_ext,
            ImageResource.learningTools_idr_chemdraw_7_ext,
            ImageResource.learningTools_idr_chemdraw_8_ext,
            ImageResource.learningTools_idr_chemdraw_9_ext,
            ImageResource.learningTools_idr_jxjh_graph,
            ImageResource.learningTools_idr_textstyle,
            ImageResource.learningTools_idr_ydf_graph_chy,
            ImageResource.learningTools_idr_ydf_graph_chy_cell,
            ImageResource.learningTools_idr_ydf_graph_linkline,
            ImageResource.learningTools_idr_ydf_graph_ph_el,
            ImageResource.learningTools_idr_ydf_graph_ph_pow,
            ImageResource.learningTools_idr_ydf_graph_ph_ray,
            ImageResource.learningTools_idr_ydf_graph_sg,
            ImageResource.learningTools_ppkh,
            ImageResource.learningTools_SymbolAlphaSymbol,
            ImageResource.learningTools_SymbolArrow,
            ImageResource.learningTools_SymbolBar,
            ImageResource.learningTools_SymbolBaseMath,
            ImageResource.learningTools_SymbolGeometry,
            ImageResource.learningTools_SymbolGreece,
            ImageResource.learningTools_SymbolGreeceUpcase,
            ImageResource.learningTools_SymbolNotRelation,
            ImageResource.learningTools_SymbolOperater,
            ImageResource.learningTools_SymbolOperater2,
            ImageResource.learningTools_SymbolOperater3,
            ImageResource.learningTools_SymbolOperater4,
            ImageResource.learningTools_SymbolOperater5});
                return img;
            }
        }


        public static System.Drawing.Bitmap massageBigDlg_button_down {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\button_down.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_button_over {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\button_over.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_button_up {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\button_up.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_close_down {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\close_down.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_close_down_big {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\close_down_big.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_close_over {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\close_over.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_close_over_big {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\close_over_big.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_close_up {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\close_up.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_close_up_big {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\close_up_big.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_down_down {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\down_down.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_down_over {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\down_over.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_down_up {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\down_up.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_line {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\line.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_Msg_Asterisk {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\Msg_Asterisk.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_Msg_BG {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\Msg_BG.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_Msg_Error {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\Msg_Error.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_Msg_OK {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\Msg_OK.png"));
            }
        }
        /// <summary>
        ///   查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        public static System.Drawing.Bitmap massageBigDlg_Msg_Question {
            get {
                return FromFile(GetImagesPath(@"massageBigDlg\Msg_Question.png"));
            }
        }
    }
}
