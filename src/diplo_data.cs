/// <summary>
/// Two nation names as strings, paired with a Diplomacy_Durum value.
/// </summary>
public class diplo_data {
    public string Kim;
    public string Kimle;
    public Diplomacy_Durum durumumuz;
}
