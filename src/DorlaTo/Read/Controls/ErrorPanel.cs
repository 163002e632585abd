using DorlaTo.Read.VideoCenter;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// The "nothing here" panel of the resource windows: the video centre's UCErrorPanl under the
    /// name the resource windows use.
    /// </summary>
    public class ErrorPanel : UCErrorPanl
    {
        public ErrorPanel(string information, ErrorType viewtype = ErrorType.NORMAL, string keyword = "")
            : base(information, viewtype, keyword)
        {
        }
    }
}
