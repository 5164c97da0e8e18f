// SQL Server stand-in: the TDS protocol (MS-TDS, 7.4) as far as System.Data.SqlClient needs it: PRELOGIN
// without encryption, LOGIN7, SQL batches, the RPC sp_executesql, attention; replies as token streams.
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

sealed class TokenWriter
{
    readonly MemoryStream ms = new();
    int lastDone = -1;
    public bool HasDone => lastDone >= 0;
    public byte[] ToArray() => ms.ToArray();
    public void B(byte v) => ms.WriteByte(v);
    public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    public void I32(int v) { U16(v); U16(v >> 16); }
    public void Bytes(byte[] b) => ms.Write(b);
    public void BVarChar(string s) { B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void Collation() => Bytes(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); // Latin1_General, CI_AS, code page 1252

    // token, 2-byte length, body
    void Sized(byte token, Action body)
    {
        B(token); long at = ms.Position; U16(0); body();
        long end = ms.Position; ms.Position = at; U16((int)(end - at - 2)); ms.Position = end;
    }

    // status: 0x01 more, 0x02 error, 0x10 count valid, 0x20 attention
    public void Done(byte token, int status, int command, long count)
    {
        B(token); lastDone = (int)ms.Position; U16(status); U16(command); I32((int)count); I32((int)(count >> 32));
    }

    // the last DONE of a reply says no more results follow
    public void Final() { if (lastDone >= 0) { var b = ms.GetBuffer(); b[lastDone] &= 0xFE; } }

    public string Error(int number, string message, byte severity = 16)
    {
        // The server name is always SQLSTANDIN, the state and line number always 1 and the
        // procedure name empty, where SQL Server reports the line of the batch that failed.
        Sized(0xAA, () => { I32(number); B(1); B(severity); UsVarChar(message); BVarChar("SQLSTANDIN"); BVarChar(""); I32(1); });
        return message;
    }

    public void EnvChange(byte type, string newValue, string oldValue) =>
        Sized(0xE3, () => { B(type); BVarChar(newValue); BVarChar(oldValue); });

    public void LoginAck(string database, string oldDatabase, int packetSize)
    {
        EnvChange(1, database, oldDatabase);
        Sized(0xE3, () => { B(7); B(5); Collation(); B(0); });
        Sized(0xAD, () => { B(1); Bytes(new byte[] { 0x74, 0, 0, 4 }); BVarChar("Microsoft SQL Server"); Bytes(new byte[] { 11, 0, 0x0C, 0x38 }); });
        EnvChange(4, packetSize.ToString(), "4096");
        Done(0xFD, 0, 0, 0);
    }

    public void Results(Column[] cols, List<object[]> rows)
    {
        B(0x81); U16(cols.Length);
        foreach (var c in cols) c.WriteMeta(this);
        foreach (var row in rows)
        {
            B(0xD1);
            for (int k = 0; k < cols.Length; k++) cols[k].WriteValue(this, row[k]);
        }
    }
}

sealed class TdsConnection(TcpClient client, string dataDir)
{
    readonly NetworkStream net = client.GetStream();
    readonly Session session = new(dataDir);
    int packetSize = 4096, newPacketSize;
    string loginDatabase;

    public void Run()
    {
        using (client)
        using (session)
        {
            try
            {
                while (ReadMessage(out byte type, out byte status, out byte[] data))
                {
                    // A reset-connection flag only reopens the login database when another one is
                    // current; SQL Server's reset also drops temporary objects and restores SET
                    // options, which otherwise stay here, FMTONLY included.
                    if ((status & 0x18) != 0 && loginDatabase != null && session.Database != loginDatabase) session.Open(loginDatabase);
                    var w = new TokenWriter();
                    try
                    {
                        Handle(type, data, w);
                    }
                    catch (Exception ex) when (ex is not IOException)
                    {
                        w = new TokenWriter();
                        w.Error(40000, "The SQL Server stand-in could not read the request: " + ex.Message);
                        w.Done(0xFD, 0x02, 0, 0);
                    }
                    w.Final();
                    Send(0x04, w.ToArray());
                    if (newPacketSize > 0) { packetSize = newPacketSize; newPacketSize = 0; }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
        }
    }

    void Handle(byte type, byte[] data, TokenWriter w)
    {
        switch (type)
        {
            case 0x12: w.Bytes(PreLogin()); break;
            case 0x10: Login(data, w); break;
            case 0x01:
                if (session.Execute(Encoding.Unicode.GetString(data, SkipHeaders(data), data.Length - SkipHeaders(data)), null, w, false) != null)
                    w.Done(0xFD, 0x02, 0, 0);
                break;
            case 0x03: Rpc(data, w); break;
            case 0x06: w.Done(0xFD, 0x20, 0, 0); break;
            default: w.Error(40000, $"The SQL Server stand-in does not handle TDS requests of type {type}."); w.Done(0xFD, 0x02, 0, 0); break;
        }
    }

    static int SkipHeaders(byte[] d) => d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;

    bool ReadMessage(out byte type, out byte status, out byte[] data)
    {
        var ms = new MemoryStream();
        var header = new byte[8];
        type = status = 0;
        bool first = true;
        while (true)
        {
            if (!ReadExactly(header, 8)) { data = null; return false; }
            if (first) { type = header[0]; status = header[1]; first = false; }
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadExactly(body, body.Length)) { data = null; return false; }
            ms.Write(body);
            if ((header[1] & 0x01) != 0) { data = ms.ToArray(); return true; }
        }
    }

    bool ReadExactly(byte[] b, int n)
    {
        for (int got = 0, r; got < n; got += r)
            if ((r = net.Read(b, got, n - got)) == 0) return false;
        return true;
    }

    void Send(byte type, byte[] data)
    {
        int chunk = packetSize - 8;
        byte id = 1;
        for (int at = 0; at < data.Length || at == 0; at += chunk)
        {
            int n = Math.Min(chunk, data.Length - at);
            bool last = at + n >= data.Length;
            var packet = new byte[n + 8];
            packet[0] = type; packet[1] = (byte)(last ? 1 : 0);
            // Bytes 4 and 5, the SPID, stay zero, where SQL Server sends the session's id.
            packet[2] = (byte)((n + 8) >> 8); packet[3] = (byte)(n + 8); packet[6] = id++;
            Array.Copy(data, at, packet, 8, n);
            net.Write(packet);
            if (last) break;
        }
    }

    // options: version, encryption "not supported", instance OK, MARS off
    static byte[] PreLogin()
    {
        var options = new (byte token, byte[] value)[] { (0, new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (4, new byte[] { 0 }) };
        var b = new List<byte>();
        int offset = options.Length * 5 + 1;
        foreach (var (token, value) in options)
        {
            b.AddRange(new[] { token, (byte)(offset >> 8), (byte)offset, (byte)(value.Length >> 8), (byte)value.Length });
            offset += value.Length;
        }
        b.Add(0xFF);
        foreach (var (_, value) in options) b.AddRange(value);
        return b.ToArray();
    }

    void Login(byte[] d, TokenWriter w)
    {
        // The login's user name and password are never read or checked, while SQL Server
        // authenticates them and fails the login otherwise.
        int requested = BitConverter.ToInt32(d, 8);
        string database = Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, 68), BitConverter.ToUInt16(d, 70) * 2);
        if (!session.Open(database))
        {
            w.Error(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.", 11);
            w.Error(18456, "Login failed for user.", 14);
            w.Done(0xFD, 0x02, 0, 0);
            return;
        }
        loginDatabase = session.Database;
        newPacketSize = Math.Clamp(requested, 512, 32767);
        w.LoginAck(session.Database, "master", newPacketSize);
    }

    // RPC requests: sp_executesql (proc id 10) with its statement, its declarations, then the parameters
    void Rpc(byte[] d, TokenWriter w)
    {
        int p = SkipHeaders(d);
        while (p < d.Length)
        {
            int nameLength = BitConverter.ToUInt16(d, p); p += 2;
            string proc = nameLength == 0xFFFF ? (BitConverter.ToUInt16(d, p) == 10 ? "sp_executesql" : "#" + BitConverter.ToUInt16(d, p)) : Encoding.Unicode.GetString(d, p, nameLength * 2);
            p += nameLength == 0xFFFF ? 2 : nameLength * 2;
            p += 2; // option flags
            var values = new List<(string name, object value)>();
            string error = null;
            try
            {
                while (p < d.Length && d[p] != 0x80 && d[p] != 0xFF)
                {
                    string name = Encoding.Unicode.GetString(d, p + 1, d[p] * 2);
                    p += 1 + d[p] * 2 + 1; // name, status flags
                    values.Add((name, Column.ReadParameter(d, ref p)));
                }
            }
            catch (NotSupportedException ex) { error = w.Error(8016, ex.Message); p = d.Length; }
            p++; // batch separator
            bool more = p < d.Length;
            // Only sp_executesql is run; any other procedure, which SQL Server would execute, gets
            // error 2812.
            if (error == null && (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0 || values[0].value is not string))
                error = w.Error(2812, $"Could not find stored procedure '{proc}'.");
            if (error == null)
            {
                var pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // The second value, the parameter declarations, is skipped, so each parameter
                // keeps the type it arrived with instead of the declared type SQL Server converts
                // it to.
                foreach (var (name, value) in values.Skip(2)) pars[name] = value;
                error = session.Execute((string)values[0].value, pars, w, true);
            }
            w.B(0x79); w.I32(error == null ? 0 : -6); // return status
            w.Done(0xFE, (error == null ? 0 : 0x02) | (more ? 0x01 : 0), 0xE0, 0);
        }
    }
}
