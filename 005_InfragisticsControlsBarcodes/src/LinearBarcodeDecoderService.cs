using System;
using System.Collections.Generic;
using System.Linq;
using ZXing;
using ZXing.Common;
using ZXing.OneD;

namespace Infragistics.Controls.Barcodes
{
    /// <summary>
    /// Decodes the linear symbols of one scanline. The scanline is binarised here; the symbols are decoded by
    /// ZXing.Net's row readers, forward and then on the reversed scanline for symbols lying upside down.
    /// </summary>
    internal class LinearBarcodeDecoderService
    {
        /// <summary>
        /// A white run this many narrowest elements wide is a quiet zone: wider than any space inside a symbol.
        /// </summary>
        private const int QuietZoneModules = 5;

        private readonly List<KeyValuePair<OneDReader, Symbology>> readers = new List<KeyValuePair<OneDReader, Symbology>>();
        private readonly IDictionary<DecodeHintType, object> hints = new Dictionary<DecodeHintType, object>();

        public LinearBarcodeDecoderService(Symbology types, int maxSymbols, bool isZoomed)
        {
            this.MaxSymbols = maxSymbols;
            if (isZoomed)
            {
                this.hints[DecodeHintType.TRY_HARDER] = true;
            }

            this.AddReader(types, Symbology.Code39, new Code39Reader(false, false));
            this.AddReader(types, Symbology.Code39Ext, new Code39Reader(false, true));
            this.AddReader(types, Symbology.Code128, new Code128Reader());
            List<BarcodeFormat> eanUpc = new List<BarcodeFormat>();
            foreach (KeyValuePair<Symbology, BarcodeFormat> pair in EanUpcFormats)
            {
                if ((types & pair.Key) != 0)
                {
                    eanUpc.Add(pair.Value);
                }
            }

            if (eanUpc.Count > 0)
            {
                // One reader for the family, so that an EAN-13 beginning with 0 is told from a UPC-A as asked.
                this.readers.Add(new KeyValuePair<OneDReader, Symbology>(new MultiFormatUPCEANReader(new Dictionary<DecodeHintType, object> { { DecodeHintType.POSSIBLE_FORMATS, eanUpc } }), Symbology.EanUpc));
            }

            this.AddReader(types, Symbology.Interleaved2Of5, new ITFReader());
        }

        private static readonly Dictionary<Symbology, BarcodeFormat> EanUpcFormats = new Dictionary<Symbology, BarcodeFormat>
        {
            { Symbology.Ean13, BarcodeFormat.EAN_13 },
            { Symbology.Ean8, BarcodeFormat.EAN_8 },
            { Symbology.UpcA, BarcodeFormat.UPC_A },
            { Symbology.UpcE, BarcodeFormat.UPC_E },
        };

        private int MaxSymbols { get; set; }

        public List<DecodedData> Decode(byte[] pixels)
        {
            List<DecodedData> decoded = new List<DecodedData>();
            if (!HasBars(pixels))
            {
                return decoded;
            }

            byte thresh = (byte)((pixels.Min() + pixels.Max()) / 2);
            bool[] black = pixels.Select(p => p <= thresh).ToArray();
            foreach (bool reversed in new[] { false, true })
            {
                bool[] line = reversed ? black.Reverse().ToArray() : black;
                DecodedData data;
                while (decoded.Count < this.MaxSymbols && (data = Parts(line).Select(this.DecodeFirst).FirstOrDefault(d => d != null)) != null)
                {
                    data.IsReversed = reversed;
                    data.Thresh = thresh;
                    decoded.Add(data);

                    // The symbol's pixels turn white, so that the next pass finds the next symbol.
                    for (int i = data.StartIndex; i < data.LastIndex; i++)
                    {
                        line[i] = false;
                    }
                }
            }

            return decoded;
        }

        /// <summary>
        /// Whether the pixels have the contrast of bars: print quality grading fails a symbol whose darkest bar is more
        /// than half as light as its lightest space.
        /// </summary>
        internal static bool HasBars(IEnumerable<byte> pixels)
        {
            return pixels.Min() * 2 <= pixels.Max();
        }

        private void AddReader(Symbology types, Symbology symbology, OneDReader reader)
        {
            if ((types & symbology) != 0)
            {
                this.readers.Add(new KeyValuePair<OneDReader, Symbology>(reader, symbology));
            }
        }

        /// <summary>
        /// The whole scanline, then each part of it between quiet zones alone, as a reader stops at its first
        /// candidate: a white run QuietZoneModules times as wide as each bar beside it lies inside no symbol.
        /// </summary>
        private static IEnumerable<bool[]> Parts(bool[] line)
        {
            yield return line;
            List<int> edges = Enumerable.Range(0, line.Length + 1).Where(i => i == 0 || i == line.Length || line[i] != line[i - 1]).ToList();

            // Run k spans edges[k] to edges[k + 1]; a part ends where a quiet zone begins.
            List<int> cuts = new List<int> { 0 };
            for (int k = 1; k + 2 < edges.Count; k++)
            {
                if (!line[edges[k]] && edges[k + 1] - edges[k] >= QuietZoneModules * Math.Max(edges[k] - edges[k - 1], edges[k + 2] - edges[k + 1]))
                {
                    cuts.Add(edges[k]);
                }
            }

            cuts.Add(line.Length);
            for (int c = 1; cuts.Count > 2 && c < cuts.Count; c++)
            {
                yield return line.Select((black, i) => black && i >= cuts[c - 1] && i < cuts[c]).ToArray();
            }
        }

        /// <summary>
        /// The leftmost symbol that one of the readers decodes, with its first and after-last pixel.
        /// </summary>
        private DecodedData DecodeFirst(bool[] line)
        {
            BitArray row = new BitArray(line.Length);
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i])
                {
                    row[i] = true;
                }
            }

            DecodedData first = null;
            foreach (KeyValuePair<OneDReader, Symbology> reader in this.readers)
            {
                Result result = reader.Key.decodeRow(0, row, this.hints);
                if (result == null)
                {
                    continue;
                }

                int left = (int)result.ResultPoints[0].X;
                int right = (int)result.ResultPoints[result.ResultPoints.Length - 1].X;
                if (first != null && left >= first.StartIndex)
                {
                    continue;
                }

                int quiet = QuietZoneModules * NarrowestRun(line, left, right);
                first = new DecodedData
                {
                    Data = result.Text,
                    Symbology = reader.Value == Symbology.EanUpc ? EanUpcFormats.First(pair => pair.Value == result.BarcodeFormat).Key : reader.Value,
                    StartIndex = FindEdge(line, left, -1, quiet),
                    LastIndex = FindEdge(line, right, 1, quiet) + 1,
                };
            }

            return first;
        }

        /// <summary>
        /// The narrowest bar or space between two pixels.
        /// </summary>
        private static int NarrowestRun(bool[] line, int from, int to)
        {
            int narrowest = int.MaxValue;
            int run = 1;
            for (int i = from + 1; i <= to; i++)
            {
                if (line[i] == line[i - 1])
                {
                    run++;
                }
                else
                {
                    narrowest = Math.Min(narrowest, run);
                    run = 1;
                }
            }

            return narrowest == int.MaxValue ? 1 : narrowest;
        }

        /// <summary>
        /// From a pixel inside the symbol, the last black pixel before the quiet zone in the given direction.
        /// </summary>
        private static int FindEdge(bool[] line, int from, int step, int quiet)
        {
            int edge = from;
            int gap = 0;
            for (int i = from; i >= 0 && i < line.Length && gap < quiet; i += step)
            {
                if (line[i])
                {
                    edge = i;
                    gap = 0;
                }
                else
                {
                    gap++;
                }
            }

            return edge;
        }
    }
}
