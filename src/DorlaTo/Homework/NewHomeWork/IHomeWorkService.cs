/*
 * Declares a service contract that looks up homework data, returning per-user homework results or
 * distribution result collections.
 */
using DorlaTo.Model.ServerModel;

namespace DorlaTo.Homework.NewHomeWork
{
    public interface IHomeWorkService
    {
        GetComHomeWorkInfoByUserResult GetHomeWorkDataBy(string homeworkid);
        HomeWorkDistributeResultCollections GetHomeWorkDataDIs(string disid);
        GetComHomeWorkInfoByUserResult GetHomeWorkDataByIdAndClass(string id, string classid);
    }
}
