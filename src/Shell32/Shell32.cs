using System.Runtime.InteropServices;

namespace Shell32
{
    // The parts of the Windows Shell automation interfaces (Shell32, shldisp.h) that UIHelpTool
    // calls, declared as a COM reference's interop assembly would declare them.

    [ComImport, Guid("D8F015C0-C278-11CE-A49E-444553540000"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Shell
    {
        void _VtblGap1_2();

        [return: MarshalAs(UnmanagedType.Interface)]
        Folder NameSpace([In, MarshalAs(UnmanagedType.Struct)] object vDir);
    }

    [ComImport, Guid("BBCBDE60-C3FF-11CE-8350-444553540000"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Folder
    {
        void _VtblGap1_5();

        [return: MarshalAs(UnmanagedType.Interface)]
        FolderItem ParseName([In, MarshalAs(UnmanagedType.BStr)] string bName);

        void _VtblGap2_3();

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDetailsOf([In, MarshalAs(UnmanagedType.Struct)] object vItem, [In] int iColumn);
    }

    [ComImport, Guid("FAC32C80-CBE4-11CE-8350-444553540000"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface FolderItem
    {
    }
}
