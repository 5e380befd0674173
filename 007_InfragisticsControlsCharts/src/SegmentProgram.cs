using System;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// The segments a <see cref="SegmentedDigit"/> lights for one character; flags combine with |.
    /// </summary>
    [Flags]
    public enum SegmentProgram
    {
        /// <summary>
        /// No segment is lit.
        /// </summary>
        None = 0,

        /// <summary>
        /// The top bar.
        /// </summary>
        Top = 1,

        /// <summary>
        /// The middle bar of a seven segment digit.
        /// </summary>
        Middle = 2,

        /// <summary>
        /// The bottom bar.
        /// </summary>
        Bottom = 4,

        /// <summary>
        /// The upper left upright.
        /// </summary>
        LeftTop = 8,

        /// <summary>
        /// The upper right upright.
        /// </summary>
        RightTop = 16,

        /// <summary>
        /// The lower left upright.
        /// </summary>
        LeftBottom = 32,

        /// <summary>
        /// The lower right upright.
        /// </summary>
        RightBottom = 64,

        /// <summary>
        /// The upper left diagonal.
        /// </summary>
        LeftTopDiagonal = 128,

        /// <summary>
        /// The upper centre stroke.
        /// </summary>
        CenterTop = 256,

        /// <summary>
        /// The upper right diagonal.
        /// </summary>
        RightTopDiagonal = 512,

        /// <summary>
        /// The lower left diagonal.
        /// </summary>
        LeftBottomDiagonal = 1024,

        /// <summary>
        /// The lower centre stroke.
        /// </summary>
        CenterBottom = 2048,

        /// <summary>
        /// The lower right diagonal.
        /// </summary>
        RightBottomDiagonal = 4096,

        /// <summary>
        /// The left half of the middle bar of a fourteen segment digit.
        /// </summary>
        CenterLeft = 8192,

        /// <summary>
        /// The right half of the middle bar of a fourteen segment digit.
        /// </summary>
        CenterRight = 16384
    }
}
