/*
 * Compaction modes, where Unspecified is zero and Text and Numeric follow Byte as 2 and 3.
 */
using System;

namespace Infragistics.Controls.Barcodes
{
    public enum CompactionMode
    {
        Unspecified = 0,
        Byte = 1,
        Text,
        Numeric
    }
}
