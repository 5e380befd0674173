using System;
using System.Collections.Generic;
using System.Text;
using ZXing.Common;
using ZXing.Common.ReedSolomon;
using ZXing.QrCode.Internal;
using ZxEncoder = ZXing.QrCode.Internal.Encoder;
using ZxMode = ZXing.QrCode.Internal.Mode;
using ZxVersion = ZXing.QrCode.Internal.Version;

namespace Infragistics.Controls.Barcodes
{
	/// <summary>
	/// Encodes the Data of a XamQRCodeBarcode into the modules of a QR code symbol (ISO/IEC 18004). The bit stream
	/// (ECI header, FNC1 mode, the encoding mode the owner asks for) is built here; the version tables, the
	/// Reed-Solomon codewords, the module placement and the mask scoring are ZXing.Net's.
	/// </summary>
	internal class QRCodeEncoder
	{
		private const string AlphanumericChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";

		static QRCodeEncoder()
		{
			// Shift JIS for Kanji and the code pages an ECI number can name.
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		public QRCodeEncoder(XamQRCodeBarcode owner)
		{
			this.Owner = owner;
		}

		private XamQRCodeBarcode Owner { get; set; }

		/// <summary>
		/// Encodes the owner's data.
		/// </summary>
		/// <returns>The N x N modules indexed [column][row], nonzero for a dark module.</returns>
		/// <exception cref="ArgumentException">The data can't be encoded in the chosen mode, or doesn't fit the version.</exception>
		public int[][] EncodeData()
		{
			string data = this.Owner.Data ?? string.Empty;
			ErrorCorrectionLevel level = ErrorCorrectionLevel.forBits((int)this.Owner.ErrorCorrectionLevel);
			QRModeIndicator mode = this.GetModeIndicator(data);

			bool fixedVersion = this.Owner.SizeVersion != SizeVersion.Undefined;
			int firstVersion = fixedVersion ? (int)this.Owner.SizeVersion : 1;
			int lastVersion = fixedVersion ? (int)this.Owner.SizeVersion : 40;
			for (int number = firstVersion; number <= lastVersion; number++)
			{
				ZxVersion version = ZxVersion.getVersionForNumber(number);
				BitArray bits = this.GetDataBits(data, mode, version);
				int dataBytes = version.TotalCodewords - version.getECBlocksForLevel(level).TotalECCodewords;
				if (bits.Size <= dataBytes * 8)
				{
					return BuildMatrix(Terminate(bits, dataBytes), level, version);
				}
			}
			throw new ArgumentException("The data does not fit in a QR code of the chosen version and error correction level.");
		}

		/// <summary>
		/// True for one letter a-z, A-Z or for two digits 00-99.
		/// </summary>
		public static bool IsApplicationIndicatorValid(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return false;
			}
			if (value.Length == 1)
			{
				return (value[0] >= 'a' && value[0] <= 'z') || (value[0] >= 'A' && value[0] <= 'Z');
			}
			return value.Length == 2 && char.IsAsciiDigit(value[0]) && char.IsAsciiDigit(value[1]);
		}

		/// <summary>
		/// True for an ECI designator 000000-999999.
		/// </summary>
		public static bool IsEciInRange(int value)
		{
			return value >= 0 && value <= 999999;
		}

		private QRModeIndicator GetModeIndicator(string data)
		{
			switch (this.Owner.EncodingMode)
			{
				case EncodingMode.Numeric: return QRModeIndicator.Numeric;
				case EncodingMode.Alphanumeric: return QRModeIndicator.Alphanumeric;
				case EncodingMode.Byte: return QRModeIndicator.Byte;
				case EncodingMode.Kanji: return QRModeIndicator.Kanji;
				default:
					// The mode indicators are written as the digits of their four bits.
					return (QRModeIndicator)int.Parse(Convert.ToString(ZxEncoder.chooseMode(data).Bits, 2));
			}
		}

		private static int GetBits(QRModeIndicator mode)
		{
			return Convert.ToInt32(((int)mode).ToString(), 2);
		}

		/// <summary>
		/// The ECI header, the FNC1 indicator and the one data segment, without terminator.
		/// </summary>
		private BitArray GetDataBits(string data, QRModeIndicator mode, ZxVersion version)
		{
			BitArray bits = new BitArray();
			if (this.Owner.EciHeaderDisplayMode == HeaderDisplayMode.Show)
			{
				int eci = this.Owner.EciNumber;
				bits.appendBits(GetBits(QRModeIndicator.Eci), 4);
				if (eci < 1 << 7)
				{
					bits.appendBits(eci, 8);
				}
				else if (eci < 1 << 14)
				{
					bits.appendBits(2 << 14 | eci, 16);
				}
				else
				{
					bits.appendBits(6 << 21 | eci, 24);
				}
			}
			if (this.Owner.Fnc1Mode == Fnc1Mode.Gs1)
			{
				bits.appendBits(GetBits(QRModeIndicator.Fnc1First), 4);
			}
			else if (this.Owner.Fnc1Mode == Fnc1Mode.Industry)
			{
				string indicator = this.Owner.ApplicationIndicator;
				bits.appendBits(GetBits(QRModeIndicator.Fnc1Second), 4);
				bits.appendBits(indicator.Length == 2 ? int.Parse(indicator) : indicator[0] + 100, 8);
			}

			BitArray content = new BitArray();
			int count = data.Length;
			switch (mode)
			{
				case QRModeIndicator.Numeric:
					if (!BarcodeAlgorithm.AreCharsValid(data, "0123456789"))
					{
						throw new ArgumentException("Numeric mode encodes only the digits 0-9.");
					}
					for (int i = 0; i < data.Length; i += 3)
					{
						int length = Math.Min(3, data.Length - i);
						content.appendBits(int.Parse(data.Substring(i, length)), length * 3 + 1);
					}
					break;
				case QRModeIndicator.Alphanumeric:
					if (!BarcodeAlgorithm.AreCharsValid(data, AlphanumericChars))
					{
						throw new ArgumentException("Alphanumeric mode encodes only 0-9, A-Z, space and $%*+-./:.");
					}
					for (int i = 0; i < data.Length; i += 2)
					{
						int code = AlphanumericChars.IndexOf(data[i]);
						if (i + 1 < data.Length)
						{
							content.appendBits(code * 45 + AlphanumericChars.IndexOf(data[i + 1]), 11);
						}
						else
						{
							content.appendBits(code, 6);
						}
					}
					break;
				case QRModeIndicator.Kanji:
					// Encoding failures come out as EncoderFallbackException, an ArgumentException.
					byte[] sjis = Encoding.GetEncoding("shift_jis", EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback).GetBytes(data);
					if (sjis.Length != data.Length * 2)
					{
						throw new ArgumentException("Kanji mode encodes only double-byte Shift JIS characters.");
					}
					for (int i = 0; i < sjis.Length; i += 2)
					{
						int code = sjis[i] << 8 | sjis[i + 1];
						int offset = code >= 0x8140 && code <= 0x9FFC ? code - 0x8140 : code >= 0xE040 && code <= 0xEBBF ? code - 0xC140 : -1;
						if (offset < 0)
						{
							throw new ArgumentException("Kanji mode encodes only double-byte Shift JIS characters.");
						}
						content.appendBits((offset >> 8) * 0xC0 + (offset & 0xFF), 13);
					}
					break;
				default:
					byte[] bytes = this.GetByteEncoding().GetBytes(data);
					count = bytes.Length;
					foreach (byte b in bytes)
					{
						content.appendBits(b, 8);
					}
					break;
			}

			ZxMode zxMode = ZxMode.forBits(GetBits(mode));
			bits.appendBits(GetBits(mode), 4);
			bits.appendBits(count, zxMode.getCharacterCountBits(version));
			bits.appendBitArray(content);
			return bits;
		}

		/// <summary>
		/// Byte mode writes ISO-8859-1, or the character set of the ECI number when the ECI header is shown.
		/// </summary>
		private Encoding GetByteEncoding()
		{
			string name = "ISO-8859-1";
			if (this.Owner.EciHeaderDisplayMode == HeaderDisplayMode.Show)
			{
				CharacterSetECI eci = CharacterSetECI.getCharacterSetECIByValue(this.Owner.EciNumber);
				if (eci != null)
				{
					name = eci.EncodingName;
				}
			}
			return Encoding.GetEncoding(name, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
		}

		/// <summary>
		/// Adds the terminator, pads to whole bytes and fills the remaining data codewords with 0xEC, 0x11.
		/// </summary>
		private static BitArray Terminate(BitArray bits, int dataBytes)
		{
			int capacity = dataBytes * 8;
			bits.appendBits(GetBits(QRModeIndicator.Terminator), Math.Min(4, capacity - bits.Size));
			if (bits.Size % 8 != 0)
			{
				bits.appendBits(0, 8 - bits.Size % 8);
			}
			for (int i = 0; bits.Size < capacity; i++)
			{
				bits.appendBits(i % 2 == 0 ? 0xEC : 0x11, 8);
			}
			return bits;
		}

		/// <summary>
		/// Splits the data codewords into the version's blocks, adds each block's error correction codewords,
		/// interleaves them and places them with the mask of the lowest penalty.
		/// </summary>
		private static int[][] BuildMatrix(BitArray bits, ErrorCorrectionLevel level, ZxVersion version)
		{
			byte[] data = new byte[bits.SizeInBytes];
			bits.toBytes(0, data, 0, data.Length);

			ZxVersion.ECBlocks ecBlocks = version.getECBlocksForLevel(level);
			int ecLength = ecBlocks.ECCodewordsPerBlock;
			List<int[]> dataBlocks = new List<int[]>();
			List<int[]> ecBlocksCodewords = new List<int[]>();
			int offset = 0;
			foreach (ZxVersion.ECB ecb in ecBlocks.getECBlocks())
			{
				for (int i = 0; i < ecb.Count; i++)
				{
					int[] block = new int[ecb.DataCodewords + ecLength];
					for (int j = 0; j < ecb.DataCodewords; j++)
					{
						block[j] = data[offset + j];
					}
					offset += ecb.DataCodewords;
					new ReedSolomonEncoder(GenericGF.QR_CODE_FIELD_256).encode(block, ecLength);
					dataBlocks.Add(block[..ecb.DataCodewords]);
					ecBlocksCodewords.Add(block[ecb.DataCodewords..]);
				}
			}

			BitArray final = new BitArray();
			Interleave(dataBlocks, final);
			Interleave(ecBlocksCodewords, final);

			ByteMatrix best = null;
			int bestPenalty = int.MaxValue;
			for (int mask = 0; mask < QRCode.NUM_MASK_PATTERNS; mask++)
			{
				ByteMatrix matrix = new ByteMatrix(version.DimensionForVersion, version.DimensionForVersion);
				MatrixUtil.buildMatrix(final, level, version, mask, matrix);
				int penalty = MaskUtil.applyMaskPenaltyRule1(matrix) + MaskUtil.applyMaskPenaltyRule2(matrix) +
					MaskUtil.applyMaskPenaltyRule3(matrix) + MaskUtil.applyMaskPenaltyRule4(matrix);
				if (penalty < bestPenalty)
				{
					best = matrix;
					bestPenalty = penalty;
				}
			}

			int[][] modules = new int[best.Width][];
			for (int x = 0; x < best.Width; x++)
			{
				modules[x] = new int[best.Height];
				for (int y = 0; y < best.Height; y++)
				{
					modules[x][y] = best[x, y];
				}
			}
			return modules;
		}

		private static void Interleave(List<int[]> blocks, BitArray bits)
		{
			for (int i = 0; ; i++)
			{
				bool any = false;
				foreach (int[] block in blocks)
				{
					if (i < block.Length)
					{
						bits.appendBits(block[i], 8);
						any = true;
					}
				}
				if (!any)
				{
					return;
				}
			}
		}
	}
}
