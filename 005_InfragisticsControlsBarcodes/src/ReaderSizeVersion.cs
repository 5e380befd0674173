using System;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// Version1 through Version40 equal 1 through 40, so the number can be cast straight to the
    /// version.
    /// </summary>
    public enum ReaderSizeVersion
    {
        /// <summary>
        /// Undefined code size version.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Version 1.
        /// </summary>
        Version1,

        /// <summary>
        /// Version 2.
        /// </summary>
        Version2,

        /// <summary>
        /// Version 3.
        /// </summary>
        Version3,

        /// <summary>
        /// Version 4.
        /// </summary>
        Version4,

        /// <summary>
        /// Version 5.
        /// </summary>
        Version5,

        /// <summary>
        /// Version 6.
        /// </summary>
        Version6,

        /// <summary>
        /// Version 7.
        /// </summary>
        Version7,

        /// <summary>
        /// Version 8.
        /// </summary>
        Version8,

        /// <summary>
        /// Version 9.
        /// </summary>
        Version9,

        /// <summary>
        /// Version 10.
        /// </summary>
        Version10,

        /// <summary>
        /// Version 11.
        /// </summary>
        Version11,

        /// <summary>
        /// Version 12.
        /// </summary>
        Version12,

        /// <summary>
        /// Version 13.
        /// </summary>
        Version13,

        /// <summary>
        /// Version 14.
        /// </summary>
        Version14,

        /// <summary>
        /// Version 15.
        /// </summary>
        Version15,

        /// <summary>
        /// Version 16.
        /// </summary>
        Version16,

        /// <summary>
        /// Version 17.
        /// </summary>
        Version17,

        /// <summary>
        /// Version 18.
        /// </summary>
        Version18,

        /// <summary>
        /// Version 19.
        /// </summary>
        Version19,

        /// <summary>
        /// Version 20.
        /// </summary>
        Version20,

        /// <summary>
        /// Version 21.
        /// </summary>
        Version21,

        /// <summary>
        /// Version 22.
        /// </summary>
        Version22,

        /// <summary>
        /// Version 23.
        /// </summary>
        Version23,

        /// <summary>
        /// Version 24.
        /// </summary>
        Version24,

        /// <summary>
        /// Version 25.
        /// </summary>
        Version25,

        /// <summary>
        /// Version 26.
        /// </summary>
        Version26,

        /// <summary>
        /// Version 27.
        /// </summary>
        Version27,

        /// <summary>
        /// Version 28.
        /// </summary>
        Version28,

        /// <summary>
        /// Version 29.
        /// </summary>
        Version29,

        /// <summary>
        /// Version 30.
        /// </summary>
        Version30,

        /// <summary>
        /// Version 31.
        /// </summary>
        Version31,

        /// <summary>
        /// Version 32.
        /// </summary>
        Version32,

        /// <summary>
        /// Version 33.
        /// </summary>
        Version33,

        /// <summary>
        /// Version 34.
        /// </summary>
        Version34,

        /// <summary>
        /// Version 35.
        /// </summary>
        Version35,

        /// <summary>
        /// Version 36.
        /// </summary>
        Version36,

        /// <summary>
        /// Version 37.
        /// </summary>
        Version37,

        /// <summary>
        /// Version 38.
        /// </summary>
        Version38,

        /// <summary>
        /// Version 39.
        /// </summary>
        Version39,

        /// <summary>
        /// Version 40.
        /// </summary>
        Version40
    }
}
