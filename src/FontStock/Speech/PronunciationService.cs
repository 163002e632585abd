using System;
using DorlaTo.CommonCon.Strock.Speech;

namespace FontStock.Speech
{
    /// <summary>
    /// Reads the character of a speech tag ("letters;tone;character") with the system's
    /// text-to-speech voice (setting speak=tts). The voice is System.Speech, made on first use,
    /// so where the system has no speech engine only Speak fails.
    /// </summary>
    public class PronunciationService : IPronunciationService, IDisposable
    {
        private IDisposable _synth;

        private System.Speech.Synthesis.SpeechSynthesizer Synth()
        {
            if (_synth == null) _synth = new System.Speech.Synthesis.SpeechSynthesizer();
            return (System.Speech.Synthesis.SpeechSynthesizer)_synth;
        }

        public void Speak(string chinese, bool ph = true)
        {
            Synth().Speak(TextOf(chinese));
        }

        public void SpeakAsyc(string chinese, bool ph = true)
        {
            Synth().SpeakAsync(TextOf(chinese));
        }

        /// <summary>
        /// The character of the tag, or the whole text when it is no tag.
        /// </summary>
        private static string TextOf(string tag)
        {
            string[] parts = (tag ?? "").Split(';');
            return parts.Length > 2 && parts[2].Length > 0 ? parts[2] : tag;
        }

        public void Dispose()
        {
            if (_synth != null) _synth.Dispose();
            _synth = null;
        }
    }
}
