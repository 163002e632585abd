/*
 * Wraps user32 display calls to read and toggle automatic screen rotation and to switch a portrait
 * primary display to landscape. The rotation calls catch exceptions and report any failure as
 * false, while ChangeOrientation returns the new orientation or -1.
 */
using System;
using System.Runtime.InteropServices;
using log4net;

namespace DorlaTo.Start.Device
{
	public enum AR_STATE : uint
	{
		AR_ENABLED = 0x0,
		AR_DISABLED = 0x1,
		AR_SUPPRESSED = 0x2,
		AR_REMOTESESSION = 0x4,
		AR_MULTIMON = 0x8,
		AR_NOSENSOR = 0x10,
		AR_NOT_SUPPORTED = 0x20,
		AR_DOCKED = 0x40,
		AR_LAPTOP = 0x80
	}

	public class DeviceHelper
	{
		static ILog _logger = LogManager.GetLogger("DeviceHelper");

		const int DMDO_DEFAULT = 0;
		const int DMDO_90 = 1;
		const int DMDO_180 = 2;
		const int DMDO_270 = 3;

		#region 自动旋转

		[DllImport("user32.dll", EntryPoint = "#2507")]
		static extern bool SetAutoRotation(bool bEnable);

		[DllImport("user32.dll")]
		static extern bool GetAutoRotationState(out AR_STATE input);


		/// <summary>
		/// 设置是否自动旋转，失败时返回false
		/// </summary>
		/// <param name="bEnable"></param>
		/// <returns></returns>
		public static bool SafeSetAutoRotation(bool bEnable)
		{
			try
			{
				return SetAutoRotation(bEnable);
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool IsRotateEnabled()
		{
			try
			{
				AR_STATE input = AR_STATE.AR_ENABLED;
				bool result = GetAutoRotationState(out input);
				if (!result)
				{
					return false;
				}
				// Only the AR_DISABLED bit counts, so a state such as AR_SUPPRESSED or
				// AR_REMOTESESSION alone still reads as enabled.
				return !input.HasFlag(AR_STATE.AR_DISABLED);
			}
			catch (Exception)
			{
				return false;
			}
		}

		#endregion

		/// <summary>
		/// 强制横屏
		/// </summary>
		public static int ChangeOrientation()
		{
			try
			{
				DEVMODE dm = new DEVMODE();
				dm.dmDeviceName = new String(new char[32]);
				dm.dmFormName = new String(new char[32]);
				// dmSize must hold the structure's marshalled size before EnumDisplaySettings
				// fills it.
				dm.dmSize = (short)Marshal.SizeOf(dm);
				if (0 != NativeMethods.EnumDisplaySettings(null, -1/*ENUM_CURRENT_SETTINGS*/, ref dm))
				{
					// Only a portrait mode, taller than wide, is changed; a landscape display
					// falls through to -1 without calling ChangeDisplaySettings.
					if (dm.dmPelsHeight > dm.dmPelsWidth)
					{
						int height = dm.dmPelsHeight;
						dm.dmPelsHeight = dm.dmPelsWidth;
						dm.dmPelsWidth = height;
						// Example: 1080x1920 at DMDO_90 becomes 1920x1080 at DMDO_DEFAULT and 0 is
						// returned, while DMDO_DEFAULT or DMDO_180 is set to DMDO_270. The logged
						// sizes are already swapped.
						switch (dm.dmDisplayOrientation)
						{
							case DMDO_90:
							case DMDO_270:
								_logger.Debug(dm.dmDisplayOrientation + ":height" + dm.dmPelsHeight + "width" + dm.dmPelsWidth);
								dm.dmDisplayOrientation = DMDO_DEFAULT;
								break;
							case DMDO_DEFAULT:
							case DMDO_180:
								_logger.Debug(dm.dmDisplayOrientation + ":height" + dm.dmPelsHeight + "width" + dm.dmPelsWidth);
								dm.dmDisplayOrientation = DMDO_270;
								break;
						}
						// Flags 0 applies the mode to the current screen at once without storing
						// it in the registry.
						int ret = NativeMethods.ChangeDisplaySettings(ref dm, 0);
						if (ret == (int)DISP_CHANGE.Successful)
						{
							return dm.dmDisplayOrientation;
						}
					}
				}
			}
			catch (Exception)
			{
				return -1;
			}
			return -1;

		}

	}

}
