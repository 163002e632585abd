using System.Collections.Generic;
using DorlaTo.ICore.ITeach;

namespace DorlaTo.CommonCon
{
    /// <summary>
    /// The control types of this assembly, handed to the courseware designer under the name
    /// "CommonConFactory" (ModelService's TeachControlTypeFactory reads them from there).
    /// </summary>
    public class CommonConFactory : ICommonCon
    {
        private readonly List<ITeachControlType> _controlTypes = new List<ITeachControlType>();

        /// <summary>
        /// The list keeps this order, and ControlTypes hands it out in the same order.
        /// </summary>
        public CommonConFactory()
        {
            _controlTypes.Add(new AudioVideo.AudioControlType());
            _controlTypes.Add(new AudioVideo.VideoControlType());
            _controlTypes.Add(new Annimal.AnnimalControlType());
            _controlTypes.Add(new TableEx.TableControlType());
            _controlTypes.Add(new Strock.StrockControlType());
            _controlTypes.Add(new NLerningTool.LearningControlType());
            _controlTypes.Add(new Office.OfficeControlType());
            _controlTypes.Add(new ImageEx.PictureControlType());
            _controlTypes.Add(new ImageEx.LearningPictureControlType());
            _controlTypes.Add(new Annimal.SimulationControlType());
            _controlTypes.Add(new TextArea.TextControlType());
            _controlTypes.Add(new TmpPdf.PdfControlType());
            _controlTypes.Add(new Jhzt.JhztControlType());
        }

        public IList<ITeachControlType> ControlTypes
        {
            // Returns the live list rather than a copy, so callers that add or remove items change
            // the factory itself.
            get { return _controlTypes; }
        }

        public void Clear()
        {
            // The constructor fills the list only once, so after Clear it stays empty.
            _controlTypes.Clear();
        }
    }
}
