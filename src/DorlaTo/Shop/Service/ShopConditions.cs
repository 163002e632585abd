using System.Collections.Generic;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.ServerModel;

namespace DorlaTo.Shop.Service
{
    /// <summary>
    /// The filter lists of the shop's condition bar: "all" (id -1) first, then the server's
    /// metadata entries. A failed metadata call leaves only "all".
    /// </summary>
    public static class ShopConditions
    {
        public static List<ListLabelVo> Create(string allLabel, GradeMetadataModel metadata)
        {
            return Create(allLabel, metadata == null ? null : metadata.dataList);
        }

        public static List<ListLabelVo> Create(string allLabel, PublisherMetadataModel metadata)
        {
            return Create(allLabel, metadata == null ? null : metadata.dataList);
        }

        public static List<ListLabelVo> Create(string allLabel, SubjectMetadataModel metadata)
        {
            return Create(allLabel, metadata == null ? null : metadata.dataList);
        }

        public static List<ListLabelVo> Create(string allLabel, List<MetadataItemModel> items)
        {
            var list = new List<ListLabelVo> { new ListLabelVo("-1", allLabel) };
            if (items != null)
            {
                foreach (MetadataItemModel item in items)
                    list.Add(new ListLabelVo(item.id, item.name));
            }
            return list;
        }
    }
}
