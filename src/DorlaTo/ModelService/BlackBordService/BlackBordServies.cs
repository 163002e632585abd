/*
 * Stores and loads blackboard writing in a SQLite database as a four-level tree: an object row in
 * blackbord_object owns pages (objID), each page owns shapes (pid), and each shape owns points
 * (sid). Loading walks down the tree, and each Get method fills its rows' children by calling the
 * next level's Get method once per row. Saving and deleting walk the same levels through the Save
 * and Dele methods, which return false on any exception. While Updateobject runs, the shared
 * _transaction field routes every page, shape and point statement into its one transaction;
 * otherwise statements run through the shared helper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DorlaTo.Common.DBHelper;
using DorlaTo.Model.BlackBordMode;
using System.Drawing;
using Mono.Data.Sqlite;
using SQLiteDataReader = Mono.Data.Sqlite.SqliteDataReader;

namespace DorlaTo.ModelService.BlackBordService
{
    public class BlackBordServies
    {
        /// <summary>
        /// Every query here goes through the one helper instance that GetInstance returns.
        /// </summary>
        SqliteDBHelper helper = SqliteDBHelper.GetInstance;

        /// <summary>
        /// The transaction Updateobject runs its deletes and inserts in; null outside it.
        /// </summary>
        SqliteTransaction _transaction;

        /// <summary>
        /// Runs a statement in Updateobject's transaction while it is open, else on its own
        /// connection.
        /// </summary>
        private int ExecuteNonQuery(string sql)
        {
            // Inside Updateobject the command is built on the transaction's own connection and
            // enlisted in it, because a statement sent through the helper would not run inside
            // this transaction.
            if (_transaction == null)
                return helper.ExecuteNonQuery(sql);
            using (SqliteCommand cmd = _transaction.Connection.CreateCommand())
            {
                cmd.Transaction = _transaction;
                cmd.CommandText = sql;
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string Escape(string value)
        {
            // Doubling each single quote keeps a value inside its quoted SQL literal, so O'Neil
            // becomes O''Neil. Null stays null and is then written as the empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取所有对象
        /// </summary>
        /// <returns></returns>
        public List<BlackBordObjectModel> GetObjectList()
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("select * from blackbord_object");
            // The reader stays open while GetPageList, and below it GetShapeList and GetPointList,
            // run their own queries for each row. One object with 2 pages of 3 shapes each
            // therefore costs 1 + 1 + 2 + 6 = 10 queries.
            SQLiteDataReader reader = helper.ExecuteReader(sql.ToString());

            List<BlackBordObjectModel> list = new List<BlackBordObjectModel>();
            while (reader.Read())
            {
                BlackBordObjectModel model = new BlackBordObjectModel();
                model.id = reader["id"].ToString();
                // Convert.ToInt32 throws FormatException when indexNum is NULL, because a DBNull
                // value turns into an empty string.
                model.index = Convert.ToInt32(reader["indexNum"].ToString());
                model.name= reader["name"].ToString();
                model.ListPage = GetPageList(model.id);
                list.Add(model);
            }
            reader.Close();
            return list;
        }
        /// <summary>
        /// 根据ID获取对象
        /// </summary>
        /// <returns></returns>
        public BlackBordObjectModel GetObjectListbyID(string id)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("select * from blackbord_object");
            sql.AppendFormat("  where id='{0}'",Escape(id));
            SQLiteDataReader reader = helper.ExecuteReader(sql.ToString());

           // An id with no match still returns a new model with its fields left at their defaults,
           // not null. If several rows match, the last one read wins.
           BlackBordObjectModel model = new BlackBordObjectModel();
            while (reader.Read())
            {
               
                model.id = reader["id"].ToString();
                model.index = Convert.ToInt32(reader["indexNum"].ToString());
                model.ListPage = GetPageList(model.id);
             
            }
            reader.Close();
            return model;
        }

        /// <summary>
        /// 获取所有对象下的板书
        /// </summary>
        /// <param name="objid"></param>
        /// <returns></returns>
        public List<BlackBordPageModel> GetPageList(string objid)
        {
            StringBuilder sql = new StringBuilder();
            // The query has no ORDER BY, so rows come back in the database's order and are not
            // sorted by indexNum. The same holds for shapes and points.
            sql.AppendLine("select * from blackbord_page ");
            sql.AppendFormat(" where objID='{0}'", Escape(objid));
            SQLiteDataReader reader = helper.ExecuteReader(sql.ToString());

            List<BlackBordPageModel> list = new List<BlackBordPageModel>();
            while (reader.Read())
            {
                BlackBordPageModel model = new BlackBordPageModel();
                model.id = reader["id"].ToString();
                model.index = Convert.ToInt32(reader["indexNum"].ToString());
                model.ListShape = GetShapeList(model.id);
                list.Add(model);
            }
            reader.Close();
            return list;
        }
        /// <summary>
        /// 获取板书下面的图形
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public List<BlackBordShapeModel> GetShapeList(string pid)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("select * from blackbord_shape ");
            sql.AppendFormat(" where pid='{0}'", Escape(pid));
            SQLiteDataReader reader = helper.ExecuteReader(sql.ToString());

            List<BlackBordShapeModel> list = new List<BlackBordShapeModel>();
            while (reader.Read())
            {
                BlackBordShapeModel model = new BlackBordShapeModel();
                model.id = reader["id"].ToString();
                model.index =Convert.ToInt32( reader["indexNum"].ToString());
                // Width and the separate R, G and B columns are read back as plain integers; they
                // are not combined into a Color here.
                model.Width =Convert.ToInt32(reader["width"].ToString());
                model.R =Convert.ToInt32(reader["R"].ToString());
                model.G =Convert.ToInt32(reader["G"].ToString());
                model.B = Convert.ToInt32(reader["B"].ToString());
                model.ListPoint = GetPointList(model.id);
                list.Add(model);
            }
            reader.Close();
            return list;
        }
        /// <summary>
        /// 获取图形下面的点
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public List<BlackBordPointModel> GetPointList(string sid)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("select * from blackbord_point ");
            sql.AppendFormat(" where sid='{0}'", Escape(sid));
            SQLiteDataReader reader = helper.ExecuteReader(sql.ToString());

            List<BlackBordPointModel> list = new List<BlackBordPointModel>();
            while (reader.Read())
            {
                BlackBordPointModel model = new BlackBordPointModel();
                model.id = reader["id"].ToString();
                model.index =Convert.ToInt32( reader["indexNum"].ToString());
                // Both X and Y go through Convert.ToInt32 on their text, so a stored fractional
                // value such as 1.5 throws FormatException instead of being rounded.
                Point point = new Point(Convert.ToInt32(reader["X"].ToString()), Convert.ToInt32(reader["Y"].ToString()));
                model.point = point;
                list.Add(model
                    );
            }
            reader.Close();
            return list;
        }
        /// <summary>
        /// 删除板书对象
        /// </summary>
        /// <param name="objmodel"></param>
        /// <returns></returns>
        public bool DeleBlackbordObject(BlackBordObjectModel objmodel)
        {
            // Deletes from the bottom up: the points of each shape listed in the model, then the
            // shapes of each page, then all pages of the object, then the object row. Children of
            // pages missing from the model are never reached and stay in their tables. There is no
            // transaction here, so a failure partway leaves the earlier deletes in place. Each
            // assignment overwrites IsOk, so the result reflects only the final object delete.
            bool IsOk = false;
            StringBuilder sql = new StringBuilder();
            foreach (BlackBordPageModel page in objmodel.ListPage)
            {
                foreach (BlackBordShapeModel shape in page.ListShape)
                {
                    IsOk = DeleBlackbordPoint(shape.id);
                }
                IsOk = DeleBlackbordShape(page.id);
            }
            IsOk = DeleBlackbordPage(objmodel.id);
            sql.AppendFormat("delete FROM [blackbord_object] where  id='{0}'", Escape(objmodel.id));
            try
            {
                // This goes through the helper directly, not the private ExecuteNonQuery, so it
                // never joins Updateobject's transaction.
                int r = helper.ExecuteNonQuery(sql.ToString());
                if (r != 0)
                {
                    IsOk = true;
                }
            }
            catch
            {
                IsOk = false;
            }
            return IsOk;
        }

        /// <summary>
        /// 删除板书页
        /// </summary>
        /// <param name="objid"></param>
        /// <returns></returns>
        public bool DeleBlackbordPage(string objid)
        {
            bool IsOk = false;
            StringBuilder sql = new StringBuilder();
           
            sql.AppendFormat("delete FROM [blackbord_page] where  objID='{0}'", Escape(objid));;
            try
            {
                int r = ExecuteNonQuery(sql.ToString());
                // Deleting zero rows counts as failure, so an object with no stored pages returns
                // false.
                if (r != 0)
                {
                    IsOk = true;
                }
            }
            catch
            {
                IsOk = false;
            }
            return IsOk;
        }
        /// <summary>
        /// 删除板书页的图形
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public bool DeleBlackbordShape(string pid)
        {
            bool IsOk = false;
            StringBuilder sql = new StringBuilder();

            sql.AppendFormat("delete FROM [blackbord_shape] where  pid='{0}'", Escape(pid)); ;
            try
            {
                int r = ExecuteNonQuery(sql.ToString());
                // A page that has no stored shapes returns false here in the same way.
                if (r != 0)
                {
                    IsOk = true;
                }
            }
            catch
            {
                IsOk = false;
            }
            return IsOk;
        }
        /// <summary>
        /// 删除图形下的点
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public bool DeleBlackbordPoint(string sid)
        {
            bool IsOk = false;
            StringBuilder sql = new StringBuilder();

            sql.AppendFormat("delete FROM [blackbord_point] where  sid='{0}'", Escape(sid)); ;
            try
            {
                int r = ExecuteNonQuery(sql.ToString());
                // A shape that has no stored points returns false.
                if (r != 0)
                {
                    IsOk = true;
                }
            }
            catch
            {
                IsOk = false;
            }
            return IsOk;
        }
        public bool ChangeObjectName(string id,string name)
        { //更改板书名称
            bool blo = false;
            StringBuilder sql = new StringBuilder();
            sql.AppendFormat("update [blackbord_object] set name='{0}'"
                  + "  where  id='{1}'",Escape(name),Escape(id));
            try
            {
                int r = helper.ExecuteNonQuery(sql.ToString());
                // False means either that no row has this id or that the update threw; the two
                // cases are not told apart.
                if (r != 0)
                {
                    blo = true;
                }
            }
            catch
            {
                blo = false;
            }
            return blo;
        }
        /// <summary>
        /// 更改板书对象
        /// </summary>
        /// <param name="objmodel"></param>
        /// <returns></returns>
        public bool Updateobject(BlackBordObjectModel objmodel)
        {
            // Rewrites the object's tree by deleting every child row and inserting them again,
            // using the pages currently in objmodel; pages dropped from the model keep their
            // shapes and points. The object row itself is left untouched. It all runs in one
            // transaction, kept only when every insert succeeded, so a failed insert leaves the
            // stored board as it was and returns false.
            bool IsOk = false;
            // The connection lives only for this call. Because the finally block sits inside the
            // using block, the transaction is disposed before the connection closes.
            using (SqliteConnection conn = helper.OpenConnection())
            {
                // Setting the field makes every Dele and Save call below run in this transaction,
                // so the same instance must not serve other calls until the field is cleared.
                _transaction = conn.BeginTransaction();
                try
                {
                    foreach (BlackBordPageModel page in objmodel.ListPage)
                    {
                        foreach (BlackBordShapeModel shape in page.ListShape)
                        {
                            IsOk = DeleBlackbordPoint(shape.id);
                        }
                        IsOk = DeleBlackbordShape(page.id);
                    }
                    IsOk = DeleBlackbordPage(objmodel.id);
                    //再进行插入
                    IsOk = true;
                    foreach (BlackBordPageModel page in objmodel.ListPage)
                    {
                        // The &= operator keeps any earlier false while still running the
                        // remaining inserts. One shape with an empty point list fails its insert
                        // and so undoes the whole update.
                        IsOk &= SaveBlackbordPage(page, objmodel.id);
                        foreach (BlackBordShapeModel shape in page.ListShape)
                        {
                            IsOk &= SaveBlackbordShape(shape, page.id);
                            IsOk &= SaveBlackbordPoint(shape.ListPoint, shape.id);
                        }
                    }
                    if (IsOk)
                        _transaction.Commit();
                }
                finally
                {
                    // Disposing the transaction uncommitted rolls the deletes back.
                    _transaction.Dispose();
                    // The field is cleared in finally, so an exception cannot leave a disposed
                    // transaction behind and later calls run on their own connections again.
                    _transaction = null;
                }
            }
            return IsOk;
        }
       /// <summary>
       /// /新增板书
       /// </summary>
       /// <param name="model"></param>
       /// <param name="objid"></param>
       /// <returns></returns>
        public bool SaveBlackbordPage(BlackBordPageModel model, string objid)
        {
            bool IsOk = false;
            StringBuilder sql = new StringBuilder();
            // This builds, for example, insert into blackbord_page (id,objID,indexNum)
            // values('p1','o1',3) over several lines. The index is written unquoted as an integer
            // literal.
            sql.AppendLine("insert into blackbord_page");
            sql.AppendLine("(id,objID,indexNum)");
            sql.AppendLine(" values(");
            sql.AppendLine( "'"+Escape(model.id)+"',");
            sql.AppendLine( "'"+Escape(objid)+"',");
            sql.AppendLine( model.index + "");
            sql.AppendLine( ")");

            try
            {
                int r = ExecuteNonQuery(sql.ToString());
                if (r > 0)
                {
                    IsOk = true;
                }
            }
            catch
            {
                IsOk = false;
            }

            return IsOk;
        }
        /// <summary>
        /// 新增图形
        /// </summary>
        /// <param name="model"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        public bool SaveBlackbordShape(BlackBordShapeModel model, string pid)
        {
            bool IsOk = false;
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("insert into blackbord_shape");
            // The column order must match the value order below: id, page id, index, width, then
            // R, G and B.
            sql.AppendLine("(id,pid,indexNum,width,R,G,B)");
            sql.AppendLine(" values (");
            sql.AppendLine("'"+ Escape(model.id)+"',");
            sql.AppendLine( "'"  +Escape(pid)+"',");
            sql.AppendLine( model.index +",");
            sql.AppendLine( model.Width + ",");
            sql.AppendLine(model.R +",");
            sql.AppendLine(model.G + ",");
            sql.AppendLine(model.B + "");
            sql.AppendLine( ")");

            try
            {
                int r = ExecuteNonQuery(sql.ToString());
                if (r > 0)
                {
                    IsOk = true;
                }
            }
            catch
            {
                IsOk = false;
            }

            return IsOk;
        }

        /// <summary>
        /// Writes all points in one INSERT ... VALUES statement, one row per point; SQLite refuses
        /// a compound SELECT of more than 500 terms, but not a VALUES list of any length. An empty
        /// list yields an incomplete statement that fails and returns false.
        /// </summary>
        public bool SaveBlackbordPoint(List<BlackBordPointModel> list, string sid)
        {
            bool blo = false;
            StringBuilder sql=new StringBuilder();
            sql.AppendLine("insert into blackbord_point");
            sql.AppendLine( "(id,sid,indexNum,X,Y)");
            // The first point opens the list with "values (" and each later point closes the
            // previous row with "),(". For points a(10,20) and b(11,21) with indexes 0 and 1, the
            // rows read ('a','s1',0,10,20),('b','s1',1,11,21), and the final ")" closes the last
            // row.
            for(int i=0;i<list.Count;i++)
            {
              if(i==0)
              {
                 sql.AppendLine(" values (");
              }
              else
              {
                  sql.AppendLine(" ),(");
              }
               sql.AppendLine("'"+Escape(list[i].id)+"',");
               sql.AppendLine("'"+Escape(sid)+"',");
               sql.AppendLine(list[i].index+",");
               sql.AppendLine(list[i].point.X+",");
               sql.AppendLine(list[i].point.Y+"");
            }
            sql.AppendLine(")");

            try
            {
                int r = ExecuteNonQuery(sql.ToString());
                // For n points, a successful insert reports n rows, so any count above zero counts
                // as success.
                if (r > 0)
                {
                    blo = true;
                }
            }
            catch
            {
                blo = false;
            }

            return blo;
        }
        /// <summary>
        /// 保存板书对象
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool SaveBlackbordObject(BlackBordObjectModel model)
        {
            bool IsOk = false;
            StringBuilder sql = new StringBuilder();
            sql.AppendLine("insert into blackbord_object");
            sql.AppendLine("(id,name,indexNum)");
            sql.AppendLine(" values (");
            sql.AppendLine("'" + Escape(model.id) + "',");
            sql.AppendLine("'" + Escape(model.name) + "',");
            sql.AppendLine(model.index + "");
            sql.AppendLine(")");
            try
            {
                // The object row goes through the helper directly, outside any transaction. The
                // children are inserted next even if this insert failed.
                int r = helper.ExecuteNonQuery(sql.ToString());
                if (r > 0)
                {
                    IsOk = true;
                }
            }
            catch
            {
                IsOk = false;
            }
            // Each child insert overwrites IsOk, so the result is that of the last child insert,
            // or of the object insert when the model has no pages.
            foreach (BlackBordPageModel page in model.ListPage)
            {

                IsOk = SaveBlackbordPage(page, model.id);
                foreach (BlackBordShapeModel shape in page.ListShape)
                {
                    IsOk = SaveBlackbordShape(shape, page.id);
                    IsOk = SaveBlackbordPoint(shape.ListPoint, shape.id);
                }
            }
            return IsOk;
        }
    }
}
