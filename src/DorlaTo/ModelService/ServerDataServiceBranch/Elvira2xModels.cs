using System.Collections.Generic;

namespace DorlaTo.ModelService.ServerDataServiceBranch
{
    /// <summary>
    /// A page of the elvira2x shared library (ResBranchService.GetResShareFileList).
    /// </summary>
    public class Elvira2xShareModel
    {
        public List<Elvira2xShareResInfo> list { get; set; } = new List<Elvira2xShareResInfo>();
        public int totalRow { get; set; }
    }

    public class Elvira2xShareResInfo
    {
        public string resId { get; set; }
        public string title { get; set; }
        public string resTypeFirstName { get; set; }
        public string subjectName { get; set; }
        public string phaseName { get; set; }
        public string gradeName { get; set; }
    }

    /// <summary>
    /// A page of a folder of the elvira2x cloud disk (ResBranchService.GetResFileList).
    /// </summary>
    public class Elvira2xResModel
    {
        public Elvira2xResData data { get; set; } = new Elvira2xResData();
    }

    public class Elvira2xResData
    {
        public List<ResDataInfoNew> list { get; set; } = new List<ResDataInfoNew>();
        public int totalCount { get; set; }
    }

    /// <summary>
    /// One file of the cloud disk; extAttrMap holds the attributes the uploader gave it (title,
    /// resTypeFirstName, ...).
    /// </summary>
    public class ResDataInfoNew
    {
        public string fileId { get; set; }
        public string fileName { get; set; }
        public string fileDesc { get; set; }
        public string fileExt { get; set; }
        public string fileType { get; set; }
        public string subject { get; set; }
        public string publish { get; set; }
        public string phase { get; set; }
        public string grade { get; set; }
        public string fascicule { get; set; }
        public Dictionary<string, object> extAttrMap { get; set; }
    }
}
