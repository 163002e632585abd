/*
 * One class record: id, number, name, memo, state, creator, organisation, members, capacity and
 * creation time. classMembers and availableCapacity are strings, not numbers.
 */
namespace DorlaTo.Model.ServerModel
{
    public class StudentClass
    {
        public string classId;
        public string classNum;
        public string className;
        public string classMemo;
        public string sState;
        public string sCreatorId;
        public string sCreator;
        public string classOrg;
        public string classOrgName;
        public string classMembers;
        public string availableCapacity;
        public string createTime;
    }
}
