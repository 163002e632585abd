/*
 * Declares the ANSI Win32 display-mode structure and the two user32 calls that read and set
 * display modes. EnumDisplaySettings fills a DEVMODE for a device and mode index, and
 * ChangeDisplaySettings applies one and returns a code that DISP_CHANGE names.
 */
using System;
using System.Runtime.InteropServices;

namespace DorlaTo.Start.Device
{
	/// <summary>
	/// Sequential layout with ANSI strings mirrors the native DEVMODEA field by field, so
	/// reordering, retyping or removing any field shifts every later offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct DEVMODE
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string dmDeviceName;
		public short dmSpecVersion;
		public short dmDriverVersion;
		public short dmSize;
		public short dmDriverExtra;
		public int dmFields;
		public int dmPositionX;
		public int dmPositionY;
		public int dmDisplayOrientation;
		public int dmDisplayFixedOutput;
		public short dmColor;
		public short dmDuplex;
		public short dmYResolution;
		public short dmTTOption;
		public short dmCollate;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string dmFormName;
		public short dmLogPixels;
		public int dmBitsPerPel;
		public int dmPelsWidth;
		public int dmPelsHeight;
		public int dmDisplayFlags;
		public int dmDisplayFrequency;
		public int dmICMMethod;
		public int dmICMIntent;
		public int dmMediaType;
		public int dmDitherType;
		public int dmReserved1;
		public int dmReserved2;
		public int dmPanningWidth;
		public int dmPanningHeight;
	}

	/// <summary>
	/// These are the values ChangeDisplaySettings returns: zero is success, positive one asks for a
	/// restart, and the negatives are failures.
	/// </summary>
	public enum DISP_CHANGE : int
	{
		Successful = 0,
		Restart = 1,
		Failed = -1,
		BadMode = -2,
		NotUpdated = -3,
		BadFlags = -4,
		BadParam = -5,
		BadDualView = -6
	}

	internal static class NativeMethods
	{
		[DllImport("user32.dll", CharSet = CharSet.Ansi)]
		internal static extern int EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);

		[DllImport("user32.dll", CharSet = CharSet.Ansi)]
		internal static extern int ChangeDisplaySettings(ref DEVMODE lpDevMode, int dwFlags);
	}
}
