namespace DorlaTo.Model.ResModel
{
    /// <summary>
    /// What is reported to the server once a resource file is uploaded: the resource, the book
    /// and chapters it belongs to and its creator. A value type: callers fill a
    /// default(ResUploadCallBackArg).
    /// </summary>
    public struct ResUploadCallBackArg
    {
        public string resourceId;
        public string title;
        public string filename;
        public string relativePath;
        public string format;
        public string formatName;
        public string mediatype;
        public string mediatypeName;
        public string size;
        public string md5;
        public string adaptiveType;
        public string resSort;
        public string year;
        public string typeContent;
        public string typeContentId;
        public string sCreator;
        public string sCreatorName;
        public string creatorOrgId;
        public string creatorOrgName;
        public string deviceId;
        public string bookId;
        public string bookName;
        public string chapterIds;
        public string chapterNames;
        public string publicsher;
        public string publicsherId;
        public string subject;
        public string subjectId;
        public string gradeLevel;
        public string gradeLevelId;
        public string phase;
        public string phaseId;
        public string fascicule;
        public string fasciculeId;
    }
}
