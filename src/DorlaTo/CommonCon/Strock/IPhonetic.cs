using System.Collections.Generic;
using DorlaTo.Model.LearningDB;

namespace DorlaTo.CommonCon.Strock
{
    /// <summary>
    /// Look-ups in the character dictionary (readings, strokes, radical) and the word list.
    /// </summary>
    public interface IPhonetic
    {
        word FindWordBy(string charater);
        string FindDicBy(string word);
        List<string> GetDicKey();
        bool ExistDic(string word);
    }
}
