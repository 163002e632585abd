using SharpFormEditorDemo;

namespace DorlaTo.Teach.VModel
{
    /// <summary>
    /// A page taken out of the designer for the preview window, with its page number.
    /// </summary>
    public class PreviewData
    {
        public ControlContainer Page { get; set; }

        public int PageNumber { get; set; }
    }
}
