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
            nint s = new IntPtr(m_hWnd);
            // Keeps this handler reachable until the stored handle has been read and returned.
            GC.KeepAlive(this);
            return s;
        }

        public static unsafe GetWindow NewDelegate(HWND__* hWnd) => 
            new GetWindowHandler(hWnd).Invoke;
    }
}
