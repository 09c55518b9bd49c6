/*
 * Declares the native Windows CE coredll functions and constants the form uses: a millisecond tick
 * count, a message queue and events for receiving power notifications and waiting on handles,
 * device-context access for drawing, and gradient fills.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace mTimeLog
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		[DllImport("Coredll.dll")]public static extern int GetTickCount();
		//  This routine returns the current tick count in milliseconds.  
		//  The tick count is the number of milliseconds that have elapsed since the system was started.
		const int WAIT_OBJECT_0 = 0x00000000;
		
		const int EVENT_SET = 0x3;
		
		[DllImport("coredll")]private static extern IntPtr CreateMsgQueue(string Name, MSGQUEUEOPTIONS Options);
		/// <summary>
		/// dwTimeout is in milliseconds; on success lpNumberOfBytesRead reports how much of
		/// lpBuffer the message filled, so the buffer must be at least as large as the queue's
		/// maximum message size.
		/// </summary>
		[DllImport("coredll")]private static extern bool ReadMsgQueue(IntPtr hMsgQ, System.Byte[] lpBuffer, int cbBufferSize, out int lpNumberOfBytesRead, int dwTimeout, out int pdwFlags);
		[DllImport("coredll")]private static extern IntPtr CreateEvent(int dwReserved1, bool bManualReset, bool bInitialState, string Name);
		/// <summary>
		/// Form1_Closed passes EVENT_SET here to set the quit event that ends WaitThreadProc's loop.
		/// </summary>
		[DllImport("coredll")]private static extern bool EventModify(IntPtr hEvent, int func);
		[DllImport("coredll")]private static extern bool CloseHandle(IntPtr h);
		[DllImport("coredll")]private static extern IntPtr RequestPowerNotifications(IntPtr hMsgQ, PowerEventType Flags);
		/// <summary>
		/// A return equal to WAIT_OBJECT_0 means the handle became signaled before the timeout
		/// expired.
		/// </summary>
		[DllImport("coredll")]private static extern int WaitForSingleObject(IntPtr hHandle, int dwMilliseconds);
		[DllImport("Coredll.dll")]
		private static extern System.IntPtr GetCapture();
		[DllImport("Coredll.dll")]
		private static extern IntPtr GetDC(IntPtr hWnd);
		[DllImport("Coredll.dll")]
		private static extern void ReleaseDC(IntPtr hWnd, IntPtr hDC);
		[DllImport("Coredll.dll")]
		private static extern int GetLastError();
		
		[DllImport("Coredll.dll")]
		private static extern bool Rectangle(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);
		
		
		/// <summary>
		/// Each field is an index into the vertex array passed to GradientFill, naming the
		/// rectangle's upper-left and lower-right corners.
		/// </summary>
		public struct GRADIENT_RECT
		{
			public int UpperLeft;
			public int LowerRight;
		}
		
		
		public struct TRIVERTEX
		{
			public int x;
			public int y;
			public int Red;
			public int Green;
			public int Blue;
			public int Alpha;
		}
		
		/// <summary>
		/// dwNumVertex counts entries in pVertex, dwNumMesh counts rectangles or triangles in
		/// pMesh, and dwMode takes one of the GRADIENT_FILL constants below.
		/// </summary>
		[DllImport("Coredll.dll")]
		public static extern bool GradientFill(IntPtr hdc, uint[] pVertex, int dwNumVertex, int[] pMesh, int dwNumMesh, int dwMode);
		
		/// <summary>
		/// Horizontal mode blends colors from left to right; vertical mode blends them from top to
		/// bottom.
		/// </summary>
		const int GRADIENT_FILL_RECT_H = 0x00;
		const int GRADIENT_FILL_RECT_V = 0x01;
		const int GRADIENT_FILL_TRIANGLE = 0x02;
		const int GRADIENT_FILL_OP_FLAG = 0xff;
	}
}
