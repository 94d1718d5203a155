using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// COM interface of the Windows Script Host shell object (IWshShell), which MainWindow creates
    /// from its CLSID; only the member the setup calls is declared, so it is called through
    /// IDispatch by its DispId.
    /// </summary>
    [ComImport, Guid("F935DC21-1CF0-11D0-ADB9-00C04FD58A0B")]
    [TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface WshShell
    {
        /// <summary>
        /// Returns the shortcut object for the .lnk path; the caller casts it to IWshShortcut.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1002)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateShortcut([In, MarshalAs(UnmanagedType.BStr)] string PathLink);
    }
}
