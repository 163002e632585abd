/*
 * Reader screen contract exposing IRecBook and INetResource services plus a list of IReaderData.
 */
using System.Collections.Generic;
using DorlaTo.ICore;
using DorlaTo.ICore.IReader;

namespace DorlaTo.ICore.UI
{
    public interface IReaderUI : IUIBase
    {
        IRecBook IRecBookSvr { get; }

        INetResource INetResSvr { get; }

        List<IReaderData> GetReaderData();
    }
}
