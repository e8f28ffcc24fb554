/*
 * Captures a native window pointer and returns it through a parameterless delegate yielding nint,
 * for callers needing a window on demand.
 */
using System;

namespace ObriLia.MSAL
{
    using GetWindow = System.Func<nint>;

    internal class GetWindowHandler
    {
        unsafe HWND__* m_hWnd;

        public unsafe GetWindowHandler(HWND__* hWnd)
        {
            m_hWnd = hWnd;
        }

        public unsafe nint Invoke()
        {
            return new IntPtr(m_hWnd);
        }

        /// <summary>
        /// Binds Invoke to a new instance, so the pointer is fixed.
        /// </summary>
        public static unsafe GetWindow NewDelegate(HWND__* hWnd) => 
            new GetWindowHandler(hWnd).Invoke;
    }
}
