namespace SharpFormEditorDemo
{
    /// <summary>
    /// The window messages the designer's message filter looks at.
    /// </summary>
    public static class WinDefines
    {
        public const int WM_PAINT = 0x000F;
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_LBUTTONDBLCLK = 0x0203;
        public const int WM_MOUSEWHEEL = 0x020A;
    }
}
