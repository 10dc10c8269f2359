/*
 * Plain data record with public fields only. It holds a flag, a string and integer pair, a
 * counter, two matching groups of eight integers (adim_basi_* and biriken_toplam_*), and two
 * string lists.
 */
using System.Collections.Generic;

public class birlikdata {
    public bool birlik_aktifmi;
    public string siradaki_hak;
    public int siradaki_hak_id;
    public int hak_sayaci;
    public int adim_basi_para;
    public int adim_basi_tahil;
    public int adim_basi_petrol;
    public int adim_basi_piyade;
    public int adim_basi_tank;
    public int adim_basi_fatar;
    public int adim_basi_helikopter;
    public int adim_basi_jet;
    public int biriken_toplam_para;
    public int biriken_toplam_tahil;
    public int biriken_toplam_petrol;
    public int biriken_toplam_piyade;
    public int biriken_toplam_tank;
    public int biriken_toplam_fatar;
    public int biriken_toplam_helikopter;
    public int biriken_toplam_jet;
    /// <summary>
    /// Both lists start empty rather than null, so code can append to a newly constructed instance
    /// without a null check.
    /// </summary>
    public List<string> birlik_uyeleri = new List<string>();
    public List<string> uyeler = new List<string>();
}
