/*
 * Defines the application's menu command identifiers as groups. Each group is a nested class with
 * its own command-set GUID and one public readonly CommandID field per command. The first time
 * StandardCommands is used, its static fields build one instance of each group. Each group
 * constructor stores its GUID and then calls GenerateCommand, which walks the group's public
 * fields by reflection and numbers them 1, 2, 3 and so on under that GUID. CommandsBase gives
 * every group its CommandSet and an enumeration of the filled-in IDs, read back by the same
 * reflection. Because the numbers come from field position, the IDs stay the same only as long as
 * the field order in each group does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

namespace DorlaTo.Common
{
    /// <summary>
    /// 功能类标准命令类,要求所有菜单命令均在此编号
    /// </summary>
    public class StandardCommands
    { 

        /// <summary>
        /// The static initializer creates these thirteen group instances in textual order the first
        /// time any StandardCommands member is touched. Each is a single shared instance, and the
        /// group constructors are internal, so code outside this assembly can read these groups but
        /// cannot build new ones.
        /// </summary>
        public static readonly AppNavigateCommands AppNavigate = new AppNavigateCommands();
        public static readonly AppSetCommands AppSet = new AppSetCommands();
        public static readonly EditorProjectCommands EditorProject = new EditorProjectCommands();
        public static readonly EditorPageCommands EditorPage = new EditorPageCommands();
        public static readonly EditorFileCommands EditorFile = new EditorFileCommands();
        public static readonly EditorObjectCommands EditorObject = new EditorObjectCommands();
        public static readonly TextAreaObjectCommands TextAreaObject = new TextAreaObjectCommands();
        public static readonly AnimalObjectCommands AnimalObject = new AnimalObjectCommands();
        public static readonly PictureObjectCommands PictureObjCmd = new PictureObjectCommands();
        public static readonly TableObjectCommands TableObjCmd = new TableObjectCommands();
        public static readonly SharpObjectCommands SharpObjCmd = new SharpObjectCommands();
        public static readonly ChineseToolObjectCommands ChineseObjCmd = new ChineseToolObjectCommands();
        public static readonly JhztObjectCommands JhztObjCmd = new JhztObjectCommands();

        /// <summary>
        /// Each call returns a new CommandID, but all results are equal, because CommandID compares
        /// by GUID and number. The GUID matches none of the group CommandSet values, and 0 is below
        /// the 1-based numbers GenerateCommand hands out, so the result never equals a command
        /// declared here.
        /// </summary>
        public static CommandID GenerateCommandID()
        {
            return new CommandID(new Guid("{1A33B8A6-AA62-4C43-9FE9-9AFD3A845870}"), 0);
        }


        /// <summary>
        /// Takes a group object and its GUID and writes a fresh CommandID into every public field
        /// the group's type reports, counting from 1. Parameterless GetFields returns public fields
        /// only, so private or protected helper fields in a group are left alone and take no
        /// number. The readonly modifier blocks ordinary assignment but not FieldInfo.SetValue,
        /// which is how these fields get their values. A public field whose type cannot hold a
        /// CommandID would make SetValue throw.
        /// </summary>
        private static void GenerateCommand(object commands, Guid CommandSet)
        {
            // Numbering restarts at 1 in every group, so the same number recurs across groups. For
            // example, TextAreaObjectCommands.SetFontFamlyName and
            // TableObjectCommands.SetFontFamlyName are both 1 and differ only by GUID.
            int id = 1;
            // Numbers follow the order GetFields yields, and the group layouts rely on that
            // matching declaration order. Inserting a field in the middle of a group shifts every
            // later field up by one, so add new commands at the end of a group if existing numbers
            // must stay the same.
            foreach (var item in commands.GetType().GetFields())
                item.SetValue(commands, new CommandID(CommandSet, id++));
        }

        /// <summary>
        /// Shared base for the groups: it holds the group's GUID and lists its IDs. It declares no
        /// public fields itself, so it adds nothing to the numbering of derived types.
        /// </summary>
        public class CommandsBase
        {
            /// <summary>
            /// Each derived constructor sets this once before GenerateCommand reads it. The
            /// protected setter keeps outside code from changing it, and IDs already created would
            /// keep the earlier GUID in any case.
            /// </summary>
            public Guid CommandSet
            {
                get;
                protected set;
            }

            /// <summary>
            /// Reflects over the group's public fields each time it is enumerated and yields their
            /// current values in the same order used for numbering, so the first item is number 1.
            /// </summary>
            public IEnumerable<CommandID> Itearator
            {
                get
                {
                    foreach (var item in this.GetType().GetFields())
                    {
                        // The as cast gives null rather than throwing for a field of another type,
                        // so consumers could see a null entry if such a field were added.
                        var id = item.GetValue(this) as CommandID;
                        yield return id;
                    }
                }
            }
        }

        /// <summary>
        /// 主界面菜单命令,9C3DD7AD-D999-49A2-882D-290370D58765
        /// </summary>
        public class AppNavigateCommands : CommandsBase
        {
            /// <summary>
            /// With 37 fields here, ShouYe is 1, DoneHomeWork 16, TuiChu 29, HomePage 30 and Cloud
            /// 37. The blank lines and the comment between fields play no part in the numbering.
            /// </summary>
            public readonly CommandID ShouYe;
            public readonly CommandID XueXiKongJian;
            public readonly CommandID YouKeShuCheng;
            public readonly CommandID YouKeShuChengBookDetail;
            public readonly CommandID HuLianKeTang;
            public readonly CommandID WoDeZhangHu;
            public readonly CommandID XiaoXiZhongXin;
            public readonly CommandID GongJuXiang;
            public readonly CommandID TuiJian;
            public readonly CommandID XiaZai;
            public readonly CommandID DownloadFloat;
            public readonly CommandID YueDuKongJian;
            public readonly CommandID WeiKeTang;
            public readonly CommandID SXMove;
            public readonly CommandID MbookOpen;

            public readonly CommandID DoneHomeWork;
            public readonly CommandID ErrorQuestion;
            public readonly CommandID Score;
            public readonly CommandID XueXiDangAn;


            public readonly CommandID ReaderXtz;
            public readonly CommandID CoursewareList;

            public readonly CommandID Teach;
            public readonly CommandID Courseware;
            public readonly CommandID ShouKe;
            public readonly CommandID JiaoXueZiYuan;
            public readonly CommandID BanJiKongJian;
            public readonly CommandID ZuoYeGuanLi;
            public readonly CommandID ShiJuanGuanLi;
            public readonly CommandID TuiChu;

            //机构
            public readonly CommandID HomePage;
            public readonly CommandID OrgManHomepage;
            public readonly CommandID OrgManAccountManage;
            public readonly CommandID OrgManResourceManage;
            public readonly CommandID OrgManStatisticalReturns;
            public readonly CommandID OrgManMessageCenter;
            public readonly CommandID OrgManPersonalCenter;
            public readonly CommandID Cloud;
            /// <summary>
            /// The GUID must be assigned before GenerateCommand runs, because the property's value
            /// is passed in and built into each CommandID. Swapping these two lines would number
            /// the fields before the group's own GUID is set.
            /// </summary>
            internal AppNavigateCommands()
            {
                this.CommandSet = new Guid("{9C3DD7AD-D999-49A2-882D-290370D58765}");
                GenerateCommand(this, CommandSet);
            }
        }

        /// <summary>
        /// 对应的CommandSet {F882BE80-69C2-4BC9-97DE-AB511237C566}
        /// </summary>
        public class AppSetCommands:CommandsBase
        {
            /// <summary>
            /// ZhuXiao is 1, and MoKuaiCaiDan, after the blank line, is 11.
            /// </summary>
            public readonly CommandID ZhuXiao;
            public readonly CommandID Accelerator;
            public readonly CommandID OnlineUpdate;
            public readonly CommandID GuanYu;
            public readonly CommandID FanKui;
            public readonly CommandID BangZhu;
            public readonly CommandID SheZhi;
            public readonly CommandID PiFuCaiDan;
            public readonly CommandID CeShi;
            public readonly CommandID SheZhiCaiDan;

            public readonly CommandID MoKuaiCaiDan;
            internal AppSetCommands()
            {
                this.CommandSet = new Guid("{F882BE80-69C2-4BC9-97DE-AB511237C566}");
                GenerateCommand(this, CommandSet);
            }
        }

        /// <summary>
        /// 编辑器Project 命令,对应的CommandSet { 841FE9B7-3C49-4CFD-B1C7-C9CA51099439}
        /// </summary>
        public class EditorProjectCommands : CommandsBase
        {
            /// <summary>
            /// New, Open and Save get 1, 2 and 3 in this set.
            /// </summary>
            public readonly CommandID New;
            public readonly CommandID Open;
            public readonly CommandID Save;
            internal EditorProjectCommands()
            {
                this.CommandSet = new Guid("{841FE9B7-3C49-4CFD-B1C7-C9CA51099439}");
                GenerateCommand(this, CommandSet);
            }
           
        }

        /// <summary>
        /// 编辑器Page 命令,对应的CommandSet {A3257285-9241-44BF-8BB0-D505771D836A}
        /// </summary>
        public class EditorPageCommands : CommandsBase
        {
            /// <summary>
            /// With declaration order, NewForZenmeVexList is ID 1 in this set and New is ID 15.
            /// Commands with the same name in other groups, such as Save, are unrelated IDs.
            /// </summary>
            public readonly CommandID NewForZenmeVexList;

            public readonly CommandID Template;
            public readonly CommandID Book;
            public readonly CommandID ResCenter;
            public readonly CommandID NetResource;
            public readonly CommandID Text;
            public readonly CommandID Jhzt;
            public readonly CommandID JhztNew;
            public readonly CommandID File;
            public readonly CommandID Subject;
            public readonly CommandID FangZheng;
            public readonly CommandID NewKeJian;
            public readonly CommandID OpenKeJian;
            public readonly CommandID Export;

            /// <summary>
            /// After New at 15, Closed is 16, Selected 17 and Save 18. CoursewareList, the last
            /// field, is 24, while AppNavigateCommands.CoursewareList is 21 under a different GUID.
            /// </summary>
            public readonly CommandID New;
            public readonly CommandID Closed;
            public readonly CommandID Selected;
            public readonly CommandID Save;

            public readonly CommandID RightContext;
            public readonly CommandID PagePreviewEnter;
            public readonly CommandID PagePreviewCancel;
            public readonly CommandID ClassRoomEnter;
            public readonly CommandID BlackboardEnter;

            public readonly CommandID CoursewareList;

            internal EditorPageCommands()
            {
                this.CommandSet = new Guid("{A3257285-9241-44BF-8BB0-D505771D836A}");
                GenerateCommand(this, CommandSet);
            }
        }

        /// <summary>
        /// 编辑器File 命令,对应的CommandSet {B1C8A56F-04C0-4EB0-8CED-DA8C9D1B2FE4}
        /// </summary>
        public class EditorFileCommands : CommandsBase
        {
            /// <summary>
            /// Word is 1 and the list runs through Simulation at 12.
            /// </summary>
            public readonly CommandID Word;
            public readonly CommandID Powerpoint;
            public readonly CommandID Excel;
            public readonly CommandID Pdf;
            public readonly CommandID Picture;
            public readonly CommandID LPicture;
            public readonly CommandID Audio;
            public readonly CommandID Video;
            public readonly CommandID Swf;
            public readonly CommandID SubjectTool;
            public readonly CommandID ChineseTool;
            public readonly CommandID Simulation;
            internal EditorFileCommands()
            {
                this.CommandSet = new Guid("{B1C8A56F-04C0-4EB0-8CED-DA8C9D1B2FE4}");
                GenerateCommand(this, CommandSet);
            }
        }

        /// <summary>
        /// 编辑器 Object 命令,对应的CommandSet { 4CA21286-4202-489A-B6CF-E6DD88179804}
        /// </summary>
        public class EditorObjectCommands : CommandsBase
        {
            /// <summary>
            /// Table is 1 and Selected is 2. CreateControlByFileName is 15, AddControlAndRefreshUI
            /// 16 and BookRef 17; the comment above CreateControlByFileName does not affect the
            /// count.
            /// </summary>
            public readonly CommandID Table;
            public readonly CommandID Selected;
            public readonly CommandID Top;
            public readonly CommandID Up;
            public readonly CommandID Down;
            public readonly CommandID Bottom;

            public readonly CommandID Cut;
            public readonly CommandID Copy;
            public readonly CommandID Paste;
            public readonly CommandID Deleted;
            public readonly CommandID Escape;
            public readonly CommandID Moved;
            public readonly CommandID RightContext;
            public readonly CommandID ObjectCreate;

            //公共创建元素的消息
            public readonly CommandID CreateControlByFileName;

            public readonly CommandID AddControlAndRefreshUI;
            public readonly CommandID BookRef;
           
            internal EditorObjectCommands()
            {
                this.CommandSet = new Guid("{4CA21286-4202-489A-B6CF-E6DD88179804}");
                GenerateCommand(this, CommandSet);
            }
           
              
        }

        /// <summary>
        /// { 854AED02-39F5-4D8D-8057-1EC2FC843FB4}
        /// </summary>
        public class TextAreaObjectCommands : CommandsBase
        {
            /// <summary>
            /// The 14 fields run from 1 to 14. The first 14 fields of TableObjectCommands have the
            /// same names in the same order, so matching commands carry matching numbers under
            /// different GUIDs.
            /// </summary>
            public readonly CommandID SetFontFamlyName;
            public readonly CommandID SetFontSize;
            public readonly CommandID SetSelectionBackColor;
            public readonly CommandID SetBold;
            public readonly CommandID SetItalic;
            public readonly CommandID SetLineHight;
            public readonly CommandID SetSelectionAlignment;

            public readonly CommandID Delete;
            public readonly CommandID Cut;
            public readonly CommandID Paste;
            public readonly CommandID Copy;
            public readonly CommandID Undo;
            public readonly CommandID Redo;
            public readonly CommandID SetBulletStyleAndType;
            internal TextAreaObjectCommands()
            {
                this.CommandSet = new Guid("{854AED02-39F5-4D8D-8057-1EC2FC843FB4}");
                GenerateCommand(this, CommandSet);
            }
        }

        /// <summary>
        /// CommandID { 854AEDFD-39F5-4D8D-8057-1EC2FC843FB4}
        /// </summary>
        public class AnimalObjectCommands : CommandsBase
        {
            /// <summary>
            /// APlay is 1, AChange 5 and ATimeScrll 7.
            /// </summary>
            public readonly CommandID APlay;
            public readonly CommandID APause;
            public readonly CommandID AStop;
            public readonly CommandID AScroll;
            public readonly CommandID AChange;     //开始播放单元动画消息

            public readonly CommandID ALoadComplete;

            public readonly CommandID ATimeScrll;
            internal AnimalObjectCommands()
            {
                // Several group GUIDs differ from one another by only a few hex digits. Any
                // difference is enough for CommandID equality to keep the sets apart, so a new
                // group's GUID copied from an existing one must still differ somewhere.
                this.CommandSet = new Guid("{854AEDFD-39F5-4D8D-8057-1EC2FC843FB4}");
                GenerateCommand(this, CommandSet);
            }
        }

        /// <summary>
        /// CommandID { 854AEDFD-394E-4D8D-8057-1EC2FC843FB4}
        /// </summary>
        public class PictureObjectCommands:CommandsBase
        {
            /// <summary>
            /// ChangeSize is 1 through Reset at 10, and Transparent, after the blank line, is 11.
            /// </summary>
            public readonly CommandID ChangeSize;
            public readonly CommandID Zoom;
            public readonly CommandID Rotation;
            public readonly CommandID Effect;
            public readonly CommandID ChangeFile;
            public readonly CommandID Cutout;
            public readonly CommandID WhiteBalance;
            public readonly CommandID InsertChar;
            public readonly CommandID InsertSharp;
            public readonly CommandID Reset;

            public readonly CommandID Transparent;

            internal PictureObjectCommands()
            {
                this.CommandSet = new Guid("{854AEDFD-394E-4D8D-8057-1EC2FC843FB4}");
                GenerateCommand(this, CommandSet);
            }
        }

        /// <summary>
        /// CommandID { 854AED02-39F5-4D8D-8056-1EC2FC843F3E}
        /// </summary>
        public class TableObjectCommands : CommandsBase
        {
            public readonly CommandID SetFontFamlyName;
            public readonly CommandID SetFontSize;
            public readonly CommandID SetSelectionBackColor;
            public readonly CommandID SetBold;
            public readonly CommandID SetItalic;
            public readonly CommandID SetLineHight;
            public readonly CommandID SetSelectionAlignment;

            public readonly CommandID Delete;
            public readonly CommandID Cut;
            public readonly CommandID Paste;
            public readonly CommandID Copy;
            public readonly CommandID Undo;
            public readonly CommandID Redo;
            public readonly CommandID SetBulletStyleAndType;
            /// <summary>
            /// These three follow the 14 names shared with TextAreaObjectCommands and take 15, 16
            /// and 17.
            /// </summary>
            public readonly CommandID InsertTable;
            public readonly CommandID DeleteTable;
            public readonly CommandID FillTable;
            internal TableObjectCommands()
            {
                this.CommandSet = new Guid("{854AED02-39F5-4D8D-8056-1EC2FC843F3E}");
                GenerateCommand(this, CommandSet);
            }
        }

        /// <summary>
        /// CommandID { 854AED02-39F5-4D7F-8056-1EC2FC843F3E}
        /// </summary>
        public class SharpObjectCommands : CommandsBase
        {
            /// <summary>
            /// SetBackColor is 1 through Rolate at 6.
            /// </summary>
            public readonly CommandID SetBackColor;
            public readonly CommandID SetBorderColor;
            public readonly CommandID SetArrowsLine;
            public readonly CommandID SetDottedLine;
            public readonly CommandID Setthicknessline;
            public readonly CommandID Rolate;
            internal SharpObjectCommands()
            {
                this.CommandSet = new Guid("{854AED02-39F5-4D7F-8056-1EC2FC843F3E}");
                GenerateCommand(this, CommandSet);
            }
        }

        /// <summary>
        /// CommandID { 854AED02-39F5-4D8D-3457-1EC2FC843FB4}
        /// </summary>
        public class ChineseToolObjectCommands : CommandsBase
        {
            /// <summary>
            /// This is the group's only field, so its number is 1.
            /// </summary>
            public readonly CommandID ChangeChineseCmd;

            internal ChineseToolObjectCommands()
            {
                this.CommandSet = new Guid("{854AED02-39F5-4D8D-3457-1EC2FC843FB4}");
                GenerateCommand(this, CommandSet);
            }
        }

        /// <summary>
        /// { FE3ACD55-25C8-46b7-83A2-D58CE31EA044}
        /// </summary>
        public class JhztObjectCommands : CommandsBase
        {
            /// <summary>
            /// EditCmd, PreviewCmd and DeleteCmd get 1, 2 and 3.
            /// </summary>
            public readonly CommandID EditCmd;
            public readonly CommandID PreviewCmd;
            public readonly CommandID DeleteCmd;
            internal JhztObjectCommands()
            {
                this.CommandSet = new Guid("{FE3ACD55-25C8-46b7-83A2-D58CE31EA044}");
                GenerateCommand(this, CommandSet);
            }
        }
    }
}
