namespace DorlaTo.BlackBord
{
    /// <summary>
    /// The uint base is required because WS_POPUP, 0x80000000, does not fit in int. Several members
    /// share values: WS_GROUP and WS_MINIMIZEBOX are both 0x20000, WS_TABSTOP and WS_MAXIMIZEBOX
    /// 0x10000, and WS_ICONIC equals WS_MINIMIZE, so ToString may report either name. The combined
    /// styles are ORs of single bits. WS_OVERLAPPEDWINDOW 0xCF0000 = WS_CAPTION 0xC00000 |
    /// WS_SYSMENU 0x80000 | WS_THICKFRAME 0x40000 | WS_MINIMIZEBOX 0x20000 | WS_MAXIMIZEBOX
    /// 0x10000. WS_POPUPWINDOW 0x80880000 = WS_POPUP | WS_BORDER 0x800000 | WS_SYSMENU. WS_CAPTION
    /// itself is WS_BORDER | WS_DLGFRAME.
    /// </summary>
    public enum WindowStyle : uint
    {
        /// <summary>
        /// The window is an overlapped window with a title bar and a border.
        /// </summary>
        WS_OVERLAPPED = 0x00000000,
        /// <summary>
        /// The window is a pop-up window.
        /// This style cannot be used with the WS_CHILD style.
        /// </summary>
        WS_POPUP = 0x80000000,
        /// <summary>
        /// The window is a child window.
        /// A window with this style cannot have a menu bar.
        /// This style cannot be used with the WS_POPUP style.
        /// </summary>
        WS_CHILD = 0x40000000,
        /// <summary>
        /// The window is initially minimized.
        /// </summary>
        WS_MINIMIZE = 0x20000000,
        /// <summary>
        /// The window is initially visible.
        /// </summary>
        WS_VISIBLE = 0x10000000,
        /// <summary>
        /// The window is initially disabled.
        /// </summary>
        WS_DISABLED = 0x8000000,
        /// <summary>
        /// Clips child windows relative to each other.
        /// </summary>
        WS_CLIPSIBLINGS = 0x4000000,
        /// <summary>
        /// Excludes the area occupied by child windows when drawing within the parent window.
        /// </summary>
        WS_CLIPCHILDREN = 0x2000000,
        /// <summary>
        /// The window is initially maximized.
        /// </summary>
        WS_MAXIMIZE = 0x1000000,
        /// <summary>
        /// The window has a title bar (includes the WS_BORDER style).
        /// </summary>
        WS_CAPTION = 0xC00000,
        /// <summary>
        /// The window has a thin-line border.
        /// </summary>
        WS_BORDER = 0x800000,
        /// <summary>
        /// The window has a border of a style typically used with dialog boxes.
        /// </summary>
        WS_DLGFRAME = 0x400000,
        /// <summary>
        /// The window has a vertical scroll bar.
        /// </summary>
        WS_VSCROLL = 0x200000,
        /// <summary>
        /// The window has a horizontal scroll bar.
        /// </summary>
        WS_HSCROLL = 0x100000,
        /// <summary>
        /// The window has a window menu on its title bar.
        /// </summary>
        WS_SYSMENU = 0x80000,
        /// <summary>
        /// The window has a sizing border.
        /// </summary>
        WS_THICKFRAME = 0x40000,
        /// <summary>
        /// The window is the first control of a group of controls.
        /// </summary>
        WS_GROUP = 0x20000,
        /// <summary>
        /// The window is a control that has tab-stop functionality.
        /// </summary>
        WS_TABSTOP = 0x10000,
        /// <summary>
        /// The window has a minimize button
        /// </summary>
        WS_MINIMIZEBOX = 0x20000,
        /// <summary>
        /// The window has a maximize button
        /// </summary>
        WS_MAXIMIZEBOX = 0x10000,
        /// <summary>
        /// The overlapped window
        /// </summary>
        WS_TILED = 0x00000000,
        /// <summary>
        /// Minimized window
        /// </summary>
        WS_ICONIC = 0x20000000,
        /// <summary>
        /// Same as WS_THICKFRAME
        /// </summary>
        WS_SIZEBOX = 0x40000,
        /// <summary>
        /// The window is an overlapped window. Same as the WS_OVERLAPPEDWINDOW style.
        /// </summary>
        WS_TILEDWINDOW = 0xCF0000,
        /// <summary>
        /// The window is an overlapped window.
        /// </summary>
        WS_OVERLAPPEDWINDOW = 0xCF0000,
        /// <summary>
        /// The window is a pop-up window.
        /// This style requires the WS_CAPTION style as well.
        /// </summary>
        WS_POPUPWINDOW = 0x80880000,
        /// <summary>
        /// The window is a child window. Same as the WS_CHILD style.
        /// </summary>
        WS_CHILDWINDOW = 0x40000000,
    };
}
