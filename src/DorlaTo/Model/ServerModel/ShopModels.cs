using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// Answer of shop_getCommodityList: one page of shop items.
    /// </summary>
    public class ShopCommidityModel
    {
        public ShopPageModel pageData;
        public List<ShopCommidityItemModel> dataList;
    }

    public class ShopPageModel
    {
        public int _APP_P_COUNT;//页数
    }

    /// <summary>
    /// One item of a shop list.
    /// </summary>
    public class ShopCommidityItemModel
    {
        public string COM_ID;
        public string COM_NAME;
        public string COM_TYPE_NAME;
        public string PUBLISHER;
        public string GRADE_LEVEL;
        public string SUBJECT;
        public decimal PRICE;
    }

    /// <summary>
    /// Answer of shop_getCommidityDetail: the item shown in the shop's detail panel.
    /// </summary>
    public class ShopCommidityDetailAllModel
    {
        public ShopCommidityDetailModel commidity;
        public List<ShopCommidityDetailModel> relationCommiditys;//关联商品
        public List<ShopCommidityChapterModel> commidityBookChapters;//商品目录
    }

    public class ShopCommidityChapterModel
    {
        public string CHAPTER_ID;
        public string CHAPTER_NAME;
        public int CHAPTER_LEVEL;
        public int ORDER_NUM;
        public string PARENT_ID;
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
        public decimal PRICE;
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
        public string id;
        public long size;//字节
    }

    /// <summary>
    /// Answer of shop_checkUserBuyPermission.
    /// </summary>
    public class ShopUserCommidityLicense
    {
        public bool result;
    }

    /// <summary>
    /// Answer of shop_buyCommidity.
    /// </summary>
    public class ShopPayForCommidityModel
    {
        public string orderId;
        public string state;
        public decimal price;
        public bool result;
    }

    /// <summary>
    /// Answer of shop_getMetaDataOfSubject.
    /// </summary>
    public class SubjectMetadataModel
    {
        public List<MetadataItemModel> dataList;
    }

    /// <summary>
    /// Answer of shop_getMetaDataOfPublisher.
    /// </summary>
    public class PublisherMetadataModel
    {
        public List<MetadataItemModel> dataList;
    }

    /// <summary>
    /// Answer of shop_getMetaDataOfGrade.
    /// </summary>
    public class GradeMetadataModel
    {
        public List<MetadataItemModel> dataList;
    }

    /// <summary>
    /// One subject, publisher or grade of the shop's filters.
    /// </summary>
    public class MetadataItemModel
    {
        public string id;
        public string name;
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
