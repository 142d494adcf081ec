// Stand-in for SQL Server (+ Agent + Browser): one client connection in MS-TDS 7.3. PRELOGIN
// without encryption, LOGIN7 against the instance's logins, SQL batches, RPC (sp_executesql and
// procedures by name), ATTENTION and the pool's RESETCONNECTION; results as COLMETADATA (with
// TABNAME/COLINFO in browse mode), ROW, DONE, INFO, ERROR and ENVCHANGE tokens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    class TdsConn : IResults
    {
        readonly Instance inst;
        readonly Socket sock;
        readonly NetworkStream ns;
        readonly MemoryStream buf = new MemoryStream();
        readonly BinaryWriter w;
        int packetSize = 4096;
        Session sql;
        bool rpc;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public TdsConn(Instance inst, Socket sock)
        {
            this.inst = inst;
            this.sock = sock;
            ns = new NetworkStream(sock);
            w = new BinaryWriter(buf, Encoding.Unicode);
        }

        public void Run()
        {
            try
            {
                byte type, status;
                byte[] data;
                while ((data = Read(out type, out status)) != null)
                {
                    if ((type == 0x01 || type == 0x03) && (status & 0x18) != 0 && sql != null)
                    {
                        string old = sql.Db;
                        sql.Reset();
                        Env(18, new byte[0], new byte[0]);
                        if (old != sql.Db) Database(old, sql.Db);
                    }
                    if (type == 0x12) PreLogin();
                    else if (type == 0x10) { if (!Login(data)) return; }
                    else if (type == 0x01) { int h = BitConverter.ToInt32(data, 0); string text = Encoding.Unicode.GetString(data, h, data.Length - h); Execute(() => sql.Batch(text, new Scope()), false); }
                    else if (type == 0x03) Rpc(data);
                    else if (type == 0x06) { Done(0xFD, 0x20, 0, 0); Flush(); }
                    else { Done(0xFD, 0, 0, 0); Flush(); }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                if (sql != null) sql.Close();
                sock.Close();
            }
        }

        byte[] Read(out byte type, out byte status)
        {
            type = status = 0;
            var all = new MemoryStream();
            var h = new byte[8];
            bool first = true;
            while (true)
            {
                if (!Fill(h)) return null;
                if (first) { type = h[0]; status = h[1]; first = false; }
                var body = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(body)) return null;
                all.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) return all.ToArray();
            }
        }

        bool Fill(byte[] b)
        {
            for (int n = 0; n < b.Length; )
            {
                int r = ns.Read(b, n, b.Length - n);
                if (r <= 0) return false;
                n += r;
            }
            return true;
        }

        void Flush(byte type = 4)
        {
            byte[] data = buf.ToArray();
            buf.SetLength(0);
            int max = packetSize - 8, id = 1;
            for (int off = 0; off < data.Length || off == 0; off += max)
            {
                int len = Math.Min(max, data.Length - off);
                bool last = off + len >= data.Length;
                var p = new byte[len + 8];
                // Every packet carries SPID 51 for all connections, where SQL Server gives each
                // session its own.
                p[0] = type; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((len + 8) >> 8); p[3] = (byte)(len + 8); p[5] = 51; p[6] = (byte)id++;
                Array.Copy(data, off, p, 8, len);
                ns.Write(p, 0, p.Length);
                if (last) break;
            }
        }

        bool AttentionPending()
        {
            if (sock.Available < 1) return false;
            var b = new byte[1];
            sock.Receive(b, 0, 1, SocketFlags.Peek);
            return b[0] == 6;
        }

        #region Token writing

        void Token(byte token, Action<BinaryWriter> body)
        {
            var ms = new MemoryStream();
            body(new BinaryWriter(ms, Encoding.Unicode));
            w.Write(token);
            w.Write((ushort)ms.Length);
            w.Write(ms.ToArray());
        }

        static void BVar(BinaryWriter b, string s) { s = s ?? ""; b.Write((byte)s.Length); b.Write(Encoding.Unicode.GetBytes(s)); }
        static void UsVar(BinaryWriter b, string s) { s = s ?? ""; b.Write((ushort)s.Length); b.Write(Encoding.Unicode.GetBytes(s)); }

        void Env(byte type, byte[] nv, byte[] ov)
        {
            Token(0xE3, b => { b.Write(type); b.Write((byte)nv.Length); b.Write(nv); b.Write((byte)ov.Length); b.Write(ov); });
        }

        void Env(byte type, string nv, string ov)
        {
            Token(0xE3, b => { b.Write(type); BVar(b, nv); BVar(b, ov); });
        }

        void Msg(byte token, int number, int cls, string text)
        {
            // State is always 1, the procedure name empty and the line number 1, where SQL Server
            // reports the real state, procedure and line.
            Token(token, b => { b.Write(number); b.Write((byte)1); b.Write((byte)cls); UsVar(b, text); BVar(b, inst.ServerName); BVar(b, ""); b.Write(1); });
        }

        void Done(byte token, int status, int curCmd, long count)
        {
            w.Write(token);
            w.Write((ushort)status);
            w.Write((ushort)curCmd);
            w.Write(count);
        }

        public void Done(int curCmd, long count) { Done(rpc ? (byte)0xFF : (byte)0xFD, 0x01 | (count >= 0 ? 0x10 : 0), curCmd, Math.Max(0, count)); }
        public void Message(int number, string text) { Msg(0xAB, number, 0, text); }
        public void Database(string oldDb, string newDb) { Env(1, newDb, oldDb); }

        public void Table(Table t)
        {
            var plp = t.Cols.Select((c, i) => c.Type == CT.NVarChar && t.Rows.Any(r => r[i] is string && ((string)r[i]).Length > 4000)).ToArray();
            w.Write((byte)0x81);
            w.Write((ushort)t.Cols.Count);
            for (int i = 0; i < t.Cols.Count; i++)
            {
                var c = t.Cols[i];
                w.Write(0u);
                // Every column is flagged nullable whatever the table says, unlike SQL Server,
                // which reports each column's nullability.
                w.Write((ushort)0x09);
                switch (c.Type)
                {
                    case CT.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case CT.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case CT.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case CT.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case CT.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    case CT.Guid: w.Write((byte)0x24); w.Write((byte)16); break;
                    // Any type other than those above, decimal and varbinary among them, goes out
                    // as nvarchar with one fixed collation, and as nvarchar(max) only when some
                    // row exceeds 4000 characters; SQL Server sends each column's declared type.
                    default: w.Write((byte)0xE7); w.Write((ushort)(plp[i] ? 0xFFFF : 8000)); w.Write(Collation); break;
                }
                BVar(w, c.Name);
            }
            var tables = t.Cols.Where(c => c.BaseTable != null).Select(c => c.BaseTable).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            if (sql.Browse && tables.Count > 0)
            {
                Token(0xA4, b => { foreach (string n in tables) { b.Write((byte)1); UsVar(b, n); } });
                Token(0xA5, b =>
                {
                    for (int i = 0; i < t.Cols.Count; i++)
                    {
                        var c = t.Cols[i];
                        bool renamed = c.BaseCol != null && c.BaseCol != c.Name;
                        b.Write((byte)(i + 1));
                        b.Write((byte)(c.BaseTable == null ? 0 : tables.FindIndex(n => string.Equals(n, c.BaseTable, StringComparison.OrdinalIgnoreCase)) + 1));
                        b.Write((byte)((c.BaseTable == null ? 0x04 : 0) | (c.IsKey ? 0x08 : 0) | (renamed ? 0x20 : 0)));
                        if (renamed) BVar(b, c.BaseCol);
                    }
                });
            }
            foreach (var row in t.Rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < row.Length; i++) Value(t.Cols[i].Type, row[i], plp[i]);
            }
        }

        void Value(CT type, object v, bool plp)
        {
            if (type == CT.NVarChar)
            {
                byte[] s = v == null ? null : Encoding.Unicode.GetBytes((string)v);
                if (!plp) { w.Write((ushort)(s == null ? 0xFFFF : s.Length)); if (s != null) w.Write(s); return; }
                if (s == null) { w.Write(ulong.MaxValue); return; }
                w.Write((ulong)s.Length);
                if (s.Length > 0) { w.Write(s.Length); w.Write(s); }
                w.Write(0);
                return;
            }
            if (v == null) { w.Write((byte)0); return; }
            switch (type)
            {
                case CT.Int: w.Write((byte)4); w.Write((int)v); break;
                case CT.BigInt: w.Write((byte)8); w.Write((long)v); break;
                case CT.Bit: w.Write((byte)1); w.Write((byte)((bool)v ? 1 : 0)); break;
                case CT.Float: w.Write((byte)8); w.Write((double)v); break;
                case CT.Guid: w.Write((byte)16); w.Write(((Guid)v).ToByteArray()); break;
                case CT.DateTime:
                    var d = (DateTime)v;
                    w.Write((byte)8);
                    w.Write((d.Date - new DateTime(1900, 1, 1)).Days);
                    w.Write((uint)Math.Min(25919999, Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3)));
                    break;
            }
        }

        #endregion

        void PreLogin()
        {
            string[] v = inst.Version.Split('.');
            // Encryption is always answered as not supported and MARS as off, whatever the client
            // asks, while SQL Server from 2005 on encrypts at least the login.
            var data = new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
                (byte)int.Parse(v[0]), (byte)int.Parse(v[1]), (byte)(int.Parse(v[2]) >> 8), (byte)int.Parse(v[2]), 0, 0, 2, 0, 0 };
            w.Write(data);
            Flush();
        }

        bool Login(byte[] d)
        {
            Func<int, string> str = off => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, off), BitConverter.ToUInt16(d, off + 2) * 2);
            int size = BitConverter.ToInt32(d, 8);
            string user = str(40), app = str(48), dbName = str(68);
            var pw = new byte[BitConverter.ToUInt16(d, 46) * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                int x = d[BitConverter.ToUInt16(d, 44) + i] ^ 0xA5;
                pw[i] = (byte)(((x & 0x0F) << 4) | (x >> 4));
            }
            string pass = Encoding.Unicode.GetString(pw), expected;
            string db = dbName == "" ? "master" : inst.FindDb(dbName);
            // Only SQL logins from the config are checked; a Windows integrated login sends no
            // user name, so the lookup fails, unlike SQL Server.
            if (!inst.Logins.TryGetValue(user, out expected) || expected != pass || db == null)
            {
                if (db == null && expected == pass) Msg(0xAA, 4060, 11, "Cannot open database \"" + dbName + "\" requested by the login. The login failed.");
                Msg(0xAA, 18456, 14, "Login failed for user '" + user + "'.");
                Done(0xFD, 0x02, 0, 0);
                Flush();
                return false;
            }
            sql = new Session(inst, db, user) { Out = this, Cancel = AttentionPending };
            Database("master", db);
            Message(5701, "Changed database context to '" + db + "'.");
            Env(7, Collation, new byte[0]);
            Env(2, "us_english", "");
            if (size >= 512 && size <= 32767) { Env(4, size.ToString(), packetSize.ToString()); }
            string[] v = inst.Version.Split('.');
            int build = int.Parse(v[2]);
            Token(0xAD, b =>
            {
                b.Write((byte)1);
                // Always answers TDS 7.3, where SQL Server settles on the lower of the client's
                // version and its own.
                b.Write(new byte[] { 0x73, 0x0B, 0x00, 0x03 });
                BVar(b, "Microsoft SQL Server");
                b.Write(new[] { (byte)int.Parse(v[0]), (byte)int.Parse(v[1]), (byte)(build >> 8), (byte)build });
            });
            Done(0xFD, 0, 0, 0);
            Flush();
            if (size >= 512 && size <= 32767) packetSize = size;
            return true;
        }

        void Execute(Action a, bool isRpc)
        {
            rpc = isRpc;
            int status = 0;
            try { a(); }
            catch (CancelledErr) { buf.SetLength(0); return; }
            catch (SqlErr e) { Msg(0xAA, e.Number, e.Class, e.Message); status = 2; }
            catch (Exception e) { Msg(0xAA, 50000, 16, e.Message); status = 2; }
            if (rpc)
            {
                w.Write((byte)0x79);
                // The return status is 0 or -6 by outcome, not the procedure's own RETURN value as
                // in SQL Server.
                w.Write(status == 0 ? 0 : -6);
                Done(0xFE, status, 0, 0);
            }
            else Done(0xFD, status, 0, 0);
            Flush();
        }

        void Rpc(byte[] d)
        {
            int p = BitConverter.ToInt32(d, 0);
            int nl = BitConverter.ToUInt16(d, p);
            p += 2;
            string proc;
            // Only procedure id 10 is taken as sp_executesql; others such as sp_prepare or
            // sp_prepexec become an sp_proc name instead of being handled as SQL Server does.
            if (nl == 0xFFFF) { proc = BitConverter.ToUInt16(d, p) == 10 ? "sp_executesql" : "sp_proc" + BitConverter.ToUInt16(d, p); p += 2; }
            else { proc = Encoding.Unicode.GetString(d, p, nl * 2); p += nl * 2; }
            p += 2;
            var args = new List<Arg>();
            try
            {
                while (p < d.Length && d[p] != 0x80 && d[p] != 0xFF)
                {
                    int n = d[p++];
                    string name = Encoding.Unicode.GetString(d, p, n * 2);
                    // The status byte is skipped, so output parameters get no RETURNVALUE token
                    // back, unlike SQL Server.
                    p += n * 2 + 1;
                    string type;
                    object val = Param(d, ref p, out type);
                    args.Add(new Arg { Name = name == "" ? null : name, Val = val, Type = type });
                }
            }
            catch (SqlErr e) { Execute(() => { throw e; }, true); return; }
            string[] parts = proc.Split('.');
            Execute(() => sql.CallProc(parts.Length >= 3 ? parts[parts.Length - 3].Trim('[', ']') : null, parts[parts.Length - 1].Trim('[', ']'), args), true);
        }

        /// <summary>
        /// One RPC parameter value (TYPE_INFO then value) as long, double, string, DateTime, Guid
        /// or byte[].
        /// </summary>
        static object Param(byte[] d, ref int p, out string type)
        {
            byte t = d[p++];
            int len;
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: case 0x6E:
                    p++;
                    len = d[p++];
                    type = t == 0x26 ? (len == 8 ? "bigint" : "int") : t == 0x68 ? "bit" : t == 0x6F ? "datetime" : t == 0x24 ? "uniqueidentifier" : "float";
                    p += len;
                    return len == 0 ? null : Fixed(t, d, p - len, len);
                case 0x30: case 0x34: case 0x38: case 0x7F: case 0x32: case 0x3E: case 0x3D:
                    len = t == 0x30 || t == 0x32 ? 1 : t == 0x34 ? 2 : t == 0x38 ? 4 : 8;
                    type = t == 0x32 ? "bit" : t == 0x3E ? "float" : t == 0x3D ? "datetime" : "int";
                    p += len;
                    return Fixed(t == 0x3E ? (byte)0x6D : t == 0x3D ? (byte)0x6F : t == 0x32 ? (byte)0x68 : (byte)0x26, d, p - len, len);
                case 0x6A: case 0x6C:
                    p += 1;
                    int scale = d[p + 1];
                    p += 2;
                    len = d[p++];
                    type = "decimal";
                    if (len == 0) return null;
                    decimal m = 0;
                    for (int i = len - 1; i >= 1; i--) m = m * 256 + d[p + i];
                    // decimal and numeric arrive as double, so precision beyond a double's is
                    // lost; SQL Server keeps them exact.
                    double v = (double)m / Math.Pow(10, scale) * (d[p] == 1 ? 1 : -1);
                    p += len;
                    return v;
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: case 0x63: case 0x23: case 0x22:
                    bool text = t == 0x63 || t == 0x23 || t == 0x22, bin = t == 0xA5 || t == 0xAD || t == 0x22;
                    int max = text ? BitConverter.ToInt32(d, p) : BitConverter.ToUInt16(d, p);
                    p += text ? 4 : 2;
                    if (!bin) p += 5;
                    type = bin ? "varbinary" : t == 0xE7 || t == 0xEF || t == 0x63 ? "nvarchar" : "varchar";
                    byte[] bytes;
                    if (!text && max == 0xFFFF)
                    {
                        ulong total = BitConverter.ToUInt64(d, p);
                        p += 8;
                        if (total == ulong.MaxValue) return null;
                        var ms = new MemoryStream();
                        for (int c; (c = BitConverter.ToInt32(d, p)) != 0; p += c) { p += 4; ms.Write(d, p, c); }
                        p += 4;
                        bytes = ms.ToArray();
                    }
                    else
                    {
                        len = text ? BitConverter.ToInt32(d, p) : BitConverter.ToUInt16(d, p);
                        p += text ? 4 : 2;
                        if (len == -1 || (!text && len == 0xFFFF)) return null;
                        bytes = new byte[len];
                        Array.Copy(d, p, bytes, 0, len);
                        p += len;
                    }
                    return bin ? (object)bytes : type == "nvarchar" ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
            // Types such as datetime2, date, time or table-valued parameters end here with an
            // error, though SQL Server accepts them.
            throw new SqlErr(50000, "The SQL Server stand-in does not read parameters of TDS type 0x" + t.ToString("X2") + ".");
        }

        static object Fixed(byte t, byte[] d, int p, int len)
        {
            switch (t)
            {
                case 0x68: return (long)(d[p] != 0 ? 1 : 0);
                case 0x6D: return len == 4 ? BitConverter.ToSingle(d, p) : BitConverter.ToDouble(d, p);
                case 0x6E: return (len == 4 ? BitConverter.ToInt32(d, p) : (long)BitConverter.ToInt32(d, p) << 32 | BitConverter.ToUInt32(d, p + 4)) / 10000.0;
                case 0x24: var g = new byte[16]; Array.Copy(d, p, g, 0, 16); return new Guid(g);
                case 0x6F:
                    if (len == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, p)).AddMinutes(BitConverter.ToUInt16(d, p + 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, p)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, p + 4) / 0.3));
                default: return len == 1 ? d[p] : len == 2 ? BitConverter.ToInt16(d, p) : len == 4 ? BitConverter.ToInt32(d, p) : BitConverter.ToInt64(d, p);
            }
        }
    }
}
