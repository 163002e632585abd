/*
 * Clears or creates a "speek" folder under the application base directory on construction and
 * clears it on disposal. Speak joins the first two semicolon-separated parts of its input and
 * hands the result to the shared phonetic service to pronounce.
 */
using FontStock.PinYin.Helper;
using System;
using System.IO;
using DorlaTo.Common;
using DorlaTo.Common.FileHelper;
using DorlaTo.CommonCon.Strock.Speech;
using WeifenLuo.WinFormsUI.AudioVideoCtl;

namespace FontStock.Speech
{
	public class PlaySoundService : IPronunciationService, IDisposable
	{
		private string tmpspeek = "speek";

		public PlaySoundService()
		{
			this.tmpspeek = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, this.tmpspeek);
			FileHelper.ClearOrCreatePath(this.tmpspeek);
		}

		private void Open(string fileName)
		{
			VlcPlayer vlcPlayer = new VlcPlayer(Environment.CurrentDirectory + "\\bin\\plugins\\");
			vlcPlayer.SetVolume(100);
			vlcPlayer.PlayFile(fileName);
		}

		public void Speak(string chinese, bool ph = true)
		{
			try
			{
				chinese = this.structPinYin(chinese);
				PhoneticService.GetInstance().PinYinSvr.pronounce(chinese);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.StackTrace);
			}
		}

		public void SpeakAsyc(string chinese, bool ph = true)
		{
		}

		private string structPinYin(string py)
		{
			string[] array = py.Split(new char[]
			{
				';'
			});
			// For example, "ni;3" becomes "ni3". Any parts after the second are dropped, and input
			// without a ';' throws here.
			return string.Format("{0}{1}", array[0], array[1]);
		}

		void IDisposable.Dispose()
		{
			FileHelper.ClearPath(this.tmpspeek);
		}
	}
}
