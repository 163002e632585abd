/*
 * Builds bookshelf entries for resources the current user has downloaded. GetDownloadBookBins
 * fetches the download records for the logged-in user and organisation from the commodity server
 * service and turns each record into a BookBin with ConvertCommidityDownloadRetToBookBin. A failed
 * fetch is logged and returns null, so callers must tell null (failure) from an empty list (no
 * downloads).
 */
using log4net;
using System;
using System.Collections.Generic;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Model.UIModel;
using DorlaTo.Model.ServerModel;
using DorlaTo.ModelService;
using ServerDataService = DorlaTo.ModelService.ServerDataService;

namespace DorlaTo.UI.cs.bookself
{
    public class BookSelfCommon
    {
        ILog _logger = LogManager.GetLogger("browser.bookshelf");
        string _appPath = System.AppDomain.CurrentDomain.BaseDirectory;

        List<BookBin> bookBins = new List<BookBin>();
        public BookSelfCommon() { }

        ///<summary>
        ///获取已下载资源书架数据
        ///</summary>
        public List<BookBin> GetDownloadBookBins(int type = -1)
        {
            // Stays empty when the server returns no records, so "nothing downloaded" comes back
            // as an empty list rather than null.
            List<BookBin> binlist = new List<BookBin>();
            try
            {
                // Asks for page 1 with Int32.MaxValue as the page size so every record arrives in
                // one call; type is passed through as given, -1 by default.
                var downListRt = ServerDataService.CommitySvrManager.GetCommidityDownloadRecord(GlobalVariant.Instance.User.id, GlobalVariant.Instance.User.org_id, 1, Int32.MaxValue, type);
                if (downListRt != null && downListRt.dataList != null && downListRt.dataList.Count > 0)
                {
                    foreach (var commidityDownloadRet in downListRt.dataList)
                    {
                        binlist.Add(ConvertCommidityDownloadRetToBookBin(commidityDownloadRet));
                    }
                }
                return binlist;
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("获取已下载数据出错！{0}", ex.Message);
                // Any exception, including a bad download_time in a single record during
                // conversion, discards the whole list.
                return null;
            }
        }        
        ///<summary>
        ///转换类型
        ///</summary>
        public BookBin ConvertCommidityDownloadRetToBookBin(CommidityDownloadRet comDownRet)
        {
            // A null record gives a null entry, and GetDownloadBookBins adds it to the list as it
            // is.
            if (comDownRet == null)
            {

                return null;
            }

            // Sort holds the download time in ticks, so later downloads sort higher;
            // DateTime.Parse throws on a time string it cannot read.
            BookBin bin = new BookBin
            {
                Id = string.Empty,
                Name = comDownRet.com_name,  //已存在字段
                Progress = 100,  //已存在字段  
                Publish = comDownRet.publisher,  //已存在字段
                Sort = DateTime.Parse(comDownRet.download_time).Ticks,  //已存在字段
                State = 2,  //已存在字段
                Type = Convert.ToInt64(comDownRet.com_type),  //已存在字段
            };

            string defaultimgpath = @"img\bookshelf\default_book_cover.png";
            // Every entry gets the same default cover image; the record's own cover is not read.
            bin.CoverPath = JsHelper.LocalUrlEncode(defaultimgpath);

            // Id stays empty and the server identity lives in PlatformId instead.
            bin.PlatformId = comDownRet.com_id;
            bin.IsNew = 2;

            return bin;
        }
    }
}
