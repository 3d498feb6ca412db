using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SkizzePen.Magnifier
{
    //Related Win32 Declarations
    #region WIN32 declarations
    /// <summary>
    /// Describes [Common window styles] as listed in
    /// http://msdn.microsoft.com/en-us/library/ms632600(VS.85).aspx
    /// </summary>
    [Description("Common window styles")]
    internal enum CommonWindowStyles : int
    {
        WS_TILED = 0x00000000,
        
        WS_ICONIC = 0x20000000,

        WS_SIZEBOX = 0x00040000,

        WS_OVERLAPPEDWINDOW = 0x00CF0000,

        WS_TILEDWINDOW = 0x00CF0000,

        /// <summary>
        /// unchecked is required because 0x80880000 exceeds int.MaxValue; the value is stored as a
        /// negative int.
        /// </summary>
        WS_POPUPWINDOW = unchecked((int)0x80880000),

        WS_CHILDWINDOW = 0x40000000
    }

    /// <summary>
    /// Describes [Common extended window styles] as listed in
    /// http://msdn.microsoft.com/en-us/library/ff700543(VS.85).aspx
    /// </summary>
    [Description("Common extended window styles")]
    internal enum CommonExtendedWindowStyles : int
    {
        /// <summary>
        /// Combines WS_EX_WINDOWEDGE 0x100 and WS_EX_CLIENTEDGE 0x200.
        /// </summary>
        WS_EX_OVERLAPPEDWINDOW = 0x00000300,

        /// <summary>
        /// Combines WS_EX_WINDOWEDGE 0x100, WS_EX_TOOLWINDOW 0x80 and WS_EX_TOPMOST 0x8.
        /// </summary>
        WS_EX_PALETTEWINDOW = 0x00000188
    }

    /// <summary>
    /// Describes [Magnification Window API, Constants] typedef as listed in
    /// http://msdn.microsoft.com/en-us/library/ms695444(VS.85).aspx
    /// </summary>
    internal enum MagnifierStyle : int
    {
        MS_SHOWMAGNIFIEDCURSOR = 0x0001,
        MS_CLIPAROUNDCURSOR = 0x0002,
        /// <summary>
        /// Inverts colors in areas that fall within the magnifier window.
        /// </summary>
        MS_INVERTCOLORS = 0x0004
    }

    /// <summary>
    /// Describes [Magnification Window API, FILTERMODE] typedef as listed in
    /// http://msdn.microsoft.com/en-us/library/ms694202(VS.85).aspx
    /// </summary>
    internal enum FilterMode : int
    {
        MW_FILTERMODE_EXCLUDE = 0,
        MW_FILTERMODE_INCLUDE = 1
    }

    [Flags]
    [Description("Layered window flags")]
    internal enum LayeredWindowAttributeFlags : int
    {
        LWA_COLORKEY = 0x00000001,
        LWA_ALPHA = 0x00000002
    }

    [Flags]
    internal enum LayeredWindowUpdateFlags : int
    {
        ULW_COLORKEY = 0x00000001,
        ULW_ALPHA = 0x00000002,
        ULW_OPAQUE = 0x00000004
    }

    /// <summary>
    /// AC_SRC_OVER is 0 and so adds no bit; only AC_SRC_ALPHA can be tested with HasFlag
    /// meaningfully.
    /// </summary>
    [Flags]
    internal enum BlendOperations : byte
    {
        AC_SRC_OVER = 0x00,
        AC_SRC_ALPHA = 0x01
    }
    #endregion
    
}
