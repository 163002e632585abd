/*
 * Pairs an input string with its output string.
 */
namespace DorlaTo.Model.LearningDB
{
    public class Thesaurus
    {
        public string InputString { get; set; }
        public string OutputString { get; set; }
    }
}
