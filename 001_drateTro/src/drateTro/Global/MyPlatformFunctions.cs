/*
 * Finds top-level windows by title through user32 P/Invoke. FindWindows walks every window with
 * EnumWindows and collects the handles that the filter accepts. FindWindowsWithText supplies a
 * filter that does a case-insensitive substring match on each window's text. That text is read by
 * GetWindowText once GetWindowTextLength has sized the buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace drateTro.Global
{
    public class MyPlatformFunctions
    {
        public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern int GetWindowText(IntPtr hWnd, StringBuilder strText, int maxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool EnumWindows(EnumWindowsProc enumProc, IntPtr lParam);

        public static string GetWindowText(IntPtr hWnd)
        {
            // Allocate correct string length first
            int length = GetWindowTextLength(hWnd);
            if (length > 0)
            {
                // One extra slot holds the terminating null. A 5-character title gets capacity 6,
                // and GetWindowText copies at most capacity − 1 characters.
                StringBuilder sb = new StringBuilder(length + 1);
                GetWindowText(hWnd, sb, sb.Capacity);
                return sb.ToString();
            }
            return string.Empty;
        }

        public static IEnumerable<IntPtr> FindWindows(EnumWindowsProc filter)
        {
            List<IntPtr> windows = new List<IntPtr>();

            // The callback runs synchronously inside EnumWindows, so the list is complete once the
            // call returns.
            EnumWindows(delegate (IntPtr wnd, IntPtr param)
            {
                if (filter(wnd, param))
                {
                    // only add the windows that pass the filter
                    windows.Add(wnd);
                }

                // but return true here so that we iterate all windows
                return true;
            }, IntPtr.Zero);

            return windows;
        }

        public static IEnumerable<IntPtr> FindWindowsWithText(string titleText)
        {
            return FindWindows(delegate (IntPtr wnd, IntPtr param)
            {
                // Both sides are lowered with the current culture. An empty titleText matches
                // every window, including untitled ones.
                return GetWindowText(wnd).ToLower().Contains(titleText.ToLower());
            });
        }
    }
}
