using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// Answer of shop_getCommodityList: one page of shop items.
    /// </summary>
    public class ShopCommidityModel
    {
    }

    /// <summary>
    /// Answer of shop_getCommidityDetail: the item shown in the shop's detail panel.
    /// </summary>
    public class ShopCommidityDetailAllModel
    {
        public ShopCommidityDetailModel commidity;
    }

    public class ShopCommidityDetailModel
    {
        public string COM_ID;
        public string COM_NAME;
        public string COM_TYPE_NAME;
        public long? CONTENT_TYPE;
        public string GRADE_LEVEL;
        public string PUBLISHER;
        public string SUBJECT;
        public string REMARK;
        public string SHELF_TIME;
    }

    /// <summary>
    /// Answer of shop_getCommidityEntityPackages: the downloadable packages of an item.
    /// </summary>
    public class ShopCommidityEntityListModel
    {
        public List<ShopCommidityEntityModel> dataList;
    }

    public class ShopCommidityEntityModel
    {
        public long size;//字节
    }

    /// <summary>
    /// Answer of shop_checkUserBuyPermission.
    /// </summary>
    public class ShopUserCommidityLicense
    {
    }

    /// <summary>
    /// Answer of shop_buyCommidity.
    /// </summary>
    public class ShopPayForCommidityModel
    {
    }

    /// <summary>
    /// Answer of shop_getMetaDataOfSubject.
    /// </summary>
    public class SubjectMetadataModel
    {
    }

    /// <summary>
    /// Answer of shop_getMetaDataOfPublisher.
    /// </summary>
    public class PublisherMetadataModel
    {
    }

    /// <summary>
    /// Answer of shop_getMetaDataOfGrade.
    /// </summary>
    public class GradeMetadataModel
    {
    }

    /// <summary>
    /// Answer of wko_getWkoVideosByChapterId: the video played as a shop preview.
    /// </summary>
    public class ShopShiBoResultModel
    {
    }

    /// <summary>
    /// Answer of the activity settings of an organisation; actiType "1" means an activity is on.
    /// </summary>
    public class ActiveModel
    {
        public ActiveInfoModel result;
    }

    public class ActiveInfoModel
    {
        public string actiType;
        public string memo;
    }
}
