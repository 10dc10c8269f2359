/// <summary>
/// Two nation name strings, paired with a Diplomacy_Puan value instead of Diplomacy_Durum.
/// </summary>
public class diplomasipuandata {
    public string Kim;
    public string Kimle;
    public Diplomacy_Puan durumumuz;
}
