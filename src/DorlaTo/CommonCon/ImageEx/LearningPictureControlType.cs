using System;
using DorlaTo.Model.TeachModel;

namespace DorlaTo.CommonCon.ImageEx
{
    /// <summary>
    /// Learning picture element (LPicture): a picture from the subject tools, whose file comes
    /// with the insert command (UcImage decrypts and shows it).
    /// </summary>
    public class LearningPictureControlType : PictureControlType
    {
        /// <summary>
        /// The file is the command's, so no material is asked for.
        /// </summary>
        public override Tuple<bool, string> ControlNewBegin()
        {
            return Tuple.Create(true, "");
        }

        public override void LoadTeachControlMetaData()
        {
            TeachControlMetaValue = TeachControlMetas.TEACHCONTROL_TYPE_LearningPicture;
        }
    }
}
