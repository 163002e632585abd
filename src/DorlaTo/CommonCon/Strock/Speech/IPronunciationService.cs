namespace DorlaTo.CommonCon.Strock.Speech
{
    /// <summary>
    /// Reads a reading aloud. The text is a speech tag "letters;tone;character" (for example
    /// "cha;1;差").
    /// </summary>
    public interface IPronunciationService
    {
        void Speak(string chinese, bool ph = true);
        void SpeakAsyc(string chinese, bool ph = true);
    }
}
