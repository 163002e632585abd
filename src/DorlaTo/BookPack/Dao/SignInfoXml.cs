/*
 * Fills a SignInfo from an XML file whose values are child nodes under a Crypt root. FromXml loads
 * the file and reads ten string values through GetNoteStr, which passes the root name and node
 * name to DaoUtility. The two date fields are not read from the file.
 */
using System;
using DorlaTo.Common.Crypto;

using System.Xml;
using DorlaTo.Common.FileHelper;
using DorlaTo.Model.Database;
using DorlaTo.DataAccess.DBCore;
using DorlaTo.DataAccess.DBCore.Common;
using DorlaTo.Common.Global;
namespace DorlaTo.BookPack.Dao
{
    /// <summary>
    /// 封包用的签名信息
    /// </summary>
    public class SignInfoXml
    {
        /// <summary>
        /// Root name passed to DaoUtility for every lookup in this class.
        /// </summary>
        string rootNodeName = "Crypt";
        /// <param name="fileName">存在的xml路径</param>
        /// <param name="signInfo">要填充的数据类型</param>
        public void FromXml(string fileName, SignInfo signInfo)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(fileName);
            signInfo.UserPlatformID = GetNoteStr(xmlDoc, "UserPlatformID");
            signInfo.UserAccount = GetNoteStr(xmlDoc, "UserAccount");
            signInfo.Tag = GetNoteStr(xmlDoc, "Tag");
            signInfo.ResVersion = GetNoteStr(xmlDoc, "ResVersion");
            signInfo.ResName = GetNoteStr(xmlDoc, "ResName");
            signInfo.ResPlatformID = GetNoteStr(xmlDoc, "ResPlatformID");
            signInfo.RegionName = GetNoteStr(xmlDoc, "RegionName");
            signInfo.RegionPlatformID = GetNoteStr(xmlDoc, "RegionPlatformID");
            signInfo.OrgName = GetNoteStr(xmlDoc, "OrgName");
            signInfo.OrgPlatformID = GetNoteStr(xmlDoc, "OrgPlatformID");
            // Both dates are set to the current time regardless of the file; EndDateTime is taken
            // first, so it can be a tick earlier than BeginDateTime.
            signInfo.EndDateTime = DateTime.Now;
            signInfo.BeginDateTime = DateTime.Now;

        }
        #region 默认取数据函数

        private string GetNoteStr(System.Xml.XmlDocument xmlDoc, string nodeName)
        {

            // Each helper in this region passes nodeName together with the Crypt root to
            // DaoUtility.
            return DaoUtility.GetNoteStr(xmlDoc, rootNodeName, nodeName);

        }

        private long GetNoteLong(System.Xml.XmlDocument xmlDoc, string nodeName)
        {

            return DaoUtility.GetNoteLong(xmlDoc, rootNodeName, nodeName);

        }

        private double GetNoteDouble(System.Xml.XmlDocument xmlDoc, string nodeName)
        {

            return DaoUtility.GetNoteDouble(xmlDoc, rootNodeName, nodeName);

        }

        private DateTime GetNoteDateTime(System.Xml.XmlDocument xmlDoc, string nodeName)
        {
            return DaoUtility.GetNoteDateTime(xmlDoc, rootNodeName, nodeName);

        }





        #endregion
    }
}
