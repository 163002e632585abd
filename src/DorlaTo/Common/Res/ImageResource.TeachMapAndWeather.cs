/*
 * Exposes images from the teachmap, updater, weather and VELLELIN folders as static properties.
 * Each Bitmap getter passes a relative path with a backslash separator to GetImagesPath and hands
 * the result to FromFile; nothing here caches, so every read loads again. Each ImageList property
 * builds a brand-new list on every read by reading every Bitmap property it names, in the order
 * written, so a name's position in that array is the index a control uses. None of the lists sets
 * ImageSize, so WinForms stores their images at its default 16 by 16 pixels.
 */
using System.Windows.Forms;

namespace DorlaTo.Common.Res
{
	public partial class ImageResource
	{
        /// <summary>
        /// Index 8 in the teachmap list, right after teachmap_office_bg at 7.
        /// </summary>
        public static System.Drawing.Bitmap teachmap_paly_bg
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\paly_bg.png"));
            }
        }

        /// <summary>
        /// Index 9 in the teachmap list.
        /// </summary>
        public static System.Drawing.Bitmap teachmap_radio_bg
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\radio_bg.png"));
            }
        }

        /// <summary>
        /// Index 10 in the teachmap list.
        /// </summary>
        public static System.Drawing.Bitmap teachmap_teachMap
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\teachMap.png"));
            }
        }

        /// <summary>
        /// The type icons come in _0/_1 pairs at neighbouring indices in the teachmap list:
        /// typeAudio_0 is 11 and typeAudio_1 is 12, so the digit after the underscore maps to index
        /// 11 plus that digit.
        /// </summary>
        public static System.Drawing.Bitmap teachmap_typeAudio_0
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\typeAudio_0.png"));
            }
        }

        public static System.Drawing.Bitmap teachmap_typeAudio_1
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\typeAudio_1.png"));
            }
        }

        /// <summary>
        /// The typeDoc pair sits at indices 13 and 14 in the teachmap list.
        /// </summary>
        public static System.Drawing.Bitmap teachmap_typeDoc_0
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\typeDoc_0.png"));
            }
        }

        public static System.Drawing.Bitmap teachmap_typeDoc_1
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\typeDoc_1.png"));
            }
        }

        /// <summary>
        /// The typePic pair sits at indices 15 and 16 in the teachmap list.
        /// </summary>
        public static System.Drawing.Bitmap teachmap_typePic_0
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\typePic_0.png"));
            }
        }

        public static System.Drawing.Bitmap teachmap_typePic_1
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\typePic_1.png"));
            }
        }

        /// <summary>
        /// The typeTest pair sits at indices 17 and 18 in the teachmap list.
        /// </summary>
        public static System.Drawing.Bitmap teachmap_typeTest_0
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\typeTest_0.png"));
            }
        }

        public static System.Drawing.Bitmap teachmap_typeTest_1
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\typeTest_1.png"));
            }
        }

        /// <summary>
        /// The typeVideo pair sits at indices 19 and 20 in the teachmap list.
        /// </summary>
        public static System.Drawing.Bitmap teachmap_typeVideo_0
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\typeVideo_0.png"));
            }
        }

        public static System.Drawing.Bitmap teachmap_typeVideo_1
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\typeVideo_1.png"));
            }
        }

        /// <summary>
        /// Last teachmap entry, index 21.
        /// </summary>
        public static System.Drawing.Bitmap teachmap_video_bg
        {
            get
            {
                return FromFile(GetImagesPath("teachmap\\video_bg.png"));
            }
        }

        /// <summary>
        /// Reads all 22 teachmap bitmap properties on every access, so each read loads every file
        /// again and returns a new ImageList the caller owns; keeping the result is cheaper than
        /// reading this property repeatedly.
        /// </summary>
        public static System.Windows.Forms.ImageList teachmap
        {
            get
            {
                ImageList il = new ImageList();
                // This order fixes the indices, with teachmap_background at 0 and
                // teachmap_video_bg at 21; inserting or moving a name shifts every later index for
                // all callers.
                il.Images.AddRange(new System.Drawing.Image[] {
                    teachmap_background,
                    teachmap_default,
                    teachmap_logo,
                    teachmap_moveLeft,
                    teachmap_moveRight,
                    teachmap_node_0,
                    teachmap_node_1,
                    teachmap_office_bg,
                    teachmap_paly_bg,
                    teachmap_radio_bg,
                    teachmap_teachMap,
                    teachmap_typeAudio_0,
                    teachmap_typeAudio_1,
                    teachmap_typeDoc_0,
                    teachmap_typeDoc_1,
                    teachmap_typePic_0,
                    teachmap_typePic_1,
                    teachmap_typeTest_0,
                    teachmap_typeTest_1,
                    teachmap_typeVideo_0,
                    teachmap_typeVideo_1,
                    teachmap_video_bg});
                return il;
            }
        }

        /// <summary>
        /// Index 0 in the updater list.
        /// </summary>
        public static System.Drawing.Bitmap updater_alarm
        {
            get
            {
                return FromFile(GetImagesPath("updater\\alarm.png"));
            }
        }

        /// <summary>
        /// Index 1 in the updater list.
        /// </summary>
        public static System.Drawing.Bitmap updater_banner
        {
            get
            {
                return FromFile(GetImagesPath("updater\\banner.png"));
            }
        }

        /// <summary>
        /// Two-entry list built fresh on each read, alarm first and banner second.
        /// </summary>
        public static System.Windows.Forms.ImageList updater
        {
            get
            {
                ImageList il = new ImageList();
                il.Images.AddRange(new System.Drawing.Image[] {
                    updater_alarm,
                    updater_banner});
                return il;
            }
        }

        /// <summary>
        /// Weather files are gif; a name's index in the weather list follows the text order of the
        /// names, not its number: b0 is 0 and b1 is 1.
        /// </summary>
        public static System.Drawing.Bitmap weather_b0
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b0.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b1
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b1.gif"));
            }
        }

        /// <summary>
        /// b10 comes right after b1 in text order, so it is index 2, not 10.
        /// </summary>
        public static System.Drawing.Bitmap weather_b10
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b10.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b11
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b11.gif"));
            }
        }

        /// <summary>
        /// b12 is index 4; b10 through b19 run from 2 to 11.
        /// </summary>
        public static System.Drawing.Bitmap weather_b12
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b12.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b13
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b13.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b14
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b14.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b15
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b15.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b16
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b16.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b17
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b17.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b18
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b18.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b19
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b19.gif"));
            }
        }

        /// <summary>
        /// b2 is index 12, right after b19.
        /// </summary>
        public static System.Drawing.Bitmap weather_b2
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b2.gif"));
            }
        }

        /// <summary>
        /// b20 through b29 run from 13 to 22.
        /// </summary>
        public static System.Drawing.Bitmap weather_b20
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b20.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b21
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b21.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b22
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b22.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b23
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b23.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b24
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b24.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b25
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b25.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b26
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b26.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b27
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b27.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b28
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b28.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b29
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b29.gif"));
            }
        }

        /// <summary>
        /// b3 is index 23, right after b29.
        /// </summary>
        public static System.Drawing.Bitmap weather_b3
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b3.gif"));
            }
        }

        /// <summary>
        /// b30 is index 24 and b31 is index 25.
        /// </summary>
        public static System.Drawing.Bitmap weather_b30
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b30.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b31
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b31.gif"));
            }
        }

        /// <summary>
        /// b4 is index 26, right after b31; b4 through b9 run from 26 to 31.
        /// </summary>
        public static System.Drawing.Bitmap weather_b4
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b4.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b5
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b5.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b6
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b6.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b7
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b7.gif"));
            }
        }

        public static System.Drawing.Bitmap weather_b8
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b8.gif"));
            }
        }

        /// <summary>
        /// Last weather entry, index 31.
        /// </summary>
        public static System.Drawing.Bitmap weather_b9
        {
            get
            {
                return FromFile(GetImagesPath("weather\\b9.gif"));
            }
        }

        /// <summary>
        /// Builds a fresh 32-image list on each read. Because of the text order, the index of
        /// weather_bN equals N only for b0 and b1, so a caller holding N must map it, e.g. N = 3
        /// gives index 23 and N = 10 gives index 2.
        /// </summary>
        public static System.Windows.Forms.ImageList weather
        {
            get
            {
                ImageList il = new ImageList();
                // Reordering this array, or sorting it by number, changes the index of most
                // entries for every caller.
                il.Images.AddRange(new System.Drawing.Image[] {
                    weather_b0,
                    weather_b1,
                    weather_b10,
                    weather_b11,
                    weather_b12,
                    weather_b13,
                    weather_b14,
                    weather_b15,
                    weather_b16,
                    weather_b17,
                    weather_b18,
                    weather_b19,
                    weather_b2,
                    weather_b20,
                    weather_b21,
                    weather_b22,
                    weather_b23,
                    weather_b24,
                    weather_b25,
                    weather_b26,
                    weather_b27,
                    weather_b28,
                    weather_b29,
                    weather_b3,
                    weather_b30,
                    weather_b31,
                    weather_b4,
                    weather_b5,
                    weather_b6,
                    weather_b7,
                    weather_b8,
                    weather_b9});
                return il;
            }
        }

        public static System.Drawing.Bitmap VELLELIN_logo_about
        {
            get
            {
                return FromFile(GetImagesPath("VELLELIN\\logo_about.png"));
            }
        }

        /// <summary>
        /// Index 1 in the VELLELIN list.
        /// </summary>
        public static System.Drawing.Bitmap VELLELIN_logo_management
        {
            get
            {
                return FromFile(GetImagesPath("VELLELIN\\logo_management.png"));
            }
        }

        /// <summary>
        /// Index 2 in the VELLELIN list.
        /// </summary>
        public static System.Drawing.Bitmap VELLELIN_logo_student
        {
            get
            {
                return FromFile(GetImagesPath("VELLELIN\\logo_student.png"));
            }
        }

        /// <summary>
        /// Index 3 in the VELLELIN list.
        /// </summary>
        public static System.Drawing.Bitmap VELLELIN_logo_teacher
        {
            get
            {
                return FromFile(GetImagesPath("VELLELIN\\logo_teacher.png"));
            }
        }

        /// <summary>
        /// Index 4 in the VELLELIN list.
        /// </summary>
        public static System.Drawing.Bitmap VELLELIN_Mbg
        {
            get
            {
                return FromFile(GetImagesPath("VELLELIN\\Mbg.png"));
            }
        }

        /// <summary>
        /// Index 5 in the VELLELIN list.
        /// </summary>
        public static System.Drawing.Bitmap VELLELIN_Sbg
        {
            get
            {
                return FromFile(GetImagesPath("VELLELIN\\Sbg.png"));
            }
        }

        /// <summary>
        /// Index 6 in the VELLELIN list.
        /// </summary>
        public static System.Drawing.Bitmap VELLELIN_swelcome
        {
            get
            {
                return FromFile(GetImagesPath("VELLELIN\\swelcome.swf"));
            }
        }

        /// <summary>
        /// Index 7 in the VELLELIN list.
        /// </summary>
        public static System.Drawing.Bitmap VELLELIN_Tbg
        {
            get
            {
                return FromFile(GetImagesPath("VELLELIN\\Tbg.png"));
            }
        }

        /// <summary>
        /// Index 8 in the VELLELIN list.
        /// </summary>
        public static System.Drawing.Bitmap VELLELIN_tbiao
        {
            get
            {
                return FromFile(GetImagesPath("VELLELIN\\tbiao.png"));
            }
        }

        /// <summary>
        /// Index 9 in the VELLELIN list.
        /// </summary>
        public static System.Drawing.Bitmap VELLELIN_twelcome
        {
            get
            {
                return FromFile(GetImagesPath("VELLELIN\\twelcome.swf"));
            }
        }

        public static System.Drawing.Bitmap VELLELIN_vb
        {
            get
            {
                return FromFile(GetImagesPath("VELLELIN\\vb.png"));
            }
        }

        /// <summary>
        /// Builds a new ImageList on every read, in array order: VELLELIN_logo_about is index 0 and
        /// VELLELIN_vb is index 10. The two welcome entries go through the same FromFile call as the
        /// png files.
        /// </summary>
        public static System.Windows.Forms.ImageList VELLELIN
        {
            get
            {
                ImageList il = new ImageList();
                il.Images.AddRange(new System.Drawing.Image[] {
                    VELLELIN_logo_about,
                    VELLELIN_logo_management,
                    VELLELIN_logo_student,
                    VELLELIN_logo_teacher,
                    VELLELIN_Mbg,
                    VELLELIN_Sbg,
                    VELLELIN_swelcome,
                    VELLELIN_Tbg,
                    VELLELIN_tbiao,
                    VELLELIN_twelcome,
                    VELLELIN_vb});
                return il;
            }
        }

        /// <summary>
        /// Built from an empty array, so every read returns a new list with no images and a Count
        /// of 0.
        /// </summary>
        public static System.Windows.Forms.ImageList img
        {
            get
            {
                ImageList il = new ImageList();
                il.Images.AddRange(new System.Drawing.Image[] {

                    });
                return il;
            }
        }


    }
}
