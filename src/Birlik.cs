/*
 * Holds one union's shared resource pools and decides which member country holds the right to
 * them. Awake keeps the first instance as the static one, Start resets the list and the per-turn
 * rates, and each call to Adim_Kontrol adds one turn's rates to the pools and moves the right
 * along the member list every fifteen turns.
 */
using System.Collections.Generic;
using UnityEngine;

public class Birlik : MonoBehaviour {

    public static Birlik instance;

    public string birlik_adi;
    public string birlik_scene;
    public int birlik_id;

    public string[] olabilecek_ulkeler;
    public string[] birlik_uyeleri;

    public List<ulus> uyeler;

    public bool birlik_aktifmi;
    public ulus siradaki_hak;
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

    // Use this for initialization
    void Awake () {
        // Only the first Birlik to wake is kept in instance, so later copies never replace it.
        if (instance == null) {
            instance = this;
        }
	}
	
    void Start() {
        uyeler = new List<ulus>();

        // Rates are set here in Start, so any value given these fields in the Inspector is
        // replaced.
        adim_basi_para = 30000;
        adim_basi_tahil = 10000;
        adim_basi_petrol = 200;
        adim_basi_piyade = 10000;
        adim_basi_tank = 20;
        adim_basi_fatar = 20;
        adim_basi_helikopter = 3;
        adim_basi_jet = 2;

        hak_sayaci = 15;
    }

    /// <summary>
    /// One turn of the union: each pool grows by its rate and, when the counter runs out, the
    /// right passes to the next member, round the list.
    /// </summary>
    public void Adim_Kontrol() {
        biriken_toplam_para += adim_basi_para;
        biriken_toplam_tahil += adim_basi_tahil;
        biriken_toplam_petrol += adim_basi_petrol;
        biriken_toplam_piyade += adim_basi_piyade;
        biriken_toplam_tank += adim_basi_tank;
        biriken_toplam_fatar += adim_basi_fatar;
        biriken_toplam_helikopter += adim_basi_helikopter;
        biriken_toplam_jet += adim_basi_jet;

        hak_sayaci--;
        if (hak_sayaci == 0) {
            // With 3 members and siradaki_hak_id 2, this gives (2+1) % 3 = 0, wrapping back to the
            // first member; uyeler must hold at least one member when the counter reaches zero.
            siradaki_hak_id = (siradaki_hak_id + 1) % uyeler.Count;
            siradaki_hak = uyeler[siradaki_hak_id];
            // Resetting to 15 means the right passes once every fifteen calls.
            hak_sayaci = 15;
        }
    }
}
