// A player's session for the tests: a fresh data folder, the program's start through the host,
// and the commands that a player types, with what the host printed.
using System;
using System.IO;
using System.Linq;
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

    /// <summary>A new game as that nation, after the menu settings given (e.g. the sandbox toggle).</summary>
    public static Session NewGame(string nation, params string[] settings)
    {
        var s = new Session();
        s.Run(settings);
        s.Run("click Menu.Play_Now", "set ulus_secim.dropdown " + nation, "click ulus_secim.Oyunu_Baslat", "wait 2",
            "click Tiklamaa.FlytoCountry");
        return s;
    }

    /// <summary>A turn; a battle result panel that holds it (a battle of the player's) is closed.</summary>
    public string Turn()
    {
        string o = Run("click Tiklamaa.Sonraki_Sira", "wait 3");
        for (int i = 0; i < 10 && Oyunn.Oyun_Modu == Oyun_Modları.Sira; i++)
        {
            o += Run(Time.timeScale == 0 ? "click panelSaldiriSonuc.Close" : "wait 3");
        }
        return o;
    }

    public static ulus Nation(string region) => GameObject.Find(region).GetComponent<bolge>().bolgenin_ulusu;

    public static int Piyade(string region) => GameObject.Find(region).GetComponent<piyade>().bolgenin_piyade_sayisi;

    /// <summary>The digits of a shown amount ("$ 70.000" is 70000).</summary>
    public static int Number(string shown) => int.Parse(new string(shown.Where(char.IsDigit).ToArray()));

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
