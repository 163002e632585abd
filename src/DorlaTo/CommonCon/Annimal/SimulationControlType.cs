using System;
using DorlaTo.Model.TeachModel;

namespace DorlaTo.CommonCon.Annimal
{
    /// <summary>
    /// Simulation element: a Flash experiment from the subject tools, whose file comes with the
    /// insert command. The animation commands leave it alone (AnnimaBasicType).
    /// </summary>
    public class SimulationControlType : AnnimaBasicType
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
            TeachControlMetaValue = TeachControlMetas.TEACHCONTROL_TYPE_Simulation;
        }
    }
}
