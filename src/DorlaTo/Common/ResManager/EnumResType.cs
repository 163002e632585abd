namespace DorlaTo.Common.ResManager
{
    /// <summary>
    /// Kind of a resource, worked out from its format (see ResImageHelper.GetResTypeByFormat).
    /// The lower-case and RESOURCE_TYPE_SEE_* names are other names of the same kinds, used by
    /// the reader's viewers.
    /// </summary>
    public enum EnumResType
    {
        Default = 0,
        CourseWare,
        Doc,
        Animation,
        Audio,
        Other,
        Pic,
        Video,
        Note,
        Icongroup,
        BlackBoard,
        Pdf,
        Txt,
        Swf,
        TopicCard,
        Cmt,
        Cartoon,
        Simulate,
        FlashBoard,
        Unity3d,
        Web,
        none,

        Picture = Pic,
        OtherFile = Other,
        Qcard = TopicCard,
        ShockPlayer = Swf,

        audio = Audio,
        video = Video,
        note = Note,
        pdf = Pdf,
        node = BlackBoard,
        excercise = TopicCard,
        flash = Animation,
        app = Simulate,
        office = Doc,

        RESOURCE_TYPE_SEE_VIDEO = Video,
        RESOURCE_TYPE_SEE_AUDIO = Audio,
        RESOURCE_TYPE_SEE_IMAGE = Pic,
        RESOURCE_TYPE_SEE_PDF = Pdf,
        RESOURCE_TYPE_SEE_FLASH = Animation
    }
}
