/*
 * Tracks when the user last used the keyboard or mouse. LastCtrlTime receives window messages, and
 * any key or mouse message among its cases calls UpdateLastCtrlTime, which stamps LastOperateTime
 * with the current time and zeroes TimeOutCounter. Turning the timeout on or off through
 * OperateTimeOutEnable also zeroes the counter. The time and counter are public static fields
 * shared by every caller.
 */
using System;


namespace AT_1000.SoundLogic
{
	public static class CLastOperateCheck
	{
		private static bool _OperateTimeOutEnable = true;
		public static bool OperateTimeOutEnable
		{
			get { return _OperateTimeOutEnable; }
			set
			{
				// The counter is cleared before the flag changes, so re-enabling the timeout
				// starts counting from zero instead of resuming an old count.
				TimeOutCounter = 0;
				_OperateTimeOutEnable = value;
			}
		}
		public const int WM_KEYDOWN = 0x0100;
		public const int WM_KEYUP = 0x0101;
		public const int WM_SYSKEYDOWN = 0x0104;
		public const int WM_SYSKEYUP = 0x0105;

		// マウス操作制御用
		public const int MOUSEEVENTF_LEFTDOWN = 0x0002; //左ボタンのプレス
		public const int MOUSEEVENTF_LEFTUP = 0x0004; //左ボタンのリリース
		public const int WM_MOUSEMOVE = 0x0200;
		public const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_LBUTTONDBLCLK = 0x0203;
		public const int WM_RBUTTONDOWN = 0x0204;
		public const int WM_RBUTTONUP = 0x0205;
		public const int WM_RBUTTONDBLCLK = 0x0206;
		public const int WM_MBUTTONDOWN = 0x0207;
		public const int WM_MBUTTONUP = 0x0208;
		public const int WM_MBUTTONDBLCLK = 0x0209;
		public const int WM_MOUSEWHEEL = 0x020A;
		public const int WM_XBUTTONDOWN = 0x020B;
		public const int WM_XBUTTONUP = 0x020C;
		public const int WM_XBUTTONDBLCLK = 0x020D;
		public const int WM_MOUSEHWHEEL = 0x020E;
		public const int WM_COMMAND = 0x0111;

		public const int OperateTimeOut = 600;      // 操作タイムアウト
		#region OperateTimeLog
		public static DateTime LastOperateTime;   // 最終操作時刻
		public static Int32 TimeOutCounter;               // 操作タイムアウト用カウンター（カウント時間は定数 "OperateTimeOut"）

		public static void LastCtrlTime(System.Windows.Forms.Message m)
		{
			// Mouse movement counts as an operation too, while WM_COMMAND and the MOUSEEVENTF
			// values are not among the cases, so they leave the time untouched.
			switch (m.Msg)
			{
				case WM_KEYDOWN:
				case WM_KEYUP:
				case WM_SYSKEYDOWN:
				case WM_SYSKEYUP:
				case WM_MOUSEMOVE:
				case WM_LBUTTONDOWN:
				case WM_LBUTTONUP:
				case WM_LBUTTONDBLCLK:
				case WM_RBUTTONDOWN:
				case WM_RBUTTONUP:
				case WM_RBUTTONDBLCLK:
				case WM_MBUTTONDOWN:
				case WM_MBUTTONUP:
				case WM_MBUTTONDBLCLK:
				case WM_MOUSEWHEEL:
				case WM_XBUTTONDOWN:
				case WM_XBUTTONUP:
				case WM_XBUTTONDBLCLK:
				case WM_MOUSEHWHEEL:
					CLastOperateCheck.UpdateLastCtrlTime();
					break;

				default:
					break;
			}
		}

		public static void UpdateLastCtrlTime()
		{
			// Until the first call, LastOperateTime holds DateTime.MinValue, the default of a
			// static DateTime field.
			CLastOperateCheck.LastOperateTime = DateTime.Now;
			CLastOperateCheck.TimeOutCounter = 0;
		}
		#endregion
	}
}
