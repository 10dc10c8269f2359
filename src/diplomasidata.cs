/// <summary>
/// Same shape as diplo_data, but it holds ulusdata references instead of strings.
/// </summary>
public class diplomasidata {
    public ulusdata Kim;
    public ulusdata Kimle;
    public Diplomacy_Durum durumumuz;
}
