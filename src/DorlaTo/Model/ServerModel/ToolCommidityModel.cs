/*
 * Data holders with no behavior. ToolCommidityModel wraps a list of ToolCommidityItemModel entries
 * alongside the same four integer properties VCommidityModel uses, and that list is null until
 * assigned.
 */
using System.Collections.Generic;

namespace DorlaTo.Model.ServerModel
{
    public class ToolCommidityModel
    {
        public int _APP_P_NO { get; set; }
        public int _APP_RESULT_COUNT { get; set; }
        public int _APP_P_ROW_SIZE { get; set; }
        public int _APP_RESULT_OPT_CODE { get; set; }
        public List<ToolCommidityItemModel> _APP_RESULT_LIST { get; set; }
    }

    /// <summary>
    /// Repeats the first 23 string fields of VCommidity by name and order but has no Chapters list.
    /// Values can therefore be copied across field for field, but chapter data has nowhere to go.
    /// </summary>
    public class ToolCommidityItemModel
    {
        public string comId;
        public string comName;
        public string comType;
        public string comTypeName;
        public string contentType;
        public string contentTypeName;
        public string usergroupType;
        public string usergroupName;
        public string contentgroupType;
        public string contentgroupTypeName;
        public string phase;
        public string phaseId;
        public string gradeLevel;
        public string gradeLevelId;
        public string subject;
        public string subjectId;
        public string publisher;
        public string publisherId;
        public string fascicule;
        public string fasciculeId;
        public string bookEdtion;
        public string bookEdtionId;
        public string keywords;
    }
}
