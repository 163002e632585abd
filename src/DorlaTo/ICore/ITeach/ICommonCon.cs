/*
 * Exposes a read-only list of ITeachControlType entries and a Clear call.
 */
using System.Collections.Generic;


namespace DorlaTo.ICore.ITeach
{
    public interface ICommonCon
    {
        IList<ITeachControlType> ControlTypes{ get;}
        void Clear();
    }
}
