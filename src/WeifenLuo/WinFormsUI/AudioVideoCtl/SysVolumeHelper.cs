/*
 * Reads and sets the volume of waveOut device 0 through Winmm, converting between a 0..100
 * percentage and a packed value whose low 16 bits hold the left channel and high 16 bits the
 * right.
 */
namespace WeifenLuo.WinFormsUI.AudioVideoCtl
{
	public class SysVolumeHelper
	{

		[System.Runtime.InteropServices.DllImport("Winmm.dll")]
		private static extern int waveOutSetVolume(int hwo,uint pdwVolume);
		[System.Runtime.InteropServices.DllImport("Winmm.dll")]
		private static extern uint waveOutGetVolume(int hwo,out uint pdwVolume);

		/// <summary>
		/// 获取系统音量。
		/// </summary>
		/// <returns> 0..100</returns>
		public static int GetVolume()
		{
			uint leftRightChannelValue;
			uint ret = waveOutGetVolume(0, out leftRightChannelValue);
			uint lefeValue = leftRightChannelValue & 0x0000ffff;
			uint rigthtValue = (leftRightChannelValue & 0xffff0000) >> 16;

			// The two channels are merged with bitwise OR before scaling, so both at 0x8000 give
			// 0x8000*100/0xffff = 50.
			return (int.Parse(lefeValue.ToString()) | int.Parse(rigthtValue.ToString()))*100/0xffff;
		}

		/// <summary>
		/// 设置系统音量，左右声道设为相同音量。
		/// </summary>
		/// <param name="value"> 0..100</param>
		public static void SetVolume(int value)
		{
			uint volume=(uint)(0xffff * value / 100.0);
			if (volume < 0)
				volume = 0;
			// Caps inputs above 100 at full scale.
			if (volume > 0xffff)
				volume = 0xffff;
			uint volume2 = volume;
			// Both halves get the same level, so value 50 gives 32767 (0x7FFF), packed as
			// 0x7FFF7FFF.
			uint v = volume << 16 | volume2;
			waveOutSetVolume(0, v);
		}
	}
}
