/*
 * Plain data record with public fields and no behaviour. It holds a string isim, a list of
 * bolgedata, many integer and bool fields, and four string lists. Other code reads and writes the
 * fields directly.
 */
using System.Collections.Generic;

public class ulusdata {
    public string isim;
    /// <summary>
    /// ub has no initializer, so it stays null until code assigns it, unlike the four string lists
    /// below.
    /// </summary>
    public List<bolgedata> ub;
    public int um;
    public bool dybt;
    public int ubp;
    public bool kum;
    public int uns;
    public bool aymt;
    public int ubks;
    public bool ubk;
    public string ubas;
    public string ubis;
    public string ubka;
    public int ues;
    public int sd;
    public int ukas;
    public bool us;
    public bool udyba;
    public bool utkd;
    public bool ubais;
    public int ucl;
    public int uacl;
    public int uhmy;
    public int uomy;
    public int utm;
    public int utus;
    public int utum;
    public int upm;
    public int upus;
    public int upum;
    public int uhaes;
    public bool udav;
    public int udavs;
    public int ulus_baskent_yildiz_sayisi;
    public bool isBirliktemi;
    public string ulusun_birligi;
    public int ulus_birlik_puani;
    public int ulus_bakir_miktari;
    public int ulus_elmas_miktari;
    public int ulus_demir_miktari;
    public int ulus_tank_level;
    public int ulus_fatar_level;
    public int ulus_helikopter_level;
    public int ulus_jet_level;
    public int ulus_kac_nukleer_atti;
    public bool ulus_naturalmi;
    /// <summary>
    /// The string lists start empty, so code can append to a newly constructed instance without a
    /// null check.
    /// </summary>
    public List<string> ud = new List<string>();
    public List<string> dos = new List<string>();
    public List<string> dy = new List<string>();
    public List<string> ate = new List<string>();
}
