/*
 * Reads EPUB packing settings from an XML file into an EpubBaseInfo. The file is loaded into a
 * DataSet, which infers tables from nested elements, and the first row of three named tables is
 * mapped onto metadata, OPS directory and packing option objects. Each mapper expects exactly one
 * row. A missing column is caught and logged, and the mapper returns whatever fields it had set
 * before the failure.
 */
using System;
using System.Data;
using DorlaTo.BookPack.Do;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace DorlaTo.BookPack.Dao
{
    public class EpubOptionDao
    {
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public void FromXml(string fileName, EpubBaseInfo info)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(fileName);
            // The table names must match the file's element names exactly, including "matadata"; a
            // missing table gives null here, and the mapper then throws.
            info.metaData = GetEpubMetaData(ds.Tables["matadata"]);
            info.directory = GetEpubDirectoryUnderOps(ds.Tables["directory_under_ops"]);
            info.option = GetEpubPackingOption(ds.Tables["packing_option"]);
        }
        private EpubMetaData GetEpubMetaData(DataTable dt)
        {
            // Debug.Assert runs only in debug builds; in release builds any extra row is silently
            // ignored.
            Debug.Assert(dt.Rows.Count == 1);
            EpubMetaData data = new EpubMetaData();
            // Rows[0] is read outside the try, so an empty table throws IndexOutOfRangeException
            // to FromXml's caller instead of being logged as in the other two mappers.
            DataRow row = dt.Rows[0];
            try
            {
                // Columns are assigned in order, so a missing column leaves its field and every
                // later field unset, while earlier fields keep their values.
                data.creator = row["creator"].ToString().Trim();
                data.publisher = row["publisher"].ToString().Trim();
                data.language = row["language"].ToString().Trim();
                data.title = row["title"].ToString().Trim();
                data.date = row["date"].ToString().Trim();
                data.subject = row["subject"].ToString().Trim();
                data.source = row["source"].ToString().Trim();
                data.rights = row["rights"].ToString().Trim();
                data.description = row["description"].ToString().Trim();
            }
            catch (Exception ex)
            {
                _logger.Info("GetEpubMetaData fail", ex);
            }
            return data;
        }
        private EpubDirectoryUnderOps GetEpubDirectoryUnderOps(DataTable dt)
        {
            Debug.Assert(dt.Rows.Count == 1);
            EpubDirectoryUnderOps data = new EpubDirectoryUnderOps();
            try
            {
                DataRow row = dt.Rows[0];
                data.css = row["css"].ToString().Trim();
                data.image = row["image"].ToString().Trim();
                string other = row["other"].ToString().Trim();
                // Splitting "a;b;;c" gives a, b and c: empty entries are dropped, and an empty
                // string gives an empty list.
                string[] items = other.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                data.other = new List<string>();
                data.other.AddRange(items);
            }
            catch (Exception ex)
            {
                _logger.Info("GetEpubDirectoryUnderOps fail", ex);
            }
            return data;
        }
        private EpubPackingOption GetEpubPackingOption(DataTable dt)
        {
            Debug.Assert(dt.Rows.Count == 1);
            EpubPackingOption data = new EpubPackingOption();
            try
            {
                DataRow row = dt.Rows[0];
                data.exist_strategy = row["exist_strategy"].ToString().Trim();
                data.progress_save_strategy = row["progress_save_strategy"].ToString().Trim();
                data.progress_read_strategy = row["progress_read_strategy"].ToString().Trim();
            }
            catch (Exception ex)
            {
                _logger.Info("GetEpubPackingOption fail", ex);
            }
            return data;
        }
    }
}
