/*
 * Reads Intel HEX text and serves bytes by address. HexCompiler.LexicalAnalysis splits the text
 * into checked HexRecord lines, and Parse groups the data records under the extended segment or
 * linear address record that precedes them. HexFileStreamSource runs both steps on a file.
 * HexFileStreamReader then answers reads from those groups, filling addresses that no data record
 * covers with a chosen undefined byte. It can also write the records back out as HEX text through
 * DeLexicalAnalysis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;

namespace Velrimex
{
	/// <summary>
	/// Each byte is two hex characters in a record's Data, so OffsetOf(3) is 6 and UInt32Length is
	/// 8.
	/// </summary>
	public static class HexString
	{
		public static readonly int ByteLength = 2;
		public static readonly int UInt32Length = 2 * sizeof(UInt32);

		public static int OffsetOf(int bytes) { return bytes * ByteLength; }
	}

	/// <summary>
	/// One parsed line: Length is the data byte count, Offset is the 16-bit load offset, and Data
	/// is the data field still held as hex text.
	/// </summary>
	public class HexRecord
	{
		public HexRecord(int length, int offset, int rectype, string data)
		{
			this.Length = length;
			this.Offset = offset;
			// The cast does not check the range; LexicalAnalysis passes only the values 0 to 5.
			this.RecType = (Type)rectype;
			this.Data = data;
		}

		public int Length { get; set; }
		public int Offset { get; set; }
		public Type RecType { get; set; }
		public string Data { get; set; }

		public enum Type
		{
			Data = 0,
			End = 1,
			Segment = 2,
			SegmentStart = 3,
			Linear = 4,
			LinearStart = 5,
		}
	}

	/// <summary>
	/// Groups the data records that follow one extended segment or linear address record; their
	/// offsets are relative to StartAddress.
	/// </summary>
	public class HexAddressSegment
	{
		public HexAddressSegment(HexRecord source)
		{
			this.SourceRecord = source;
		}

		public HexRecord SourceRecord { get; private set; }
		public uint StartAddress
		{
			get
			{
				switch (this.SourceRecord.RecType)
				{
					// A segment value is shifted left by 4 and a linear value by 16, so "1000" as
					// Segment and "0001" as Linear both give 0x10000.
					case HexRecord.Type.Segment: return Convert.ToUInt32(this.SourceRecord.Data, 16) << 4;
					case HexRecord.Type.Linear: return Convert.ToUInt32(this.SourceRecord.Data, 16) << 16;
					default: throw new System.InvalidOperationException("RecType is invalid parameter");
				}

			}
		}
		public uint EndAddress
		{
			get
			{
				// Takes the child with the highest Offset. With a start of 0x10000 and a last
				// child at offset 0x20 holding 16 bytes, the end is 0x1002F.
				HexDataSegment max = null;
				foreach (var item in this.Child)
				{
					if (max == null || max.Offset < item.Offset)
					{
						max = item;
					}
				}
				return StartAddress + (uint)(max.Offset + max.Length - 1);
			}
		}
		public List<HexDataSegment> Child = new List<HexDataSegment>();
	}

	/// <summary>
	/// Read-only view of one data record, held as a child of a HexAddressSegment.
	/// </summary>
	public class HexDataSegment
	{
		public HexDataSegment(HexRecord source)
		{
			this.SourceRecord = source;
		}

		public HexRecord SourceRecord { get; private set; }
		public int Length { get { return this.SourceRecord.Length; } }
		public int Offset { get { return this.SourceRecord.Offset; } }
		public string Data { get { return this.SourceRecord.Data; } }
	}

	static class HexCompiler
	{
		/// <summary>
		/// A line holding only the Ctrl-Z character 0x1A marks the end of input.
		/// </summary>
		private static bool IsEOF(string line)
		{
			var source = Encoding.ASCII.GetBytes(line);
			return source.Length == 1 && source[0] == 0x1A;
		}

		/// <summary>
		/// Returns the two's complement of the byte sum, so all bytes plus the check add to zero
		/// modulo 256. For bytes 02 00 00 04 00 00 the sum is 06 and the check is FA.
		/// </summary>
		public static byte Checksum(byte[] record)
		{
			byte sum = 0;

			foreach (var c in record)
			{
				sum = (byte)(sum + c);
			}

			var check = (byte)(~sum + 1);
			return check;
		}
		/// <summary>
		/// Splits one line by fixed positions into start code, byte count, offset, type, data and
		/// checksum. Eleven characters is the shortest accepted line, which is a line with no data.
		/// </summary>
		private static HexRecord LexicalAnalysis(int lineNo, string inData)
		{
			if (inData.Length < 11)
			{
				throw new ArgumentException("行:" + lineNo + " レコード長が不正です");
			}

			var startcode = inData.Substring(0, 1);
			var reclen = inData.Substring(1, 2);
			var offset = inData.Substring(3, 4);
			var rectype = inData.Substring(7, 2);
			// For ":020000040000FA" the data is the four characters starting at index 9, "0000",
			// and the checksum is "FA".
			var data = inData.Substring(9, inData.Length - 11);
			var checksum = inData.Substring(inData.Length - 2);

			//■構文解析
			// 開始コードが":"の場合、正常と判断する
			if (!startcode.Equals(":"))
			{
				throw new ArgumentException("行:" + lineNo + " スタートマークが':'では有りません" + "[data=" + startcode + "]");
			}

			// 2バイトのビッグ-エンディアンで、データ部分の長さを与える
			if (!Helper.String.IsHexaDecimal(reclen))
			{
				throw new ArgumentException("行:" + lineNo + " バイトカウントが16進文字列では有りません" + "[data=" + reclen + "]");
			}

			// 4バイトのビッグ-エンディアンで、このレコードにおける最初のアドレス
			if (!Helper.String.IsHexaDecimal(offset))
			{
				throw new ArgumentException("行:" + lineNo + " オフセットアドレスが16進文字列では有りません" + "[data=" + offset + "]");
			}

			// レコードの型。現状では00～05
			if (!Helper.String.IsHexaDecimal(rectype))
			{
				throw new ArgumentException("行:" + lineNo + " レコード種別が16進文字列では有りません" + "[data=" + rectype + "]");
			}

			if (!(rectype.Equals("00") || rectype.Equals("01") || rectype.Equals("02") || rectype.Equals("03") || rectype.Equals("04") || rectype.Equals("05")))
			{
				throw new ArgumentException("行:" + lineNo + " レコード種別が00～05以外の値です" + "[data=" + rectype + "]");
			}

			// 入力データ
			if (!Helper.String.IsHexaDecimal(data))
			{
				throw new ArgumentException("行:" + lineNo + " データが16進文字列では有りません" + "[data=" + data + "]");
			}

			// チェックサム
			if (!Helper.String.IsHexaDecimal(checksum))
			{
				throw new ArgumentException("行:" + lineNo + " チェックサムが16進文字列では有りません" + "[data=" + checksum + "]");
			}

			// チェックサム計算対象をバイトの配列に格納
			var chksum_target = new List<byte>();
			// Takes every character pair after the colon up to the checksum; in the example above
			// these are 02 00 00 04 00 00.
			for (int i = 1; i < inData.Length - 2; i += 2)
			{
				var c = inData.Substring(i, 2);
				chksum_target.Add(Convert.ToByte(c, 16));
			}

			// チェックサム値算出
			var correctchecksum = Checksum(chksum_target.ToArray());

			// チェックサム値チェック
			// 不正な場合は例外
			if (Convert.ToByte(checksum, 16) != correctchecksum)
			{
				throw new ArgumentException("行:" + lineNo + " チェックサムが一致しません" + "[calc=" + correctchecksum + ", data=" + checksum + "]");
			}

			// The type is converted without a base, which gives the same value as hex for the
			// allowed "00" to "05".
			return new HexRecord(Convert.ToInt32(reclen, 16), Convert.ToInt32(offset, 16), Convert.ToInt32(rectype), data);
		}

		/// <summary>
		/// Reads line by line until the end of the text or an EOF line. Line numbers in error
		/// messages start at 0. An invalid line throws, and no records are returned.
		/// </summary>
		public static List<HexRecord> LexicalAnalysis(string raw)
		{
			using (var raws = new StringReader(raw))
			{
				var result = new List<HexRecord>();
				int lineNo = 0;
				while (raws.Peek() > -1)
				{
					var line = raws.ReadLine();

					// EOFの場合はループを終了する
					if (IsEOF(line))
					{
						break;
					}

					result.Add(LexicalAnalysis(lineNo++, line));
				}

				return result;
			}
		}

		/// <summary>
		/// Rebuilds one ':'-prefixed line per record, with CRLF after each line including the last.
		/// </summary>
		public static string DeLexicalAnalysis(List<HexRecord> records)
		{
			var lines = new List<string>();

			foreach (var rec in records)
			{
				var target = new List<byte>();
				// BitConverter gives four bytes each for Length and Offset. The high bytes are
				// zero for a two-digit count and a four-digit offset, so the checksum equals the
				// one over the record's own fields.
				target.AddRange(BitConverter.GetBytes(rec.Length));
				target.AddRange(BitConverter.GetBytes(rec.Offset));
				target.Add((byte)rec.RecType);
				for (int i = 0; i < rec.Data.Length; i += 2)
				{
					var c = rec.Data.Substring(i, 2);
					target.Add(Convert.ToByte(c, 16));
				}

				// A format specifier does not change a string, so Data is written exactly as it
				// was parsed.
				var oneline = ":" + rec.Length.ToString("X2") + rec.Offset.ToString("X4") + ((byte)rec.RecType).ToString("X2") + String.Format("{0:X" + rec.Length + "}", rec.Data) + Checksum(target.ToArray()).ToString("X2");
				lines.Add(oneline);
			}

			return String.Join("\r\n", lines.ToArray()) + "\r\n";
		}

		/// <summary>
		/// Each Segment or Linear record opens a new group, and the Data records that follow join
		/// it. Any other type, End included, is skipped. A data record before the first address
		/// record throws.
		/// </summary>
		public static List<HexAddressSegment> Parse(List<HexRecord> records)
		{
			var segments = new List<HexAddressSegment>();
			HexAddressSegment top = null;

			foreach (var record in records)
			{
				switch (record.RecType)
				{
					case HexRecord.Type.Data:
						//先頭がセグメントレコードでない場合例外
						if (top != null)
						{
							top.Child.Add(new HexDataSegment(record));
						}
						else
						{
							throw new ArgumentException("拡張セグメントアドレスレコードもしくは拡張リニアアドレスレコードに属さないデータレコードを検出しました。");
						}
						break;
					case HexRecord.Type.Segment:
					case HexRecord.Type.Linear:
						top = new HexAddressSegment(record);
						segments.Add(top);
						break;
					default:
						break;
				}
			}

			return segments;
		}
	}

	/// <summary>
	/// Reads the whole file and parses it in the constructor, so a malformed file throws here.
	/// </summary>
	public class HexFileStreamSource : IHexFileStreamSource
	{
		public HexFileStreamSource(string path)
		{
			using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
			using (var sr = new StreamReader(fs))
			{
				Records = HexCompiler.LexicalAnalysis(sr.ReadToEnd());
				AddressSegments = HexCompiler.Parse(Records);
			}

			this.Path = path;
		}

		public string Path { get; private set; }
		public List<HexRecord> Records { get; private set; }
		public List<HexAddressSegment> AddressSegments { get; private set; }
	}

	/// <summary>
	/// IntelHEX形式データを保持し、順次アドレスに従って読み出しを行う。
	/// </summary>
	public class HexFileStreamReader : IHexFileStreamReader
	{
		private List<HexRecord> records;
		private List<HexAddressSegment> address_segments;

		/// <param name="undefined">データが貧弱な場合、未定義部分に格納する値。</param>
		public HexFileStreamReader(string path, byte undefined = 0xFF) : this(new HexFileStreamSource(path), undefined) { this.Path = path; }
		/// <summary>
		/// Path stays null when the reader is built from a source; the path constructor sets it
		/// after chaining to this one.
		/// </summary>
		public HexFileStreamReader(IHexStreamSource source, byte undefined = 0xFF)
		{
			this.Undefined = undefined;
			this.records = source.Records;
			this.address_segments = source.AddressSegments;
		}

		/// <summary>
		/// HEXファイルの保存先パス
		/// </summary>
		public string Path { get; private set; }

		private byte Undefined { get; set; }
		/// <summary>
		/// Returns the Data of the single start address record as a number; zero or several such
		/// records throw.
		/// </summary>
		public uint StartDataAddress
		{
			get
			{
				var result = this.records.FindAll(x => x.RecType == HexRecord.Type.SegmentStart || x.RecType == HexRecord.Type.LinearStart);
				if (result.Count == 1)
				{
					return Convert.ToUInt32(result[0].Data, 16);
				}
				else
				{
					throw new ArgumentException("スタートアドレスレコードが複数検出されました");
				}
			}
		}

		/// <summary>
		/// The highest EndAddress over all groups, or 0 when there are no groups.
		/// </summary>
		public uint EndDataAddress
		{
			get
			{
				uint address = 0;
				foreach (var item in this.address_segments)
				{
					var tmp = item.EndAddress;
					if (address < tmp)
					{
						address = tmp;
					}
				}
				return address;
			}
		}

		/// <summary>
		/// 指定のアドレスからデータを１バイト読む。
		/// </summary>
		/// <param name="address">読み出し開始アドレス。</param>
		/// <returns>現アドレスから順次読み出した１バイトの値。</returns>
		public byte ReadByte(uint address)
		{
			// Groups whose range holds the address are tried in list order, and the first child
			// covering it answers. For address 0x10005 in a group at 0x10000 whose child starts at
			// offset 0, the byte is Data characters 10 and 11.
			var res = this.address_segments.FindAll(h => h.StartAddress <= address && !(address > h.EndAddress));

			foreach (var root in res)
			{
				var offset_address = address - root.StartAddress;

				var i = root.Child.FindIndex(d => 0 <= (offset_address - d.Offset) && (offset_address - d.Offset) < d.Length);
				if (0 <= i)
				{
					var o = (int)(offset_address - root.Child[i].Offset);
					return Convert.ToByte(root.Child[i].Data.Substring(o * 2, 2), 16);
				}
			}

			// No data record covers the address.
			return this.Undefined;
		}

		/// <summary>
		/// Builds the result in address order. Gaps before each overlapping child, and after the
		/// last one, are padded with Undefined up to length bytes.
		/// </summary>
		public byte[] ReadByte(uint address, uint length)
		{
			var result = this.address_segments.FindAll(h => h.StartAddress <= (address + length - 1) && address <= h.EndAddress);

			// The last address already filled: the one before the first address read.
			uint emptyline = address - 1;
			var bytelist = new List<byte>();
			foreach (var root in result)
			{
				var offset_address = (int)(address - root.StartAddress);

				var childs = root.Child.FindAll(d
					   => d.Offset + root.StartAddress <= (address + length - 1) && address <= (d.Offset + root.StartAddress + d.Length - 1));

				foreach (var c in childs)
				{
					// Counts the addresses between the last filled one and this child's start.
					// With emptyline at 0x10003 and a child at 0x10006, the loop adds two
					// Undefined bytes; a child that starts before the read adds none.
					var empty = ((int)(c.Offset + root.StartAddress)) - ((int)emptyline) - 1;
					while ((empty -= 1) >= 0) bytelist.Add(this.Undefined);

					// o skips into a child that began before address, and l stops at the child's
					// end or at the requested count. Reading 4 bytes at 0x10005 from a 16-byte
					// child at 0x10000 gives o = 5 and l = 4.
					var o = (int)Math.Max(offset_address - c.Offset, 0);
					var l = (int)Math.Min((c.Length - o), (length - bytelist.Count));

					var data = c.Data.Substring(o * 2, l * 2);
					for (int i = 0; i < l; i++)
						bytelist.Add(Convert.ToByte(data.Substring(i * 2, 2), 16));

					emptyline = (uint)(root.StartAddress + c.Offset + c.Length - 1);
					if (bytelist.Count == length) break;
				}
			}

			// Pads the tail when the data ends before address + length - 1.
			var undefinedcnt = ((int)length - bytelist.Count);
			while ((undefinedcnt -= 1) >= 0) bytelist.Add(this.Undefined);

			return bytelist.ToArray();
		}

		public int ReadInt32(uint address)
		{
			var bytes = new byte[4];
			for (uint i = 0; i < bytes.Length; i++)
			{
				bytes[i] = this.ReadByte(address + i);
			}
			// Combines the bytes in BitConverter's byte order, which is little-endian on most
			// platforms, so bytes 78 56 34 12 give 0x12345678. Uncovered addresses contribute
			// Undefined.
			return BitConverter.ToInt32(bytes, 0);
		}

		public uint ReadUInt32(uint address)
		{
			return (uint)this.ReadInt32(address);
		}

		/// <summary>
		/// Writes back only the parsed records, so an EOF line and anything after it are not
		/// included.
		/// </summary>
		public string ReadToEndByHexFormat()
		{
			return Velrimex.HexCompiler.DeLexicalAnalysis(this.records);
		}
	}
}
