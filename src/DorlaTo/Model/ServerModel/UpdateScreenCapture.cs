/*
 * Message that adds a uid string; type is not overridden, so it holds whatever is assigned.
 */
using DorlaTo.Model.ServerModel;

namespace DorlaTo.Model.ServerModel
{
    public class UpdateScreenCapture : Message
    {
        public string uid { get; set; }
    }
}
