// Stand-in for the health-check system's SQL Server. It speaks the part of TDS that the program's
// SqlClient uses (PRELOGIN without encryption, LOGIN7, SQL batches and RPC calls to sp_executesql)
// on a loopback port, and runs each statement on SQLite in the database file it is given, created
// from schema.sql when the file is new. Usage: SqlServerStub <port> <database file>
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

static class Program
{
    const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
    static string file;

    static void Main(string[] args)
    {
        int port = int.Parse(args[0]);
        file = args[1];
        if (!File.Exists(file))
        {
            using var db = Open();
            using var cmd = db.CreateCommand();
            cmd.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
            cmd.ExecuteNonQuery();
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}, database {file}");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    /// <summary>
    /// Opens the database with the T-SQL functions the program's queries call.
    /// </summary>
    static SqliteConnection Open()
    {
        var db = new SqliteConnection("Data Source=" + file);
        db.Open();
        // getdate gives text in this stub, unlike SQL Server, which returns a datetime value.
        db.CreateFunction("getdate", () => DateTime.Now.ToString(DateFormat, Invariant));
        db.CreateFunction<string, string, string, long?>("datediff", (unit, a, b) =>
        {
            // datediff takes only day in this stub and throws on any other unit, unlike SQL
            // Server, which also takes units such as month, hour or second.
            if (!unit.Equals("day", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("datediff supports only day");
            if (a == null || b == null) return null;
            return (long)(DateTime.Parse(b, Invariant).Date - DateTime.Parse(a, Invariant).Date).TotalDays;
        });
        db.CreateFunction<long?, long, string>("Dec2Bin", (n, width) =>
            n == null ? null : Convert.ToString(n.Value, 2).PadLeft((int)width, '0'));
        return db;
    }

    /// <summary>
    /// Rewrites what SQLite reads otherwise: dbo.Dec2Bin, datediff's bare unit, and date strings,
    /// which SQL Server converts to datetime (month first) when it compares them with a column.
    /// </summary>
    static string Translate(string sql)
    {
        sql = Regex.Replace(sql, @"\bdbo\.", "", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bdatediff\s*\(\s*(\w+)\s*,", "datediff('$1',", RegexOptions.IgnoreCase);
        return Regex.Replace(sql, @"'(\d{1,4}[-/]\d{1,2}[-/]\d{1,4}( \d{1,2}:\d{1,2}(:\d{1,2}(\.\d+)?)?)?)'", m =>
            DateTime.TryParse(m.Groups[1].Value, Invariant, DateTimeStyles.None, out DateTime d) ? "'" + d.ToString(DateFormat, Invariant) + "'" : m.Value);
    }

    static void Serve(TcpClient client)
    {
        using var stream = client.GetStream();
        using var db = Open();
        try
        {
            while (true)
            {
                byte type = Read(stream, out byte[] data);
                if (type == 0x12)
                    Send(stream, PreLogin());
                else if (type == 0x10)
                    Send(stream, Login());
                else if (type == 0x01)
                    Send(stream, Execute(db, Encoding.Unicode.GetString(data, Headers(data), data.Length - Headers(data)), new SqliteParameter[0]));
                else if (type == 0x03)
                    Send(stream, Rpc(db, data));
                else if (type == 0x06)
                    Send(stream, Done(0x20, 0));
            }
        }
        catch (EndOfStreamException)
        {
        }
        catch (IOException)
        {
        }
    }

    /// <summary>
    /// Reads one message: the packets up to the one marked end of message.
    /// </summary>
    static byte Read(Stream stream, out byte[] data)
    {
        var message = new MemoryStream();
        byte[] header = new byte[8];
        do
        {
            stream.ReadExactly(header);
            byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(body);
            message.Write(body);
        } while ((header[1] & 1) == 0);
        data = message.ToArray();
        return header[0];
    }

    static void Send(Stream stream, byte[] data)
    {
        int offset = 0;
        byte id = 1;
        do
        {
            int size = Math.Min(4088, data.Length - offset);
            bool last = offset + size == data.Length;
            stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, id++, 0 });
            stream.Write(data, offset, size);
            offset += size;
        } while (offset < data.Length);
    }

    static int Headers(byte[] data) => BitConverter.ToInt32(data, 0);

    static byte[] PreLogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT and MARS, each option's offset and length big-endian.
        byte[] options = { 0, 1, 2, 4 };
        byte[] values = { 15, 0, 7, 208, 0, 0, 2, 0, 0 };
        int[] lengths = { 6, 1, 1, 1 };
        var w = new BinaryWriter(new MemoryStream());
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            w.Write(new byte[] { options[i], (byte)(offset >> 8), (byte)offset, 0, (byte)lengths[i] });
            offset += lengths[i];
        }
        w.Write((byte)0xFF);
        w.Write(values);
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    static byte[] Login()
    {
        var w = new BinaryWriter(new MemoryStream());
        Token(w, 0xE3, b => { b.Write((byte)1); BVarChar(b, "TJ"); BVarChar(b, "master"); });
        Token(w, 0xE3, b => { b.Write((byte)7); b.Write((byte)5); b.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); b.Write((byte)0); });
        Token(w, 0xE3, b => { b.Write((byte)4); BVarChar(b, "4096"); BVarChar(b, "4096"); });
        Token(w, 0xAD, b => { b.Write((byte)1); b.Write(new byte[] { 0x74, 0, 0, 4 }); BVarChar(b, "SQL Server stand-in"); b.Write(new byte[] { 15, 0, 7, 208 }); });
        w.Write(Done(0, 0));
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    /// <summary>
    /// Takes sp_executesql's statement and binds the parameters that follow its declaration list.
    /// </summary>
    static byte[] Rpc(SqliteConnection db, byte[] data)
    {
        var r = new BinaryReader(new MemoryStream(data));
        r.BaseStream.Position = Headers(data);
        ushort name = r.ReadUInt16();
        // Only sp_executesql, called by its procedure id 10, runs in this stub; a call by name or
        // to any other procedure gets an error, unlike SQL Server, which runs any stored
        // procedure.
        if (name != 0xFFFF || r.ReadUInt16() != 10)
            return Error("The SQL Server stand-in runs only sp_executesql");
        r.ReadUInt16();
        var values = new List<SqliteParameter>();
        while (r.BaseStream.Position < data.Length)
        {
            string pname = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte();
            values.Add(new SqliteParameter(pname, Value(r) ?? DBNull.Value));
        }
        if (values.Count < 1 || !(values[0].Value is string))
            return Error("sp_executesql needs a statement");
        return Execute(db, (string)values[0].Value, values.Skip(2).ToArray());
    }

    /// <summary>
    /// Reads one parameter's TYPE_INFO and value: int, bit, float, datetime, decimal and the string types.
    /// </summary>
    static object Value(BinaryReader r)
    {
        byte type = r.ReadByte();
        if (type == 0xE7 || type == 0xA7 || type == 0xEF || type == 0xAF)
        {
            ushort max = r.ReadUInt16();
            r.ReadBytes(5);
            Encoding encoding = type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.Latin1;
            if (max != 0xFFFF)
            {
                ushort length = r.ReadUInt16();
                return length == 0xFFFF ? null : encoding.GetString(r.ReadBytes(length));
            }
            if (r.ReadUInt64() == ulong.MaxValue)
                return null;
            var text = new MemoryStream();
            for (uint chunk = r.ReadUInt32(); chunk != 0; chunk = r.ReadUInt32())
                text.Write(r.ReadBytes((int)chunk));
            return encoding.GetString(text.ToArray());
        }
        r.ReadByte();
        byte precision = 0, scale = 0;
        if (type == 0x6A || type == 0x6C)
        {
            precision = r.ReadByte();
            scale = r.ReadByte();
        }
        byte size = r.ReadByte();
        if (size == 0)
            return null;
        byte[] b = r.ReadBytes(size);
        switch (type)
        {
            case 0x26:
                return size == 1 ? b[0] : size == 2 ? BitConverter.ToInt16(b) : size == 4 ? BitConverter.ToInt32(b) : BitConverter.ToInt64(b);
            case 0x68:
                return b[0] != 0 ? 1 : 0;
            case 0x6D:
                return size == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
            case 0x6F:
                return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0)).ToString(DateFormat, Invariant);
            case 0x6A:
            case 0x6C:
                var unscaled = new System.Numerics.BigInteger(b.AsSpan(1), true);
                // Decimal and numeric parameters become double in this stub, so digits beyond
                // double precision are lost, unlike SQL Server, which keeps them exact.
                return (double)(b[0] == 1 ? unscaled : -unscaled) / Math.Pow(10, scale);
        }
        // Types such as varbinary or uniqueidentifier throw in this stub, unlike SQL Server, which
        // accepts them as parameters.
        throw new NotSupportedException("parameter type " + type);
    }

    /// <summary>
    /// Runs the statements and answers with a typed result set for each query, then the row count.
    /// </summary>
    static byte[] Execute(SqliteConnection db, string sql, SqliteParameter[] parameters)
    {
        var w = new BinaryWriter(new MemoryStream());
        try
        {
            using var cmd = db.CreateCommand();
            cmd.CommandText = Translate(sql);
            cmd.Parameters.AddRange(parameters);
            using var reader = cmd.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0)
                    continue;
                var rows = new List<object[]>();
                var types = new string[reader.FieldCount];
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                    for (int i = 0; i < types.Length; i++)
                        types[i] ??= reader.GetDataTypeName(i);
                }
                for (int i = 0; i < types.Length; i++)
                    types[i] = Kind(types[i] ?? TypeName(reader, i), rows.Select(row => row[i]).FirstOrDefault(v => !(v is DBNull)));
                Columns(w, reader, types);
                foreach (object[] row in rows)
                {
                    w.Write((byte)0xD1);
                    for (int i = 0; i < row.Length; i++)
                        Write(w, types[i], row[i]);
                }
                w.Write(Done(0x11, rows.Count));
            } while (reader.NextResult());
            w.Write(Done(0x10, Math.Max(reader.RecordsAffected, 0)));
            return ((MemoryStream)w.BaseStream).ToArray();
        }
        catch (Exception e)
        {
            return Error(e.Message);
        }
    }

    static string TypeName(SqliteDataReader reader, int i)
    {
        try
        {
            return reader.GetDataTypeName(i);
        }
        catch (InvalidOperationException)
        {
            return "TEXT";
        }
    }

    /// <summary>
    /// The SQL Server type of a column from its declared type, or from its first value where there is none.
    /// </summary>
    static string Kind(string declared, object sample)
    {
        string t = declared.ToUpperInvariant();
        if (t == "INTEGER" || t == "REAL" || t == "TEXT" || t == "BLOB")
            return sample is long ? "bigint" : sample is double ? "float" : "nvarchar";
        if (t.Contains("BIGINT")) return "bigint";
        if (t.Contains("INT")) return "int";
        if (t.Contains("BIT")) return "bit";
        if (t.Contains("DATE") || t.Contains("TIME")) return "datetime";
        // Decimal and numeric columns come back as float in this stub, unlike SQL Server, which
        // sends them as decimal.
        if (t.Contains("DEC") || t.Contains("NUM") || t.Contains("FLOAT") || t.Contains("REAL") || t.Contains("DOUB")) return "float";
        return "nvarchar";
    }

    static void Columns(BinaryWriter w, SqliteDataReader reader, string[] types)
    {
        w.Write((byte)0x81);
        w.Write((ushort)types.Length);
        for (int i = 0; i < types.Length; i++)
        {
            w.Write(0u);
            w.Write((ushort)1);
            switch (types[i])
            {
                case "int": w.Write(new byte[] { 0x26, 4 }); break;
                case "bigint": w.Write(new byte[] { 0x26, 8 }); break;
                case "bit": w.Write(new byte[] { 0x68, 1 }); break;
                case "float": w.Write(new byte[] { 0x6D, 8 }); break;
                case "datetime": w.Write(new byte[] { 0x6F, 8 }); break;
                default: w.Write(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 }); break;
            }
            BVarChar(w, reader.GetName(i));
        }
    }

    static void Write(BinaryWriter w, string type, object value)
    {
        if (value is DBNull)
        {
            if (type == "nvarchar") w.Write((ushort)0xFFFF); else w.Write((byte)0);
            return;
        }
        switch (type)
        {
            case "int": w.Write((byte)4); w.Write(Convert.ToInt32(value)); break;
            case "bigint": w.Write((byte)8); w.Write(Convert.ToInt64(value)); break;
            case "bit": w.Write((byte)1); w.Write((byte)(Convert.ToInt64(value) != 0 ? 1 : 0)); break;
            case "float": w.Write((byte)8); w.Write(Convert.ToDouble(value, Invariant)); break;
            case "datetime":
                DateTime d = DateTime.Parse(Convert.ToString(value, Invariant), Invariant);
                w.Write((byte)8);
                w.Write((int)(d.Date - new DateTime(1900, 1, 1)).TotalDays);
                w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            default:
                byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, Invariant));
                w.Write((ushort)text.Length);
                w.Write(text);
                break;
        }
    }

    static byte[] Error(string message)
    {
        var w = new BinaryWriter(new MemoryStream());
        Token(w, 0xAA, b =>
        {
            // Every error reports number 50000, state 1 and class 16 in this stub, unlike SQL
            // Server, which reports each error's own number.
            b.Write(50000);
            b.Write((byte)1);
            b.Write((byte)16);
            b.Write((ushort)message.Length);
            b.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(b, "stand-in");
            BVarChar(b, "");
            b.Write(1);
        });
        w.Write(Done(0x02, 0));
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    static byte[] Done(ushort status, long count)
    {
        var w = new BinaryWriter(new MemoryStream());
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write((ushort)0);
        w.Write(count);
        return ((MemoryStream)w.BaseStream).ToArray();
    }

    static void Token(BinaryWriter w, byte type, Action<BinaryWriter> body)
    {
        var b = new BinaryWriter(new MemoryStream());
        body(b);
        byte[] data = ((MemoryStream)b.BaseStream).ToArray();
        w.Write(type);
        w.Write((ushort)data.Length);
        w.Write(data);
    }

    static void BVarChar(BinaryWriter w, string text)
    {
        w.Write((byte)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
    }
}
