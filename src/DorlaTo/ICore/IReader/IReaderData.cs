/*
 * Reader-side view of the current commodity: its page numbers, its full chapter list, chapter
 * lookups by page index or from a given chapter, and a call that displays a ResourceVo.
 */
using System.Collections.Generic;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Common.Catelog;

namespace DorlaTo.ICore.IReader
{
    /// <summary>
    /// 读者接口
    /// </summary>
    public interface IReaderData
    {
        CurrentCommidity CurrentCommidity { get;}
        int[] Pages{ get;}
        Charpter[] GetCharpter(int pageIndex, bool nodePass, bool querymodel = false);
        Charpter[] GetMinLevelNodes(int pageIndex);
        Charpter[] GetCharpter(Charpter cp);
        List<Charpter> BookCharpters { get; }
        void ShowResource(ResourceVo resourceVo, bool isLocal = false);
    }
}
