/*
 * Hands out one shared SpeechFactory and, through it, one lazily created pronunciation service
 * picked by the "speak" app setting.
 */
using DorlaTo.Common.CharHelper;

namespace DorlaTo.CommonCon.Strock.Speech
{
    /// <summary>
    /// SpeechFactory 的摘要說明
    /// </summary>
    public class SpeechFactory
    {
        private static SpeechFactory _factory;
        public static SpeechFactory GetInstance()
        {
            if (_factory == null)
            {
                _factory = new SpeechFactory();
            }
            return _factory;
        }
        private static IPronunciationService _speeker = null;
        private static string _model = "sound";
        public IPronunciationService GetProSvr()
        {
            if (_speeker == null)
            {
                // The setting is read only while no service exists. "tts" creates
                // PronunciationService and "sound" creates PlaySoundService. Any other value
                // leaves _speeker null, so null is returned and the setting is read again on the
                // next call.
                _model = ConfigAppSettingsHelper.GetInstance().GetStringValue("speak", "sound"); 
                if (_model == "tts")
                {
                  
                    _speeker= new FontStock.Speech.PronunciationService();
                }
                else if (_model == "sound")
                {
                    _speeker = new FontStock.Speech.PlaySoundService();
                }
            }
            return _speeker;
        }
    }
}
