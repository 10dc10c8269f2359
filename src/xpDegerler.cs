using UnityEngine;

/// <summary>
/// OYUNCUNUN XP SEVİYELERİNE GÖRE YAPABİLECEĞİ İŞLERİ KONTROL EDER.
/// </summary>
public class xpDegerler : MonoBehaviour
{
    public static xpDegerler instance;
    /// <summary>
    /// xp seviyesi
    /// </summary>
    public int[] limitBanner;
    /// <summary>
    /// Başlangıç parası yüzdesi
    /// </summary>
    public int[] baslamaParaYuzde;
    /// <summary>
    /// Kaç tane atom bombası
    /// </summary>
    public int[] atombombasi;
    /// <summary>
    /// Orduya ekstra etkisi
    /// </summary>
    public int[] orduyaEtkiYuzdesi;
    /// <summary>
    /// Gelire ekstra etkisi
    /// </summary>
    public int[] gelireEtkiYuzdesi;
    /// <summary>
    /// Tahıl artışı
    /// </summary>
    public int[] tahilArti;
    /// <summary>
    /// Petrol artışı
    /// </summary>
    public int[] petrolArti;
    /// <summary>
    /// xp integerı
    /// </summary>
    int xp;
    /// <summary>
    /// xp_id integerı
    /// </summary>
    public int xp_id;
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    void Start()
    {

    }
    /// <summary>
    /// XP seviyesine göre XP ID'sini bulur.
    /// </summary>
    public void Xp_Id_Bul()
    {
        // PlayerPrefs.GetInt returns 0 when "xp" has never been saved, which gives level 0.
        xp = PlayerPrefs.GetInt("xp");
        // limitBanner needs at least 11 ascending entries, and each upper bound is inclusive. With
        // limits 100 and 250, xp 100 gives 0, 101 gives 1 and 250 gives 1. Anything above
        // limitBanner[10] gives 11.
        if (xp >= 0 && xp <= limitBanner[0])
        {
            xp_id = 0;
        }
        else if (xp > limitBanner[0] && xp <= limitBanner[1])
        {
            xp_id = 1;
        }
        else if (xp > limitBanner[1] && xp <= limitBanner[2])
        {
            xp_id = 2;
        }
        else if (xp > limitBanner[2] && xp <= limitBanner[3])
        {
            xp_id = 3;
        }
        else if (xp > limitBanner[3] && xp <= limitBanner[4])
        {
            xp_id = 4;
        }
        else if (xp > limitBanner[4] && xp <= limitBanner[5])
        {
            xp_id = 5;
        }
        else if (xp > limitBanner[5] && xp <= limitBanner[6])
        {
            xp_id = 6;
        }
        else if (xp > limitBanner[6] && xp <= limitBanner[7])
        {
            xp_id = 7;
        }
        else if (xp > limitBanner[7] && xp <= limitBanner[8])
        {
            xp_id = 8;
        }
        else if (xp > limitBanner[8] && xp <= limitBanner[9])
        {
            xp_id = 9;
        }
        else if (xp > limitBanner[9] && xp <= limitBanner[10])
        {
            xp_id = 10;
        }
        else if (xp > limitBanner[10])
        {
            xp_id = 11;
        }
        else if (xp < 0)
        {
            xp = 0;
            xp_id = 0;
        }
    }
}
