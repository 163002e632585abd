/*
 * Stores one finished screen recording as a row in a local SQLite table. SaveSqliteDb splits its
 * input on '*' into path, creation time and length in seconds. It then waits, measures the file
 * with FileOperate.CountSize and inserts the row through a parameterised statement. The database
 * location is read from DbConfig.xml on first use, and the SQLiteDBHelper built then is reused by
 * later calls on the same instance.
 */
using System;
using SQLiteParameter = Mono.Data.Sqlite.SqliteParameter;
using System.Linq;
using System.Windows;
using System.Xml;
using DrawTool.Entity;
using DrawTool.BaseClass;
using System.IO;
using System.Threading;

namespace DrawTool.BLL
{
    public class DbOperate
    {
        FileOperate fileOper = new FileOperate();


        private SQLiteDBHelper g_DbHelper = null;
        private string g_DbPath = "";

        //读取配置文件
        private void ReadDbConfig()
        {
            XmlDocument doc = new XmlDocument();
            // Throws if DbConfig.xml is missing or malformed. Nothing here catches it, so the
            // exception reaches the caller of SaveSqliteDb.
            doc.Load(System.Windows.Forms.Application.StartupPath + "\\DbConfig.xml");
            XmlElement root = doc.DocumentElement;

            XmlNode node = root.SelectSingleNode("db");
            // A relative path, taken from the path attribute of the db element under the root and
            // later appended to StartupPath.
            g_DbPath = node.Attributes["path"].Value;
        }

        //数据保存sqlite数据库
        public void SaveSqliteDb(string _result)
        {
            string[] strs = _result.Split('*');
            // Each part is cut at its first NUL character, so "75.5\0\0" becomes "75.5". Input
            // with fewer than three parts makes the later indexing throw.
            for (int i = 0; i < strs.Count(); ++i)
            {
                int index = strs[i].IndexOf('\0');
                if(index!=-1)
                {
                    strs[i] = strs[i].Substring(0, index);
                }
            }
            UserVideoEntity model = new UserVideoEntity();
            model.Path = strs[0];
            model.UserId = AllDefine.UserId;
            model.CreateTime = strs[1];
            model.VideoName = System.IO.Path.GetFileNameWithoutExtension(model.Path);
            // Blocks the calling thread for ten seconds before the file is checked. If the file is
            // absent, VideoSize stays null.
            Thread.Sleep(10 * 1000);
            if (File.Exists(model.Path))
            {
                FileInfo fileInfo = new FileInfo(model.Path);
                model.VideoSize = fileOper.CountSize(fileInfo.Length);
            }

            float seconds = float.Parse(strs[2]);
            // Fractional seconds are dropped and the fields are not zero-padded, so 3725.9 becomes
            // 3725 and is stored as "1:2:5".
            var ts = new TimeSpan(0, 0, (int)seconds);
            model.VideoLen = ts.Hours + ":" + ts.Minutes + ":" + ts.Seconds;

            model.VideoType = 1;

            string strSql = "INSERT INTO teach_Microclass_Data (Id,UserId, VideoPath,CreateTime,VideoLen,VideoType,IsDel,VideoSize,VideoName) VALUES (NULL,@UserId, @VideoPath,@CreateTime,@VideoLen,@VideoType,@IsDel,@VideoSize,@VideoName)";
            //插入
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@UserId", model.UserId),
                new SQLiteParameter("@VideoPath", model.Path),
                new SQLiteParameter("@CreateTime", model.CreateTime),
                new SQLiteParameter("@VideoLen", model.VideoLen),
                new SQLiteParameter("@VideoType", model.VideoType),
                new SQLiteParameter("@IsDel", model.IsDel),
                new SQLiteParameter("@VideoSize", model.VideoSize),
                new SQLiteParameter("@VideoName", model.VideoName)
            };
            if (string.IsNullOrWhiteSpace(g_DbPath))
            {
                ReadDbConfig();
            }
            if (g_DbHelper == null)
            {
                g_DbHelper = new SQLiteDBHelper(System.Windows.Forms.Application.StartupPath + "\\" + g_DbPath);
            }
            g_DbHelper.ExecuteNonQuery(strSql, parameters);
        }
    }
}
