// Stand-in for Easy Save 3 (ES3): raw text files in the data folder (Application.persistentDataPath),
// with one backup copy per file ("<file>.bak").
using System.IO;
using System.Text;
using UnityEngine;

public static class ES3
{
    // A file whose bytes are not valid UTF-8 text counts as damaged: reading it throws.
    static readonly Encoding Utf8 = new UTF8Encoding(false, true);

    static string Yol(string file) => Path.Combine(Application.persistentDataPath, file);

    public static bool FileExists(string file) => File.Exists(Yol(file));

    public static void SaveRaw(string text, string file) => File.WriteAllText(Yol(file), text, Utf8);

    // Throws FileNotFoundException when the file is missing, DecoderFallbackException when it is damaged.
    public static string LoadRawString(string file) => Utf8.GetString(File.ReadAllBytes(Yol(file)));

    public static void CreateBackup(string file) => File.Copy(Yol(file), Yol(file) + ".bak", true);

    // Puts the backup back in place of the file; false when there is no backup.
    public static bool RestoreBackup(string file)
    {
        if (!File.Exists(Yol(file) + ".bak"))
            return false;
        File.Copy(Yol(file) + ".bak", Yol(file), true);
        return true;
    }
}
