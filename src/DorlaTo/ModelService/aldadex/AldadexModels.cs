using System.Collections.Generic;

namespace DorlaTo.ModelService.aldadex
{
    /// <summary>
    /// Answer of J4003: one page of resources of a source (my cloud, sync, shared, multimedia books).
    /// </summary>
    public class AldadexResModel
    {
        public List<ResDataInfo> Resource { get; set; }
        public AldadexPage Page { get; set; }
    }

    /// <summary>
    /// Paging of a J4003 answer; the values come as text and callers convert them.
    /// </summary>
    public class AldadexPage
    {
        public string _APP_RESULT_COUNT { get; set; }
        public string _APP_P_NO { get; set; }
        public string _APP_P_ROW_SIZE { get; set; }
    }

    /// <summary>
    /// One resource of a J4003 page.
    /// </summary>
    public class ResDataInfo
    {
        public string Resource_id { get; set; }
        public string Name { get; set; }
        public string Download_Url { get; set; }
        public string Res_Type_First_Name { get; set; }
        public string Uploader_Org_Name { get; set; }
    }

    /// <summary>
    /// One dictionary entry pushed by J4001.
    /// </summary>
    public class Metadata
    {
        public string Dic_id { get; set; }
        public string Dic_Name { get; set; }
    }

    /// <summary>
    /// The dictionary entries a resource page is opened with (J4001).
    /// </summary>
    public class MetadatePushInfo
    {
        public List<Metadata> Dic_Json { get; set; }
    }

    /// <summary>
    /// Answer of J4001: the address of the page built for the pushed dictionary.
    /// </summary>
    public class MetadataPageAddress
    {
        public string Address_Url { get; set; }
    }
}
