// SQL Server stand-in for the COO module: SQL Server can't be had here, so this small server speaks TDS on
// 127.0.0.1 to the program's own System.Data.SqlClient and keeps each database as a SQLite file.
//   dotnet run --project stubs/SqlServer -- --port 1433 --data <folder> --load <DBNAME>=<file.sql> [--load ...]
//   [--parent <pid>]  (ends with that process: the tests' own server)
// Each database is <folder>/<DBNAME>.db; the scripts given with --load (T-SQL, statements ended by ';' or
// separated by GO lines) run for a database only when this start creates its file, so a restart keeps the data.
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SqlServerStandIn;

int port = 1433;
string dataDir = "data";
var loads = new List<(string db, string file)>();
for (int k = 0; k + 1 < args.Length; k += 2)
{
    switch (args[k])
    {
        case "--port": port = int.Parse(args[k + 1]); break;
        case "--data": dataDir = args[k + 1]; break;
        case "--parent":
            var parent = System.Diagnostics.Process.GetProcessById(int.Parse(args[k + 1]));
            new Thread(() => { parent.WaitForExit(); Environment.Exit(0); }) { IsBackground = true }.Start();
            break;
        case "--load":
            int eq = args[k + 1].IndexOf('=');
            if (eq <= 0) { Console.Error.WriteLine("--load wants <DBNAME>=<file.sql>"); return 2; }
            loads.Add((args[k + 1][..eq], args[k + 1][(eq + 1)..]));
            break;
        default: Console.Error.WriteLine("unknown option " + args[k]); return 2;
    }
}
Directory.CreateDirectory(dataDir);

// create the databases that have no file yet, then load their scripts
var created = loads.Select(l => l.db).Distinct(StringComparer.OrdinalIgnoreCase)
    .Where(db => Session.DbFile(dataDir, db) == null).ToList();
foreach (var db in created)
    using (var c = new SqliteConnection($"Data Source={Path.Combine(dataDir, db + ".db")};Pooling=False")) c.Open();
foreach (var (db, file) in loads.Where(l => created.Contains(l.db, StringComparer.OrdinalIgnoreCase)))
{
    using var session = new Session(dataDir);
    session.Open(db);
    foreach (var batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
    {
        string error = session.Execute(batch, null, new TokenWriter(), false);
        if (error == null) continue;
        Console.Error.WriteLine($"{file}: {error}");
        session.Dispose();
        foreach (var d in created) File.Delete(Path.Combine(dataDir, d + ".db"));
        return 1;
    }
    Console.WriteLine($"loaded {file} into {db}");
}

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{port}");
while (true)
{
    var client = listener.AcceptTcpClient();
    client.NoDelay = true;
    new Thread(new TdsConnection(client, dataDir).Run) { IsBackground = true }.Start();
}
