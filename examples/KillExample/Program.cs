using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using ESSaverProcess;
using TestSelteTix.Worker;

/// <summary>
/// Writes an essaver.sqlite with two entries, one marked for shutdown, points the library's setting at it,
/// starts the marked process and lets KillProcess.Kill end it.
/// </summary>
class KillExample
{
    static void Main()
    {
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "KillExample")).FullName;
        string database = Path.Combine(folder, "essaver.sqlite");
        File.Delete(database);
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + database))
        {
            connection.Open();
            SQLiteCommand cmd = new SQLiteCommand("CREATE TABLE tblProcessUsages (ProcessName TEXT, ShutdownDatum TEXT); " +
                "INSERT INTO tblProcessUsages VALUES (@marked, @shutdown), (@unmarked, NULL)", connection);
            cmd.Parameters.AddWithValue("@marked", "essdemo.exe");
            cmd.Parameters.AddWithValue("@shutdown", DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            cmd.Parameters.AddWithValue("@unmarked", "notepad.exe");
            cmd.ExecuteNonQuery();
        }
        // Kill reads the file essaver.sqlite in the folder of this setting.
        RegistryAccess.SetStringRegistryValue("FILELOCATIONS", "DatabaseLocation", database);

        // A copy of sleep under the name in the marked entry.
        string program = Path.Combine(folder, "essdemo");
        File.Copy("/bin/sleep", program, true);
        Process process = Process.Start(program, "60");

        Console.WriteLine("Entries acted on: " + new KillProcess().Kill());
        Console.WriteLine("essdemo ended: " + process.WaitForExit(5000));
        Console.WriteLine("OS version: " + new OSVersion().OSVersionString);
    }
}
