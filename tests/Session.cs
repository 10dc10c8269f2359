// A player's session for the tests: a fresh data folder, the program's start through the host,
// and the commands that a player types, with what the host printed.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Session
{
    readonly StringWriter output = new StringWriter();

    public string DataFolder { get; }

    public Session(string dataFolder = null)
    {
        DataFolder = dataFolder ?? Directory.CreateTempSubdirectory("game-test").FullName;
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", DataFolder);
        EngineHost.Out = output;
        EngineHost.Seed(1);
        Host.Start();
    }

    /// <summary>Runs the commands and answers what the host printed for them.</summary>
    public string Run(params string[] lines)
    {
        output.GetStringBuilder().Clear();
        foreach (string line in lines)
        {
            Host.Command(line);
        }
        return output.ToString();
    }

    /// <summary>The value printed for one field by `show Type`.</summary>
    public string Show(string type, string field)
    {
        foreach (string line in Run("show " + type).Split('\n'))
        {
            if (line.TrimStart().StartsWith(field + ": ")) return line.Trim().Substring(field.Length + 2);
        }
        return null;
    }
}
