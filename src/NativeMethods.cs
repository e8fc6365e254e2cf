/*
 * Wraps a Win32 SendMessage call as a ProgressBar extension that passes a state number to the
 * bar's window, and exposes the class name for diagnostics.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MidaVia
{
    public static class NativeMethods
    {

        #region ProgressBarWithState

        /// <summary>
        /// Values count up from 0, so Normal is 1, Error is 2 and Warning is 3; callers cast them
        /// to int.
        /// </summary>
        public enum ProgressBarState
        {
            Undefined = 0,
            Normal,
            Error,
            Warning,
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr w, IntPtr l);

        public static void SetProgressBarState(this ProgressBar progressBar, int progressBarState)
        {
            // Reading Handle creates the window if needed; the state goes in wParam and lParam is
            // zero.
            SendMessage(progressBar.Handle, 1040u, (IntPtr)progressBarState, IntPtr.Zero);
        }

        #endregion
        #region Help Facilities

        public static string ClassName => nameof(NativeMethods);

        public static string FullClassName => typeof(NativeMethods).FullName;

        #endregion
    }
}
