/*
 * Formats a count of seconds as hh:mm:ss and drops any fraction, so 3725.9 gives "01:02:05".
 */
namespace WeifenLuo.WinFormsUI.AudioVideoCtl
{
	public class TimeStringHelper
	{
		public static string GetTimeString(double value)
		{
			int totalSecond=(int)value;
			int time_hour = totalSecond / 3600;
			int time_minutes = (totalSecond - time_hour * 3600) / 60;
			int time_seconds = totalSecond - time_hour * 3600 - time_minutes * 60;

			string hour="00"+time_hour.ToString();
			// Keeping the last two characters pads to two digits but drops higher digits, so 100
			// hours shows as "00".
			hour=hour.Substring(hour.Length-2,2);
			string minute="00"+time_minutes.ToString();
			minute=minute.Substring(minute.Length-2,2);
			string second="00"+time_seconds.ToString();
			second=second.Substring(second.Length-2,2);

			return hour+":"+minute+":"+second;
		}
	}
}
