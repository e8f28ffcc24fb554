// The native window struct of windows.h; only pointers to it are kept.
internal struct HWND__
{
    public int unused;
}
