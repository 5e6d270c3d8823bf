// TDS 7.4 のパケットとトークン（MS-TDS）
using System.Buffers.Binary;
using System.Text;

namespace SqlServerStub
{
    // 結果列の型（TDS で返す型）
    enum CT { Int1, Int2, Int4, Int8, Bit, Real, Float, DateTime, DateTime2, NVarChar, NVarMax, VarBinMax }

    sealed class Col
    {
        public string Name;
        public CT Type;
        public Col(string name, CT type) { Name = name; Type = type; }
    }

    // パケット単位の読み書き
    sealed class TdsIO
    {
        readonly Stream m_s;
        public int PacketSize = 4096;
        public TdsIO(Stream s) { m_s = s; }

        // EOM までのパケットをつなげて 1 メッセージにする（切断で null）
        public byte[] Read(out byte type, out byte status)
        {
            var ms = new MemoryStream();
            type = 0; status = 0;
            var h = new byte[8];
            bool first = true;
            while (true)
            {
                if (!Fill(h, 8)) return null;
                int len = BinaryPrimitives.ReadUInt16BigEndian(h.AsSpan(2));
                var body = new byte[len - 8];
                if (!Fill(body, body.Length)) return null;
                if (first) { type = h[0]; status = h[1]; first = false; }
                ms.Write(body);
                if ((h[1] & 0x01) != 0) return ms.ToArray();
            }
        }

        bool Fill(byte[] b, int n)
        {
            int o = 0;
            while (o < n)
            {
                int r = m_s.Read(b, o, n - o);
                if (r <= 0) return false;
                o += r;
            }
            return true;
        }

        public void Send(byte type, byte[] data, bool eom = true)
        {
            int max = PacketSize - 8, o = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - o);
                bool last = o + n >= data.Length;
                var p = new byte[n + 8];
                p[0] = type;
                p[1] = (byte)(last && eom ? 1 : 0);
                BinaryPrimitives.WriteUInt16BigEndian(p.AsSpan(2), (ushort)(n + 8));
                // Header bytes 4 and 5 stay zero here, whereas SQL Server puts the session's SPID
                // there.
                p[6] = id++;
                Array.Copy(data, o, p, 8, n);
                m_s.Write(p);
                o += n;
            } while (o < data.Length);
            m_s.Flush();
        }
    }

    // トークンストリームを組み立てる
    sealed class TdsWriter
    {
        /// <summary>
        /// Every string column is described with this one fixed collation, while SQL Server sends
        /// each column's own collation.
        /// </summary>
        public static readonly byte[] COLLATION = { 0x11, 0x04, 0xD0, 0x00, 0x00 }; // Japanese_CI_AS
        static readonly DateTime BASE = new DateTime(1900, 1, 1);
        readonly MemoryStream m = new MemoryStream();

        public byte[] ToArray() => m.ToArray();
        public int Length => (int)m.Length;
        public void U8(int v) => m.WriteByte((byte)v);
        public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); m.Write(b); }
        public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); m.Write(b); }
        public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); m.Write(b); }
        public void Bytes(byte[] b) => m.Write(b);
        public void BVarChar(string s) { s ??= ""; U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s ??= ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        // 0xAA ERROR / 0xAB INFO
        public void Message(bool error, int number, byte cls, string msg, string proc = "", int line = 1)
        {
            var t = new TdsWriter();
            // The state byte is always 1 here, whereas SQL Server sends the state that belongs to
            // the error.
            t.I32(number); t.U8(1); t.U8(cls); t.UsVarChar(msg);
            t.BVarChar(Environment.MachineName + "\\" + Program.INSTANCE); t.BVarChar(proc); t.I32(line);
            U8(error ? 0xAA : 0xAB); U16(t.Length); Bytes(t.ToArray());
        }

        // 0xE3 ENVCHANGE（文字列の値）
        public void EnvChange(int type, string nv, string ov)
        {
            var t = new TdsWriter();
            t.U8(type); t.BVarChar(nv); t.BVarChar(ov);
            U8(0xE3); U16(t.Length); Bytes(t.ToArray());
        }

        public void EnvChangeBytes(int type, byte[] nv)
        {
            U8(0xE3); U16(3 + nv.Length); U8(type); U8(nv.Length); Bytes(nv); U8(0);
        }

        public void LoginAck()
        {
            var t = new TdsWriter();
            t.U8(1); t.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            t.BVarChar("Microsoft SQL Server"); t.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            U8(0xAD); U16(t.Length); Bytes(t.ToArray());
        }

        // 0xFD DONE / 0xFE DONEPROC / 0xFF DONEINPROC
        public void Done(int token, int status, long count, int curcmd = 0xC1)
        {
            U8(token); U16(status); U16(curcmd); I64(count);
        }

        public void ReturnStatus(int v) { U8(0x79); I32(v); }

        public void ColMetadata(IList<Col> cols)
        {
            U8(0x81); U16(cols.Count);
            foreach (var c in cols)
            {
                I32(0); U16(0x0009);
                switch (c.Type)
                {
                    case CT.Int1: U8(0x26); U8(1); break;
                    case CT.Int2: U8(0x26); U8(2); break;
                    case CT.Int4: U8(0x26); U8(4); break;
                    case CT.Int8: U8(0x26); U8(8); break;
                    case CT.Bit: U8(0x68); U8(1); break;
                    case CT.Real: U8(0x6D); U8(4); break;
                    case CT.Float: U8(0x6D); U8(8); break;
                    case CT.DateTime: U8(0x6F); U8(8); break;
                    case CT.DateTime2: U8(0x2A); U8(7); break;
                    case CT.NVarChar: U8(0xE7); U16(8000); Bytes(COLLATION); break;
                    case CT.NVarMax: U8(0xE7); U16(0xFFFF); Bytes(COLLATION); break;
                    case CT.VarBinMax: U8(0xA5); U16(0xFFFF); break;
                }
                BVarChar(c.Name);
            }
        }

        public void Row(IList<Col> cols, object[] v)
        {
            U8(0xD1);
            for (int i = 0; i < cols.Count; i++)
            {
                object o = v[i];
                switch (cols[i].Type)
                {
                    case CT.Int1: if (o == null) U8(0); else { U8(1); U8((int)(long)o); } break;
                    case CT.Int2: if (o == null) U8(0); else { U8(2); U16((int)(long)o); } break;
                    case CT.Int4: if (o == null) U8(0); else { U8(4); I32((int)(long)o); } break;
                    case CT.Int8: if (o == null) U8(0); else { U8(8); I64((long)o); } break;
                    case CT.Bit: if (o == null) U8(0); else { U8(1); U8((bool)o ? 1 : 0); } break;
                    case CT.Real: if (o == null) U8(0); else { U8(4); I32(BitConverter.SingleToInt32Bits((float)o)); } break;
                    case CT.Float: if (o == null) U8(0); else { U8(8); I64(BitConverter.DoubleToInt64Bits((double)o)); } break;
                    case CT.DateTime:
                        if (o == null) U8(0);
                        else
                        {
                            var d = (DateTime)o;
                            U8(8); I32((d.Date - BASE).Days);
                            I32((int)Math.Round((d - d.Date).TotalMilliseconds * 0.3, MidpointRounding.AwayFromZero));
                        }
                        break;
                    case CT.DateTime2:
                        // datetime2(7): 100ns 単位の時刻 5 バイト + 0001-01-01 からの日数 3 バイト
                        if (o == null) U8(0);
                        else
                        {
                            var d = (DateTime)o;
                            long t = (d - d.Date).Ticks; int days = (d.Date - DateTime.MinValue).Days;
                            U8(8); for (int k = 0; k < 5; k++) U8((int)(t >> (8 * k)));
                            U8(days); U8(days >> 8); U8(days >> 16);
                        }
                        break;
                    case CT.NVarChar:
                        if (o == null) U16(0xFFFF);
                        else { var b = Encoding.Unicode.GetBytes((string)o); U16(b.Length); Bytes(b); }
                        break;
                    case CT.NVarMax:
                    case CT.VarBinMax:
                        if (o == null) I64(-1);
                        else
                        {
                            var b = o as byte[] ?? Encoding.Unicode.GetBytes((string)o);
                            I64(b.Length);
                            if (b.Length > 0) { I32(b.Length); Bytes(b); }
                            I32(0);
                        }
                        break;
                }
            }
        }
    }

    // 受け取ったメッセージを読む（RPC の引数など）
    sealed class TdsReader
    {
        static readonly DateTime BASE = new DateTime(1900, 1, 1);
        static readonly DateTime BASE1 = new DateTime(1, 1, 1);
        readonly byte[] b;
        public int Pos;
        public TdsReader(byte[] data, int pos = 0) { b = data; Pos = pos; }
        public bool End => Pos >= b.Length;
        public int U8() => b[Pos++];
        public int U16() { int v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos)); Pos += 2; return v; }
        public int I32() { int v = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
        public long I64() { long v = BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(Pos)); Pos += 8; return v; }
        public byte[] Take(int n) { var r = b.AsSpan(Pos, n).ToArray(); Pos += n; return r; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() => Unicode(U8());

        // ALL_HEADERS を飛ばす
        public void SkipAllHeaders()
        {
            if (b.Length >= 4)
            {
                int total = BinaryPrimitives.ReadInt32LittleEndian(b);
                if (total >= 4 && total <= b.Length && total < 1024) Pos = total;
            }
        }

        // TYPE_INFO と値を読み、SQLite に渡す値（long, double, string, byte[], null）にする
        // isString: 文字列型の引数か（'+' を || に直す判断に使う）
        public object Value(out bool isString)
        {
            isString = false;
            int t = U8();
            switch (t)
            {
                case 0x30: return (long)U8();                                   // INT1
                case 0x32: return (long)U8();                                   // BIT
                case 0x34: return (long)(short)U16();                           // INT2
                case 0x38: return (long)I32();                                  // INT4
                case 0x7F: return I64();                                        // INT8
                case 0x3B: return (double)BitConverter.Int32BitsToSingle(I32());// FLT4
                case 0x3E: return BitConverter.Int64BitsToDouble(I64());        // FLT8
                case 0x3D: return DateTimeValue(I32(), I32());                  // DATETIME
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:
                    {
                        U8();
                        int len = U8();
                        if (len == 0) return null;
                        switch (t)
                        {
                            case 0x26: return len == 1 ? (long)U8() : len == 2 ? (long)(short)U16() : len == 4 ? (long)I32() : I64();
                            case 0x68: return (long)U8();
                            case 0x6D: return len == 4 ? (double)BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble(I64());
                            case 0x6F:
                                if (len == 4) { int days = U16(); int min = U16(); return Canon(BASE.AddDays(days).AddMinutes(min)); }
                                return DateTimeValue(I32(), I32());
                            case 0x6E:
                                if (len == 4) return I32() / 10000.0;
                                { long hi = (uint)I32(); long lo = (uint)I32(); return ((hi << 32) | lo) / 10000.0; }
                            default: isString = true; return new Guid(Take(16)).ToString().ToUpperInvariant();
                        }
                    }
                case 0x6A: case 0x6C:                                           // DECIMALN / NUMERICN
                    {
                        U8(); U8(); int scale = U8();
                        int len = U8();
                        if (len == 0) return null;
                        int sign = U8();
                        var mag = new System.Numerics.BigInteger(Take(len - 1), isUnsigned: true);
                        double d = (double)mag / Math.Pow(10, scale);
                        if (sign == 0) d = -d;
                        // Decimal and numeric arguments pass through double, so large or precise
                        // values can lose digits, unlike SQL Server's exact decimals.
                        return scale == 0 && Math.Abs(d) < long.MaxValue ? (object)(long)d : d;
                    }
                case 0x28: case 0x29: case 0x2A: case 0x2B:                      // DATE / TIME / DATETIME2 / DATETIMEOFFSET
                    {
                        int scale = t == 0x28 ? 0 : U8();
                        int len = U8();
                        if (len == 0) return null;
                        var raw = Take(len);
                        int tl = t == 0x28 ? 0 : (scale <= 2 ? 3 : scale <= 4 ? 4 : 5);
                        long ticks = 0;
                        for (int i = tl - 1; i >= 0; i--) ticks = (ticks << 8) | raw[i];
                        for (int i = scale; i < 7; i++) ticks *= 10;
                        if (t == 0x29) return TimeSpan.FromTicks(ticks).ToString();
                        int days = raw[tl] | raw[tl + 1] << 8 | raw[tl + 2] << 16;
                        return Canon(BASE1.AddDays(days).AddTicks(ticks));
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:                      // (N)VARCHAR / (N)CHAR
                    {
                        isString = true;
                        int max = U16();
                        var coll = Take(5);
                        byte[] raw = max == 0xFFFF ? Plp() : Short();
                        if (raw == null) return null;
                        if (t == 0xE7 || t == 0xEF) return Encoding.Unicode.GetString(raw);
                        return CodePage(coll).GetString(raw);
                    }
                case 0xA5: case 0xAD:                                           // VARBINARY / BINARY
                    {
                        int max = U16();
                        return max == 0xFFFF ? Plp() : Short();
                    }
                case 0x22: case 0x23: case 0x63:                                // IMAGE / TEXT / NTEXT
                    {
                        I32();
                        byte[] coll = null;
                        if (t != 0x22) { coll = Take(5); isString = true; }
                        int len = I32();
                        if (len < 0) return null;
                        var raw = Take(len);
                        if (t == 0x22) return raw;
                        return t == 0x63 ? Encoding.Unicode.GetString(raw) : CodePage(coll).GetString(raw);
                    }
                default:
                    // Types with no case above, such as table-valued parameters, are refused here
                    // with error 8016, though SQL Server accepts them.
                    throw new SqlError(8016, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter type 0x{t:X2} is not supported by this server.");
            }
        }

        byte[] Short()
        {
            int len = U16();
            return len == 0xFFFF ? null : Take(len);
        }

        byte[] Plp()
        {
            long total = I64();
            if (total == -1) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int n = I32();
                if (n == 0) break;
                ms.Write(b, Pos, n);
                Pos += n;
            }
            return ms.ToArray();
        }

        static Encoding CodePage(byte[] coll)
        {
            int lcid = coll[0] | coll[1] << 8 | (coll[2] & 0x0F) << 16;
            // Only one locale ID maps to code page 932 and all others are read as Latin-1, whereas
            // SQL Server uses the code page of each collation.
            try { return lcid == 0x0411 ? Encoding.GetEncoding(932) : Encoding.Latin1; } catch { return Encoding.Latin1; }
        }

        static string DateTimeValue(int days, int ticks300)
            => Canon(BASE.AddDays(days).AddMilliseconds(Math.Round(ticks300 * 10 / 3.0)));

        // 日時は SQLite に "yyyy-MM-dd HH:mm:ss.fff" の文字列で置く
        public static string Canon(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture);
    }
}
