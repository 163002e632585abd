/*
 * Reads a word record by its text, and thesaurus entries either by word or all at once as a List.
 */
using System.Collections.Generic;
using DorlaTo.Model.LearningDB;

namespace DorlaTo.ICore.Dao
{
    public interface IPhoneticDao
    {
        word QueryDBBy(string word);
        List<Thesaurus> QueryThesaurusAll();
        Thesaurus QueryThesaurusBy(string word);
    }
}
