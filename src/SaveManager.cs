/*
 * Saves and restores a map strategy game's whole state as one raw text file per scenario, written
 * and read through ES3 with a backup copy. A save builds a SaveSahne snapshot in this order:
 * nations with their diplomacy entries and points, then regions with their campaigns, then one
 * record of singleton settings, then unions and ceasefires. That snapshot is serialized with
 * DeSerialize and written by Write_File. Loading first starts a fresh game through ulus_secim and
 * reads the file, converting old long keys to short ones. It then pushes each record back onto
 * scene objects found by GameObject name, and ends by hiding the HUD panels and relabelling and
 * repainting the map. The scenario number read in Start picks the file name for both saving and
 * loading, and sahne, verim and old_Version carry state between these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WorldMapStrategyKit;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using KetosGames.SceneTransition;

/// <summary>
/// Scene component that owns saving and loading; other code reaches it through the static instance
/// and calls Save_Tiklandi, Auto_Save or Load.
/// </summary>
public class SaveManager : MonoBehaviour
{
    /// <summary>
    /// Awake assigns this only while it is null, so the first SaveManager to wake keeps the slot;
    /// later copies do not replace it and are not destroyed.
    /// </summary>
    public static SaveManager instance;
    /// <summary>
    /// Taken from WMSK.instance in Start, so Ulke_Adini_Degistir can only run after Start has.
    /// </summary>
    private WMSK map;

    ulus_secim us;
    /// <summary>
    /// Its Button is made non-interactable in Start when the current scenario has no save file, and
    /// again by Load_Yap while a load is starting.
    /// </summary>
    public GameObject textload;
    /// <summary>
    /// Disabled by Save_Yap and never re-enabled here, since a manual save ends by loading the Main
    /// scene.
    /// </summary>
    public Button saveButton;
    /// <summary>
    /// Apart from p_autosave, load_text and save_text_, every GameObject field from here down to
    /// p_ayarlar is switched off by Panel_Kapat after a load.
    /// </summary>
    public GameObject flytoMyCountry;
    public GameObject p_nufus;
    public GameObject p_sinir;
    public GameObject p_diplomacy;
    public GameObject p_skorlar;
    public GameObject p_siraylaoynat;
    public GameObject p_pause;
    public GameObject p_money;
    public GameObject p_nuclear;
    public GameObject p_upgrade;
    /// <summary>
    /// Shown for two seconds by AutoSaved after each auto save.
    /// </summary>
    public GameObject p_autosave;
    public GameObject p_elmas;
    /// <summary>
    /// Activated by Load_Yap as the loading notice.
    /// </summary>
    public GameObject load_text;
    /// <summary>
    /// Activated by Save_Yap as the saving notice.
    /// </summary>
    public GameObject save_text_;
    public GameObject p_haber;
    public GameObject p_oyunBil;
    public GameObject p_birlikButon;
    public GameObject button_maden;
    /// <summary>
    /// The snapshot being written or read. Each save assigns a new empty one, and Load_Baslasin
    /// replaces it with the deserialized file.
    /// </summary>
    SaveSahne sahne;
    public GameObject p_hibelerim;
    public GameObject p_my_diplomasi;
    public GameObject p_year;
    public GameObject p_fabrika;
    public GameObject p_uretim;
    public GameObject p_banka;
    public GameObject button_sol_ac_kapa;
    public GameObject p_sol;
    public GameObject p_ust;
    public GameObject button_diplomasi_puanlari;
    public GameObject p_h_memnuniyet;
    public GameObject p_o_memnuniyet;
    public GameObject p_ayarlar;
    /// <summary>
    /// Saved in array order and restored by position in Export_Birlik, so the array's order must
    /// match between save and load. A file holding more union entries than this array has length
    /// cannot be restored.
    /// </summary>
    public Birlik[] birlikler;
    /// <summary>
    /// Reset to 0 in Start; this is separate from each nation's own sandbox_durum, which
    /// Import_Ulus and Export_Ulus carry.
    /// </summary>
    public int sandbox_durum;

    public bool birlikAktifmi;
    /// <summary>
    /// Read from the "Senaryo" PlayerPrefs key in Start. Values 1 to 4 each have their own file,
    /// and any other value, including 0 when the key is missing, uses settings.txt, the same file
    /// as scenario 1.
    /// </summary>
    public int hangi_senaryo = 0;
    /// <summary>
    /// Holds the text the last Read_File produced. When both the read and the backup restore fail,
    /// it keeps whatever it held before.
    /// </summary>
    string verim;

    /// <summary>
    /// Set by Read_File when the text still used long keys, and it picks the older diplomacy list
    /// in Load_Baslasin. Nothing here sets it back to false, so it stays true for later loads by
    /// this instance.
    /// </summary>
    bool old_Version;
    void Awake()
    {   
        if (instance == null)
        {
            instance = this;
        }
    }
    /// <summary>
    /// Prepares PlayerPrefs keys and disables the load button when the chosen scenario has no save
    /// file yet.
    /// </summary>
    void Start()
    {
        map = WMSK.instance;

        // Makes sure "IKYapildi" exists; every save sets it to 1.
        if (PlayerPrefs.HasKey("IKYapildi"))
        {
            // The value read here is discarded; only the existence of the key matters.
            PlayerPrefs.GetInt("IKYapildi");
        }
        else
        {
            PlayerPrefs.SetInt("IKYapildi", 0);
        }

        // GetInt returns 0 when "Senaryo" was never set, which falls to the final else branch and
        // checks settings.txt.
        hangi_senaryo = PlayerPrefs.GetInt("Senaryo");

        // Each scenario adds one more "s" to the file name, and Write_File and Read_File use the
        // same mapping. A file name changed here must be changed in both of them too.
        if (hangi_senaryo == 1)
        {
            if (ES3.FileExists("settings.txt"))
            {

            }
            else
            {
                // The branches with an existing file do nothing, so the button keeps whatever
                // interactable state it had in the scene.
                textload.GetComponent<Button>().interactable = false;
            }
        }
        else if (hangi_senaryo == 2)
        {
            if (ES3.FileExists("settingss.txt"))
            {

            }
            else
            {
                textload.GetComponent<Button>().interactable = false;
            }
        }
        else if (hangi_senaryo == 3)
        {
            if (ES3.FileExists("settingsss.txt"))
            {

            }
            else
            {
                textload.GetComponent<Button>().interactable = false;
            }
        }
        else if (hangi_senaryo == 4)
        {
            if (ES3.FileExists("settingssss.txt"))
            {

            }
            else
            {
                textload.GetComponent<Button>().interactable = false;
            }
        }
        else
        {
            if (ES3.FileExists("settings.txt"))
            {

            }
            else
            {
                textload.GetComponent<Button>().interactable = false;
            }
        }
        // Cleared on every scene start; loads do not restore this field.
        sandbox_durum = 0;

        // Whatever the key held, the line after this block sets it to 0. So it reads 1 in this
        // scene only after Load_Baslasin has run.
        if (PlayerPrefs.HasKey("LoaddanGeliyor"))
        {
            PlayerPrefs.GetInt("LoaddanGeliyor");
        }
        else
        {
            PlayerPrefs.SetInt("LoaddanGeliyor", 0);
        }

        PlayerPrefs.SetInt("LoaddanGeliyor", 0);   
    }
    /// <summary>
    /// Button entry point for a manual save: it shows the saving notice, disables the button, waits
    /// one second, then saves and leaves the scene.
    /// </summary>
    public void Save_Tiklandi()
    {
        StartCoroutine(Save_Yap());
    }
    /// <summary>
    /// The one-second wait uses scaled time, so with Time.timeScale at 0 the save never starts.
    /// </summary>
    IEnumerator Save_Yap()
    {  
        save_text_.SetActive(true);
        saveButton.interactable = false;
        yield return new WaitForSeconds(1.0f);
        Save();
    }
    /// <summary>
    /// Starts the save coroutine directly, without the notice, the button lock or the delay that
    /// Save_Tiklandi adds.
    /// </summary>
    public void Save()
    {
        StartCoroutine(fonk());
    }
    /// <summary>
    /// Builds the snapshot, writes it and marks the stored format. It may then show an ad, and it
    /// always ends by loading the Main scene.
    /// </summary>
    public IEnumerator fonk()
    {
        sahne = new SaveSahne();
        // Diplomacy entries and diplomacy points are collected per nation that holds them. If both
        // nations of a pair hold an entry, it is written twice, and each copy is applied to both
        // sides on load.
        foreach (ulus a in Tercihler.butun_uluslar)
        {
            sahne.uluslar_data.Add(Import_Ulus(a));
            foreach (Diplomacy diplo in a.diplomacy_iliskiler)
            {
                sahne.diplo_data_.Add(Import_Diplomasi(diplo));
            }
            foreach (DiplomacyPuan diplo in a.diplomacy_puanlar)
            {
                sahne.diplomasi_puan_data.Add(Import_Diplomasi_Puan(diplo));
            }
        }
        foreach (bolge c in Tercihler.butun_bolgeler)
        {
            // Import_Bolge embeds a full snapshot of the owner nation inside each region record,
            // so a nation's data is stored once in uluslar_data and again for each region it owns.
            sahne.bolgeler_data.Add(Import_Bolge(c));
            foreach (Sefer d in c.bolgenin_seferleri)
            {
                // Campaign records embed full snapshots of both regions and of the attacking
                // nation, and Export_Sefer applies those again on load.
                sahne.sefer_data.Add(Import_Sefer(d));
            }
        }
        // diger_data is a list, but a save adds exactly one entry and Load_Baslasin reads only
        // index 0.
        sahne.diger_data.Add(Import_Diger());
        foreach (Birlik a in birlikler)
        {
            sahne.birlik_data.Add(Import_Birlik(a));
        }
        foreach (AteskesList ateskes in Ateskesler.instance.ateskes_listesi)
        {
            sahne.ateskes_data.Add(Import_Ateskes(ateskes));
        }
        // The argument is evaluated first, so the snapshot is serialized in this frame. ES3 writes
        // the file and the backup synchronously when StartCoroutine runs the start of Write_File,
        // and the yield waits only for its 0.3 second delay.
        yield return StartCoroutine(Write_File(DeSerialize.Serialize(sahne).ToString()));
        // Marks the stored text as already in the short-key format.
        PlayerPrefs.SetInt("IKYapildi", 1);
        // With "Reklam" set to 1 the ad call is made just before the scene load. Reklamlar does
        // not wait for the ad to finish.
        if (PlayerPrefs.GetInt("Reklam") == 1)
        {
            Reklamlar();
        }
        // Leaving the scene ends this component, so any code that must run after a save has to
        // come before this line.
        SceneLoader.LoadScene("Main");
    }
    /// <summary>
    /// Saves the same snapshot as Save, but stays in the scene and flashes the autosave notice
    /// instead of loading Main.
    /// </summary>
    public void Auto_Save()
    {
        StartCoroutine(fonks());
    }
    /// <summary>
    /// Duplicates fonk up to the write. Any list added to the snapshot in one of them must be added
    /// to the other, or manual saves and auto saves will produce different files.
    /// </summary>
    public IEnumerator fonks()
    {
        sahne = new SaveSahne();
        foreach (ulus a in Tercihler.butun_uluslar)
        {
            sahne.uluslar_data.Add(Import_Ulus(a));
            foreach (Diplomacy diplo in a.diplomacy_iliskiler)
            {
                sahne.diplo_data_.Add(Import_Diplomasi(diplo));
            }
            foreach (DiplomacyPuan diplo in a.diplomacy_puanlar)
            {
                sahne.diplomasi_puan_data.Add(Import_Diplomasi_Puan(diplo));
            }
        }
        foreach (bolge c in Tercihler.butun_bolgeler)
        {
            sahne.bolgeler_data.Add(Import_Bolge(c));
            foreach (Sefer d in c.bolgenin_seferleri)
            {
                sahne.sefer_data.Add(Import_Sefer(d));
            }
        }
        sahne.diger_data.Add(Import_Diger());
        foreach (Birlik a in birlikler)
        {
            sahne.birlik_data.Add(Import_Birlik(a));
        }
        foreach (AteskesList ateskes in Ateskesler.instance.ateskes_listesi)
        {
            sahne.ateskes_data.Add(Import_Ateskes(ateskes));
        }
        yield return StartCoroutine(Write_File(DeSerialize.Serialize(sahne).ToString()));
        PlayerPrefs.SetInt("IKYapildi", 1);
        // Started as its own coroutine, so fonks finishes without waiting for the two-second
        // notice.
        StartCoroutine(AutoSaved());
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.2f);
    }
    /// <summary>
    /// Uses scaled time, so the notice stays up as long as Time.timeScale is 0.
    /// </summary>
    IEnumerator AutoSaved()
    {
        p_autosave.SetActive(true);
        yield return new WaitForSeconds(2.0f);
        p_autosave.SetActive(false);
    }
    /// <summary>
    /// Makes EasyAds' availability call and then its video call, in that order, on the EasyAds
    /// singleton.
    /// </summary>
    void Reklamlar()
    {
        EasyAds.Instance._isUnityAdsAvailable();
        EasyAds.Instance._showUnityAdsVideoAd();
    }
    /// <summary>
    /// Button entry point for loading: it shows the loading notice, disables the load button, waits
    /// one second and restores the saved game.
    /// </summary>
    public void Load()
    {
        StartCoroutine(Load_Yap());
    }
    /// <summary>
    /// Uses scaled time like Save_Yap, so the load waits while Time.timeScale is 0.
    /// </summary>
    IEnumerator Load_Yap()
    {
        load_text.SetActive(true);
        textload.gameObject.GetComponent<Button>().interactable = false;
        yield return new WaitForSeconds(1.0f);
        Load_Baslasin();
    }
    /// <summary>
    /// The order matters. StartGame sets up a fresh game first, and then the loaded values
    /// overwrite it. Nations come before regions, diplomacy, campaigns and ceasefires, because
    /// those look nations up by name. Export_Diger comes before the unions, and the relabel and
    /// repaint run last because they read the restored owners and colours.
    /// </summary>
    public void Load_Baslasin()
    {
        // Set before StartGame, so the flag already reads 1 while start_game runs.
        PlayerPrefs.SetInt("LoaddanGeliyor", 1);
        StartGame();
        // Read_File may also rewrite the file in short-key form before this deserializes it.
        sahne = DeSerialize.Deserialize<SaveSahne>(Read_File());
        // Export_Ulus finds each nation by name in the scene and returns that existing object. The
        // list therefore ends up holding the scene's nations in file order, with a null for any
        // null record.
        Tercihler.butun_uluslar.Clear();
        foreach (ulusdata a in sahne.uluslar_data)
        {
            Tercihler.butun_uluslar.Add(Export_Ulus(a));
        }
        foreach (bolgedata b in sahne.bolgeler_data)
        {
            // Each region record carries its owner's snapshot, which Export_Bolge applies again
            // before handing the nation to Ulus_Degistir.
            Export_Bolge(b);
        }
        // Files converted from the long-key format hold their relations in diplomasi_data, whose
        // records embed whole nation snapshots. Newer files use diplo_data_, which stores only the
        // two nation names.
        if (old_Version)
        {
            foreach (diplomasidata a in sahne.diplomasi_data)
            {
                Export_Diplomasi(a);
            }
        }
        else
        {
            foreach (diplo_data a in sahne.diplo_data_)
            {
                Export_Diplomasi(a);
            }
        }
        // Each point record is applied to both nations, the same way as the relations above.
        foreach (diplomasipuandata a in sahne.diplomasi_puan_data)
        {
            Export_Diplomasi_Puan(a);
        }
        // Rebuilt campaigns are appended to their source region's list; this method does not clear
        // those lists first.
        foreach (seferdata se in sahne.sefer_data)
        {
            Export_Sefer(se);
        }
        // Ceasefires are appended to Ateskesler's list as it stands after StartGame; this method
        // does not clear it first.
        foreach (ateskesdata ates in sahne.ateskes_data)
        {
            Export_Ateskes(ates);
        }
        // Throws when the file holds no diger entry, since index 0 is read without a check.
        Export_Diger(sahne.diger_data[0]);
        // A union's position in birlik_data is used as its index into birlikler. For example, the
        // third saved union is restored onto birlikler[2].
        int id = 0;
        foreach (birlikdata a in sahne.birlik_data)
        {
            Export_Birlik(a, id);
            id++;
        }
        // Called once every nation holds its loaded money.
        panelMoney.Parayi_Guncelle();
        Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
        Panel_Kapat();
        Ulke_Adini_Degistir();
    }

    /// <summary>
    /// Hides the HUD panels and buttons listed in the fields above, leaving only the load, save and
    /// autosave notices untouched.
    /// </summary>
    void Panel_Kapat()
    {
        p_nufus.SetActive(false);
        p_sinir.SetActive(false);
        p_diplomacy.SetActive(false);
        p_skorlar.SetActive(false);
        p_siraylaoynat.SetActive(false);
        p_pause.SetActive(false);
        flytoMyCountry.SetActive(false);
        p_money.SetActive(false);
        p_birlikButon.SetActive(false);
        button_maden.SetActive(false);
        button_diplomasi_puanlari.SetActive(false);
        p_nuclear.SetActive(false);
        p_haber.SetActive(false);
        p_oyunBil.SetActive(false);
        p_upgrade.SetActive(false);
        p_elmas.SetActive(false);
        p_hibelerim.SetActive(false);
        p_ayarlar.SetActive(false);
        p_h_memnuniyet.SetActive(false);
        p_o_memnuniyet.SetActive(false);
        p_my_diplomasi.SetActive(false);
        p_year.SetActive(false);
        p_fabrika.SetActive(false);
        p_uretim.SetActive(false);
        p_banka.SetActive(false);
        button_sol_ac_kapa.SetActive(false);
        p_sol.SetActive(false);
        p_ust.SetActive(false);
    }
    /// <summary>
    /// Writes the text to the scenario's file and then backs up that same file. The backup
    /// therefore always matches the text just written, and Read_File falls back to it when a read
    /// throws.
    /// </summary>
    public IEnumerator Write_File(string veri)
    {
        if (hangi_senaryo == 1)
        {
            ES3.SaveRaw(veri, "settings.txt");
            ES3.CreateBackup("settings.txt");
        }
        else if (hangi_senaryo == 2)
        {
            ES3.SaveRaw(veri, "settingss.txt");
            ES3.CreateBackup("settingss.txt");
        }
        else if (hangi_senaryo == 3)
        {
            ES3.SaveRaw(veri, "settingsss.txt");
            ES3.CreateBackup("settingsss.txt");
        }
        else if (hangi_senaryo == 4)
        {
            ES3.SaveRaw(veri, "settingssss.txt");
            ES3.CreateBackup("settingssss.txt");
        }
        else
        {
            ES3.SaveRaw(veri, "settings.txt");
            ES3.CreateBackup("settings.txt");
        }
        // Only callers that yield on this coroutine wait for the 0.3 seconds; the file work has
        // already finished by this point.
        yield return new WaitForSeconds(0.3f);
    }
    /// <summary>
    /// Reads the current scenario's file and trims whitespace. If the read throws, the backup is
    /// restored and read instead.
    /// </summary>
    public string Read_File()
    {
        // Each branch tries the file once and falls back to the backup only when the read or the
        // Trim throws. Text that reads without an exception is returned even if it cannot be
        // deserialized.
        if (hangi_senaryo == 1)
        {
            try
            {
                verim = ES3.LoadRawString("settings.txt");
                verim = verim.Trim();
            }
            catch
            {
                // RestoreBackup returns false when there is no backup to restore, and verim then
                // keeps its earlier value.
                if (ES3.RestoreBackup("settings.txt"))
                {
                    verim = ES3.LoadRawString("settings.txt").Trim();
                    Debug.Log("Backup restored");
                }
                else
                {
                    Debug.Log("Backup could not be restored");
                }
            }

        }
        else if (hangi_senaryo == 2)
        {
            try
            {
                verim = ES3.LoadRawString("settingss.txt");
                verim = verim.Trim();
            }
            catch
            {
                if (ES3.RestoreBackup("settingss.txt"))
                {
                    verim = ES3.LoadRawString("settingss.txt").Trim();
                    Debug.Log("Backup restored");
                }
                else
                {
                    Debug.Log("Backup could not be restored");
                }
            }

        }

        else if (hangi_senaryo == 3)
        {
            try
            {
                verim = ES3.LoadRawString("settingsss.txt");
                verim = verim.Trim();
            }
            catch
            {
                if (ES3.RestoreBackup("settingsss.txt"))
                {
                    verim = ES3.LoadRawString("settingsss.txt").Trim();
                    Debug.Log("Backup restored");
                }
                else
                {
                    Debug.Log("Backup could not be restored");
                }
            }

        }

        else if (hangi_senaryo == 4)
        {
            try
            {
                verim = ES3.LoadRawString("settingssss.txt");
                verim = verim.Trim();
            }
            catch
            {
                if (ES3.RestoreBackup("settingssss.txt"))
                {
                    verim = ES3.LoadRawString("settingssss.txt").Trim();
                    Debug.Log("Backup restored");
                }
                else
                {
                    Debug.Log("Backup could not be restored");
                }
            }

        }
        else
        {
            try
            {
                verim = ES3.LoadRawString("settings.txt");
                verim = verim.Trim();
            }
            catch
            {
                if (ES3.RestoreBackup("settings.txt"))
                {
                    verim = ES3.LoadRawString("settings.txt").Trim();
                    Debug.Log("Backup restored");
                }
                else
                {
                    Debug.Log("Backup could not be restored");
                }
            }
            
        }

        // A text that still holds the long keys ("ulus_money" marks them) is converted to short keys
        // and written back at once. That also overwrites the backup. Each scenario's file is
        // checked on its own.
        if (verim.IndexOf("ulus_money") != -1)
        {
            // Write_File runs synchronously up to its wait, so the converted text and a new backup
            // are on disk before this method returns.
            old_Version = true;
            verim = Eskileri_Degistir(verim);
            StartCoroutine(Write_File(verim));
        }
        return verim;
    }

    /// <summary>
    /// Converts long field names to short ones with plain substring replacement over the whole
    /// text. A key must be replaced before any shorter key that is part of it. For example,
    /// "ulusun_baskenti_kim_aldi" becomes "ubka", but if "ulusun_baskenti" ran first the text would
    /// read "ubas_kim_aldi" and the field would be lost. Any value that contains one of these names
    /// is rewritten as well.
    /// </summary>
    string Eskileri_Degistir(string veri_)
    {
        // Returns the text unchanged when "ulus_money" is absent. Read_File makes the same check
        // before calling, so from there this path is not taken.
        if (veri_.IndexOf("ulus_money") != -1)
        {
            veri_ = veri_.Replace("ulus_money", "um");
        }
        else
        {
            return veri_;
        }
        veri_ = veri_.Replace("ulusun_bolgeleri", "ub");
        veri_ = veri_.Replace("ulusun_dusmanlari", "ud");
        veri_ = veri_.Replace("dostlar", "dos");
        veri_ = veri_.Replace("dostluk_yapilabilecekler", "dy");
        veri_ = veri_.Replace("dost_yaptim_mi_turda", "dybt");
        veri_ = veri_.Replace("ulus_baslangic_puani", "ubp");
        veri_ = veri_.Replace("kendi_ulusum_mu", "kum");
        veri_ = veri_.Replace("ulusun_nukleer_sayisi", "uns");
        veri_ = veri_.Replace("ateskes_teklif_edilenler", "ate");
        veri_ = veri_.Replace("ateskes_yaptim_mi_turda", "aymt");
        veri_ = veri_.Replace("ulus_baskenti_kaybettiyse_say", "ubks");
        // Runs after the "_say" form above, and the capital keys below run longest-first for the
        // same reason.
        veri_ = veri_.Replace("ulus_baskenti_kaybettimi", "ubk");
        veri_ = veri_.Replace("ulusun_baskenti_ilk_sahibi", "ubis");
        veri_ = veri_.Replace("ulusun_baskenti_kim_aldi", "ubka");
        veri_ = veri_.Replace("ulusun_baskenti", "ubas");
        veri_ = veri_.Replace("ulusun_elmas_sayisi", "ues");
        veri_ = veri_.Replace("sandbox_durum", "sd");
        veri_ = veri_.Replace("ulus_kac_adim_saldirmadi", "ukas");
        veri_ = veri_.Replace("ulus_savastami", "us");
        veri_ = veri_.Replace("ulus_dusman_yaptimi_bu_adim", "udyba");
        veri_ = veri_.Replace("ulus_tum_komsularla_dostmu", "utkd");
        veri_ = veri_.Replace("ulus_baskenti_almak_icin_saldirdimi", "ubais");
        veri_ = veri_.Replace("ulusun_casus_level", "ucl");
        veri_ = veri_.Replace("ulusun_anticasus_level", "uacl");
        veri_ = veri_.Replace("ulusun_halk_memnuniyet_yuzde", "uhmy");
        veri_ = veri_.Replace("ulusun_ordu_memnuniyet_yuzde", "uomy");
        veri_ = veri_.Replace("ulusun_tahil_miktari", "utm");
        veri_ = veri_.Replace("ulusun_tahil_uretim_seviye", "utus");
        veri_ = veri_.Replace("ulusun_tahil_uretim_miktari", "utum");
        veri_ = veri_.Replace("ulusun_petrol_miktari", "upm");
        veri_ = veri_.Replace("ulusun_petrol_uretim_seviye", "upus");
        veri_ = veri_.Replace("ulusun_petrol_uretim_miktari", "upum");
        veri_ = veri_.Replace("ulusun_hibe_almadigi_el_sayisi", "uhaes");
        veri_ = veri_.Replace("ulus_destekAskeri_verdimi_say", "udavs");
        // The "_say" form is replaced first, or it would become "udav_say".
        veri_ = veri_.Replace("ulus_destekAskeri_verdimi", "udav");
        veri_ = veri_.Replace("bolgenin_ulusu", "bul");
        veri_ = veri_.Replace("bolge_countryIndex", "bcind");
        veri_ = veri_.Replace("bolge_geliri_baslangic", "bgbas");
        // The "_baslangic" form is replaced first, or it would become "bgel_baslangic".
        veri_ = veri_.Replace("bolge_geliri", "bgel");
        veri_ = veri_.Replace("denize_kiyisi_var", "dkvar");
        veri_ = veri_.Replace("superGucmu", "sguc");
        veri_ = veri_.Replace("bolgenin_piyade_sayisi", "bpsay");
        veri_ = veri_.Replace("bolgenin_gosterilecek_piyade_sayisi", "bgpsay");
        veri_ = veri_.Replace("bolgenin_tank_sayisi", "btsay");
        veri_ = veri_.Replace("bolgenin_gosterilecek_tank_sayisi", "bgtsay");
        veri_ = veri_.Replace("bolgenin_fuzeAtar_sayisi", "bfasay");
        veri_ = veri_.Replace("bolgenin_gosterilecek_fuzeAtar_sayisi", "bgfasay");
        veri_ = veri_.Replace("bolgenin_antiTanksayisi", "batsay");
        veri_ = veri_.Replace("bolgenin_antiFuzeAtarsayisi", "bafasay");
        veri_ = veri_.Replace("bolgenin_helikopter_sayisi", "bhsay");
        veri_ = veri_.Replace("bolgenin_gosterilecek_helikopter_sayisi", "bghsay");
        veri_ = veri_.Replace("bolgenin_jet_sayisi", "bjsay");
        veri_ = veri_.Replace("bolgenin_gosterilecek_jet_sayisi", "bgjsay");
        veri_ = veri_.Replace("bolgenin_ucaksavar_sayisi", "busay");
        veri_ = veri_.Replace("bolgenin_tasimaGemisi_sayisi", "btgsay");
        veri_ = veri_.Replace("bolgenin_gosterilecek_tasimaGemisi_sayisi", "bgtgsay");
        veri_ = veri_.Replace("bolge_ismi", "bis");
        veri_ = veri_.Replace("bolge_orduGelistirme_toplam_etkisi", "bogtetki");
        veri_ = veri_.Replace("bolge_ekonomiGelistirme_toplam_etkisi", "begtetki");
        veri_ = veri_.Replace("bolgenin_egitim_merkezi_level", "bemlvl");
        veri_ = veri_.Replace("bolgenin_savunma_sanayi_level", "bsslvl");
        veri_ = veri_.Replace("bolgenin_tatbikat_merkezi_level", "btmlvl");
        veri_ = veri_.Replace("bolgenin_ticaret_merkezi_level", "bticmlvl");
        veri_ = veri_.Replace("bolgenin_yeralti_kaynagi_level", "byklvl");
        veri_ = veri_.Replace("bolgenin_uydu_level", "bulvl");
        veri_ = veri_.Replace("bolgenin_arge_level", "balvl");
        veri_ = veri_.Replace("bolgenin_enerji_santrali_level", "beslvl");
        veri_ = veri_.Replace("bolgenin_tarim_level", "btlvl");
        veri_ = veri_.Replace("bolgenin_gida_level", "bglvl");
        veri_ = veri_.Replace("bolgenin_saglik_level", "bslvl");
        veri_ = veri_.Replace("bolge_nufusu", "bnuf");
        // Set here although the caller writes the converted text afterwards.
        PlayerPrefs.SetInt("IKYapildi", 1);
        return veri_;
    }

    /// <summary>
    /// Runs the new-game setup; Load_Baslasin then overwrites its state with the file's.
    /// </summary>
    void StartGame()
    {
        ulus_secim.instance.start_game();
    }

    /// <summary>
    /// Writes map labels for regions that are not a capital, using the owner's name. For the
    /// player's own nation it uses the manual name when "ManuelName" is 1 and the name is not
    /// empty, as a new game does (ulus_secim.Ulke_Adini_Degistir). Capitals keep their
    /// current label unless the manual name is written to the player's capital below.
    /// </summary>
    void Ulke_Adini_Degistir()
    {
        foreach (bolge b in Tercihler.butun_bolgeler)
        {
            // Capitals are skipped here, so they keep whatever label they had until the
            // manual-name step below.
            if (b.bolgenin_ulusu.ulusun_baskenti != b)
            {
                // For the player's nation the manual name wins when "ManuelName" is 1 and a
                // non-empty name is stored. Otherwise the nation's Isim is used, as for every
                // other owner.
                if (PlayerPrefs.GetInt("ManuelName") == 1 && b.bolgenin_ulusu == Tercihler.Kendi_ulusum)
                {
                    if (!string.IsNullOrEmpty(PlayerPrefs.GetString("ManuelUlkeAdi")))
                    {
                        string isim = PlayerPrefs.GetString("ManuelUlkeAdi");
                        map.countries[b.bolge_countryIndex].customLabel = isim;
                    }
                    else
                    {
                        map.countries[b.bolge_countryIndex].customLabel = b.bolgenin_ulusu.Isim;
                    }
                }
                else
                {
                    map.countries[b.bolge_countryIndex].customLabel = b.bolgenin_ulusu.Isim;
                }
            }
        }
        // Only the player's capital gets the manual name; other capitals are not relabelled
        // anywhere in this method.
        if (PlayerPrefs.GetInt("ManuelName") == 1)
        {
            if (!string.IsNullOrEmpty(PlayerPrefs.GetString("ManuelUlkeAdi")))
            {
                string isim = PlayerPrefs.GetString("ManuelUlkeAdi");
                map.countries[Tercihler.Kendi_ulusum.ulusun_baskenti.bolge_countryIndex].customLabel = isim;
            }
        }

        // Repaints every visible country with its owner's colour. Each visible country name needs
        // a matching region GameObject, or Find returns null and GetComponent throws.
        map.Redraw(true);
        for (int i = 0; i < map.countries.Length; i++)
        {
            if (!map.countries[i].hidden)
            {
                map.ToggleCountrySurface(map.countries[i].name, true, GameObject.Find(map.countries[i].name).GetComponent<bolge>().bolgenin_ulusu.Renk);
            }
        }
        // Only natural nations that still own at least one region are repainted, which keeps the
        // [0] index in Ulusu_Rengine_Boya valid.
        foreach (ulus a in Tercihler.butun_uluslar)
        {
            if (a.ulus_naturalmi)
            {
                if (a.ulusun_bolgeleri.Count > 0)
                {
                    // Alpha 0 gives a fully transparent colour, and it also replaces the nation's
                    // stored Renk.
                    Color boya = new Color(1, 1, 1, 0);
                    a.Renk = boya;
                    Ulusu_Rengine_Boya(a);
                }
            }
        }
    }

    /// <summary>
    /// Paints only the nation's first region; any other regions keep the colour from the loop
    /// above.
    /// </summary>
    private void Ulusu_Rengine_Boya(ulus ulus_)
    {
        map.ToggleCountrySurface(ulus_.ulusun_bolgeleri[0].name, true, ulus_.Renk);
    }

    /// <summary>
    /// Snapshots a nation. A nation with no regions stores zeros for its economy, null for its ubka
    /// and null lists; the XML leaves the null lists out, so they load as the empty lists that
    /// ulusdata starts with.
    /// </summary>
    public ulusdata Import_Ulus(ulus Ulus_i)
    {
        ulusdata ulus_son = new ulusdata();
        if (Ulus_i.ulusun_bolgeleri.Count > 0)
        {
            ulus_son.um = Ulus_i.ulus_money;
            ulus_son.ues = Ulus_i.ulusun_elmas_sayisi;
            ulus_son.ukas = Ulus_i.ulus_kac_adim_saldirmadi;
            ulus_son.ucl = Ulus_i.ulusun_casus_level;
            ulus_son.uacl = Ulus_i.ulusun_anticasus_level;
            ulus_son.uhmy = Ulus_i.ulusun_halk_memnuniyet_yuzde;
            ulus_son.uomy = Ulus_i.ulusun_ordu_memnuniyet_yuzde;
            ulus_son.utm = Ulus_i.ulusun_tahil_miktari;
            ulus_son.utus = Ulus_i.ulusun_tahil_uretim_seviye;
            ulus_son.utum = Ulus_i.ulusun_tahil_uretim_miktari;
            ulus_son.upm = Ulus_i.ulusun_petrol_miktari;
            ulus_son.upum = Ulus_i.ulusun_petrol_uretim_miktari;
            ulus_son.upus = Ulus_i.ulusun_petrol_uretim_seviye;
            ulus_son.uhaes = Ulus_i.ulusun_hibe_almadigi_el_sayisi;
            ulus_son.udavs = Ulus_i.ulus_destekAskeri_verdimi_say;
        }
        else
        {
            ulus_son.um = 0;
            ulus_son.ues = 0;
            ulus_son.ukas = 0;
            ulus_son.ucl = 0;
            ulus_son.uacl = 0;
            ulus_son.uhmy = 0;
            ulus_son.uomy = 0;
            ulus_son.utm = 0;
            ulus_son.utus = 0;
            ulus_son.utum = 0;
            ulus_son.upm = 0;
            ulus_son.upum = 0;
            ulus_son.upus = 0;
            ulus_son.uhaes = 0;
            ulus_son.udavs = 0;
        }
        // The GameObject name, which Export_Ulus passes to GameObject.Find. Renaming a nation
        // object breaks loading of files saved under the old name.
        ulus_son.isim = Ulus_i.gameObject.name;
        ulus_son.ubp = Ulus_i.ulus_baslangic_puani;
        ulus_son.uns = Ulus_i.ulusun_nukleer_sayisi;
        ulus_son.dybt = Ulus_i.dost_yaptim_mi_turda;
        ulus_son.aymt = Ulus_i.ateskes_yaptim_mi_turda;
        ulus_son.ubks = Ulus_i.ulus_baskenti_kaybettiyse_say;
        ulus_son.ubk = Ulus_i.ulus_baskenti_kaybettimi;
        // Every nation, including one with no regions, must have ulusun_baskenti and its first
        // owner set, because both are read here without a null check. This stores Isim, and
        // Export_Ulus finds the object by "ulus" plus this value.
        ulus_son.ubis = Ulus_i.ulusun_baskenti_ilk_sahibi.Isim;
        ulus_son.sd = Ulus_i.sandbox_durum;
        ulus_son.us = Ulus_i.ulus_savastami;
        ulus_son.udyba = Ulus_i.ulus_dusman_yaptimi_bu_adim;
        ulus_son.utkd = Ulus_i.ulus_tum_komsularla_dostmu;
        ulus_son.ubais = Ulus_i.ulus_baskenti_almak_icin_saldirdimi;
        ulus_son.udav = Ulus_i.ulus_destekAskeri_verdimi;
        // The capital's region GameObject name, which Export_Ulus looks up with GameObject.Find.
        ulus_son.ubas = Ulus_i.ulusun_baskenti.name;
        ulus_son.ulus_baskent_yildiz_sayisi = Ulus_i.ulus_baskent_yildiz_sayisi;
        ulus_son.ulus_bakir_miktari = Ulus_i.ulus_bakir_miktari;
        ulus_son.ulus_demir_miktari = Ulus_i.ulus_demir_miktari;
        ulus_son.ulus_elmas_miktari = Ulus_i.ulus_elmas_miktari;
        ulus_son.ulus_tank_level = Ulus_i.ulus_tank_level;
        ulus_son.ulus_fatar_level = Ulus_i.ulus_fatar_level;
        ulus_son.ulus_helikopter_level = Ulus_i.ulus_helikopter_level;
        ulus_son.ulus_jet_level = Ulus_i.ulus_jet_level;
        ulus_son.ulus_kac_nukleer_atti = Ulus_i.ulus_kac_nukleer_atti;
        ulus_son.ulus_naturalmi = Ulus_i.ulus_naturalmi;
        if (Ulus_i.ulusun_bolgeleri.Count > 0)
        {
            if (Ulus_i.ulusun_baskenti_kim_aldi != null)
            {
                ulus_son.ubka = Ulus_i.ulusun_baskenti_kim_aldi.Isim;
            }
            else
            {
                ulus_son.ubka = null;
            }
        }
        else
        {
            ulus_son.ubka = null;
        }
        if (Ulus_i.ulusun_bolgeleri.Count > 0)
        {
            // The friend, enemy, possible-friend and ceasefire lists store GameObject names, not
            // Isim, so Export_Ulus finds them without adding a prefix.
            foreach (ulus dost in Ulus_i.dostlar)
            {
                ulus_son.dos.Add(dost.name);
            }
        }
        else
        {
            ulus_son.dos = null;
        }
        if (Ulus_i.ulusun_bolgeleri.Count > 0)
        {
            foreach (ulus dusman in Ulus_i.ulusun_dusmanlari)
            {
                ulus_son.ud.Add(dusman.name);
            }
        }
        else
        {
            ulus_son.ud = null;
        }
        if (Ulus_i.ulusun_bolgeleri.Count > 0)
        {
            foreach (ulus dyb in Ulus_i.dostluk_yapilabilecekler)
            {
                ulus_son.dy.Add(dyb.name);
            }
        }
        else
        {
            ulus_son.dy = null;
        }
        if (Ulus_i.ulusun_bolgeleri.Count > 0)
        {
            foreach (ulus ate in Ulus_i.ateskes_teklif_edilenler)
            {
                ulus_son.ate.Add(ate.name);
            }
        }
        else
        {
            ulus_son.ate = null;
        }
        // Exactly one saved nation gets kum true, namely the one equal to Kendi_ulusum at save
        // time; Export_Ulus uses it to pick the player on load.
        if (Ulus_i == Tercihler.Kendi_ulusum)
        {
            ulus_son.kum = true;
        }
        else
        {
            ulus_son.kum = false;
        }
        ulus_son.ulusun_birligi = Ulus_i.ulusun_birligi;
        ulus_son.isBirliktemi = Ulus_i.isBirliktemi;
        ulus_son.ulus_birlik_puani = Ulus_i.ulus_birlik_puani;
        return ulus_son;
    }

    /// <summary>
    /// Snapshots a campaign. Both regions and the attacking nation are stored as full records, not
    /// as names.
    /// </summary>
    public seferdata Import_Sefer(Sefer sefer_i)
    {
        seferdata sefer_son = new seferdata();
        sefer_son.fuzeAtar_sayisi_ = sefer_i.FuzeAtar_Sayisi;
        sefer_son.helikopter_sayisi_ = sefer_i.Helikopter_Sayisi;
        sefer_son.jet_sayisi_ = sefer_i.Jet_Sayisi;
        sefer_son.piyade_sayisi_ = sefer_i.Piyade_Sayisi;
        sefer_son.tank_sayisi_ = sefer_i.Tank_Sayisi;
        sefer_son.tasimaGemisi_sayisi_ = sefer_i.TasimaGemisi_Sayisi;
        sefer_son.kim_ = Import_Bolge(sefer_i.Kim);
        sefer_son.nereye_ = Import_Bolge(sefer_i.Nereye);
        sefer_son.hangi_ulus_ = Import_Ulus(sefer_i.Hangi_Ulus_Saldirdi);
        sefer_son.nucleer_durum_ = sefer_i.Nukleer;
        sefer_son.nukleerTip_ = sefer_i.NukleerTip;
        sefer_son.ucakGemisi_sayisi_ = sefer_i.UcakGemisi_Sayisi;
        sefer_son.nakliyeUcagi_sayisi_ = sefer_i.NakliyeUcagi_Sayisi;
        return sefer_son;
    }
    /// <summary>
    /// Snapshots a ceasefire between two nations, each stored as a full nation record, together
    /// with its AteskesSay value.
    /// </summary>
    public ateskesdata Import_Ateskes(AteskesList Ateskes_i)
    {
        ateskesdata ateskes_son = new ateskesdata();
        ateskes_son.kim_ = Import_Ulus(Ateskes_i.Kim);
        ateskes_son.nereye_ = Import_Ulus(Ateskes_i.Nereye);
        ateskes_son.ateskes_ = Ateskes_i.AteskesSay;
        return ateskes_son;
    }
    /// <summary>
    /// Gathers the values held by scene singletons into one record; each of those singletons must
    /// exist when a save runs.
    /// </summary>
    public digerdata Import_Diger()
    {
        digerdata diger_data_ = new digerdata();
        diger_data_.step = Siralama.instance.step;
        // p_upgrade is switched on only for this read and then off again, so after a save the
        // panel is hidden even if it was open.
        p_upgrade.SetActive(true);
        diger_data_.bulundugu_level = panelUpgrade.instance.bulundugu_level;
        p_upgrade.SetActive(false);
        diger_data_.sfSeviye = silahFabrikasi.instance.sfSeviye;
        diger_data_.fmp = silahFabrikasi.instance.fabrika_mevcut_piyade;
        diger_data_.fmt = silahFabrikasi.instance.fabrika_mevcut_tank;
        diger_data_.fmfa = silahFabrikasi.instance.fabrika_mevcut_fatar;
        diger_data_.fmh = silahFabrikasi.instance.fabrika_mevcut_helikopter;
        diger_data_.fmj = silahFabrikasi.instance.fabrika_mevcut_jet;
        diger_data_.sak = silahFabrikasi.instance.seviyede_asker_kaldimi;
        diger_data_.bankaya_borcum_varmi = banka.instance.bankaya_borcum_varmi;
        diger_data_.bankaya_borc_miktari = banka.instance.bankaya_borc_miktari;
        diger_data_.odemeye_kalan_adim = banka.instance.odemeye_kalan_adim;
        diger_data_.kacinci_taksitteyim = banka.instance.kacinci_taksitteyim;
        diger_data_.banka_kuruldumu = banka.instance.banka_kuruldumu;
        diger_data_.borcu_aldigim_adim = banka.instance.borcu_aldigim_adim;
        diger_data_.kac_taksit_odemedi = banka.instance.kac_taksit_odemedi;
        diger_data_.bu_el_taksit_odendimi = banka.instance.bu_el_taksit_odendimi;
        diger_data_.taksit_bitmesine_kalan_adim = banka.instance.taksit_bitmesine_kalan_adim;
        diger_data_.kredi_notu = banka.instance.kredi_notu;
        diger_data_.kredi_bittimi = banka.instance.kredi_bittimi;
        diger_data_.teror_seviye = sabotaj.instance.teror_seviye;
        diger_data_.vergi_seviyem = genelbilgiler.instance.vergi_seviyem;
        diger_data_.OtelSeviye = genelbilgiler.instance.OtelSeviye;
        diger_data_.TatilKoyuSeviye = genelbilgiler.instance.TatilKoyuSeviye;
        diger_data_.AltyapiSeviye = genelbilgiler.instance.AltyapiSeviye;
        diger_data_.HavaalaniSeviye = genelbilgiler.instance.HavaalaniSeviye;
        diger_data_.CasinoSeviye = genelbilgiler.instance.CasinoSeviye;
        diger_data_.toplamPuan = genelbilgiler.instance.toplamPuan;
        diger_data_.casus_Gonder_bu_el_tiklandimi = CountrySelector.instance.casus_Gonder_bu_el_tiklandimi;
        diger_data_.TurizmZamani = Siralama.instance.TurizmZamani;
        diger_data_.TurizmAdimSay = Siralama.instance.TurizmAdimSay;
        diger_data_.custom_modmu = Tiklamaa.instance.custom_modmu;
        // Any BirlikModu value other than 0, including values above 1, is saved as true.
        if (PlayerPrefs.GetInt("BirlikModu") == 0)
        {
            diger_data_.birlikAktifmi = false;
        }
        else
        {
            diger_data_.birlikAktifmi = true;
        }
        return diger_data_;
    }
    /// <summary>
    /// Snapshots one union. birlik_uyeleri is copied element by element from its array into the
    /// record's list.
    /// </summary>
    public birlikdata Import_Birlik(Birlik birlik_)
    {
        birlikdata birlik_son = new birlikdata();
        birlik_son.adim_basi_fatar = birlik_.adim_basi_fatar;
        birlik_son.adim_basi_helikopter = birlik_.adim_basi_helikopter;
        birlik_son.adim_basi_jet = birlik_.adim_basi_jet;
        birlik_son.adim_basi_para = birlik_.adim_basi_para;
        birlik_son.adim_basi_petrol = birlik_.adim_basi_petrol;
        birlik_son.adim_basi_piyade = birlik_.adim_basi_piyade;
        birlik_son.adim_basi_tahil = birlik_.adim_basi_tahil;
        birlik_son.adim_basi_tank = birlik_.adim_basi_tank;
        birlik_son.biriken_toplam_fatar = birlik_.biriken_toplam_fatar;
        birlik_son.biriken_toplam_helikopter = birlik_.biriken_toplam_helikopter;
        birlik_son.biriken_toplam_jet = birlik_.biriken_toplam_jet;
        birlik_son.biriken_toplam_para = birlik_.biriken_toplam_para;
        birlik_son.biriken_toplam_petrol = birlik_.biriken_toplam_petrol;
        birlik_son.biriken_toplam_piyade = birlik_.biriken_toplam_piyade;
        birlik_son.biriken_toplam_tahil = birlik_.biriken_toplam_tahil;
        birlik_son.biriken_toplam_tank = birlik_.biriken_toplam_tank;
        birlik_son.birlik_aktifmi = birlik_.birlik_aktifmi;
        for (int i = 0; i < birlik_.birlik_uyeleri.Length; i++)
        {
            birlik_son.birlik_uyeleri.Add(birlik_.birlik_uyeleri[i]);
        }
        birlik_son.hak_sayaci = birlik_.hak_sayaci;
        // An inactive union saves no turn holder and an empty member list, and Export_Birlik skips
        // both for it on load.
        if (birlik_.birlik_aktifmi)
        {
            birlik_son.siradaki_hak = birlik_.siradaki_hak.name;
            birlik_son.siradaki_hak_id = birlik_.siradaki_hak_id;
        }
        for (int i = 0; i < birlik_.uyeler.Count; i++)
        {
            if (birlik_.birlik_aktifmi)
            {
                birlik_son.uyeler.Add(birlik_.uyeler[i].name);
            }
        }
        return birlik_son;
    }

    /// <summary>
    /// Snapshots a region together with the unit and development components on its GameObject. Each
    /// listed component must be present, because GetComponent returning null here throws.
    /// </summary>
    public bolgedata Import_Bolge(bolge Bolge_i)
    {
        bolgedata data_son = new bolgedata();
        data_son.bcind = Bolge_i.bolge_countryIndex;
        data_son.bgel = Bolge_i.bolge_geliri;
        data_son.bnuf = Bolge_i.bolge_nufusu;
        data_son.dkvar = Bolge_i.denize_kiyisi_var;
        data_son.sguc = Bolge_i.superGucmu;
        data_son.isBakir = Bolge_i.isBakir;
        data_son.isElmas = Bolge_i.isElmas;
        data_son.isDemir = Bolge_i.isDemir;
        // A full copy of the owner nation rather than a name; Export_Bolge applies it through
        // Export_Ulus.
        data_son.bul = Import_Ulus(Bolge_i.bolgenin_ulusu);
        data_son.bpsay = Bolge_i.GetComponent<piyade>().bolgenin_piyade_sayisi;
        data_son.bgpsay = Bolge_i.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi;
        data_son.btsay = Bolge_i.GetComponent<tank>().bolgenin_tank_sayisi;
        data_son.bgtsay = Bolge_i.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi;
        data_son.bfasay = Bolge_i.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi;
        data_son.bgfasay = Bolge_i.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi;
        data_son.batsay = Bolge_i.GetComponent<antiTank>().bolgenin_antiTanksayisi;
        data_son.bafasay = Bolge_i.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi;
        data_son.bhsay = Bolge_i.GetComponent<helikopter>().bolgenin_helikopter_sayisi;
        data_son.bghsay = Bolge_i.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi;
        data_son.bjsay = Bolge_i.GetComponent<jet>().bolgenin_jet_sayisi;
        data_son.bgjsay = Bolge_i.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi;
        data_son.busay = Bolge_i.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi;
        data_son.btgsay = Bolge_i.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi;
        data_son.bgtgsay = Bolge_i.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi;
        data_son.bugsay = Bolge_i.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi;
        data_son.bdasay = Bolge_i.GetComponent<denizalti>().bolgenin_denizalti_sayisi;
        data_son.bnusay = Bolge_i.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi;
        // The region's GameObject name, which Export_Bolge passes to GameObject.Find; region
        // objects must have unique names.
        data_son.bis = Bolge_i.gameObject.name;
        data_son.bgbas = Bolge_i.bolge_geliri_baslangic;
        data_son.bogtetki = Bolge_i.bolge_orduGelistirme_toplam_etkisi;
        data_son.begtetki = Bolge_i.bolge_ekonomiGelistirme_toplam_etkisi;
        data_son.bemlvl = Bolge_i.GetComponent<orduGelistirme>().bolgenin_egitim_merkezi_level;
        data_son.btmlvl = Bolge_i.GetComponent<orduGelistirme>().bolgenin_tatbikat_merkezi_level;
        data_son.bsslvl = Bolge_i.GetComponent<orduGelistirme>().bolgenin_savunma_sanayi_level;
        data_son.bticmlvl = Bolge_i.GetComponent<ekonomiGelistirme>().bolgenin_ticaret_merkezi_level;
        data_son.byklvl = Bolge_i.GetComponent<ekonomiGelistirme>().bolgenin_yeralti_kaynagi_level;
        data_son.bulvl = Bolge_i.GetComponent<orduGelistirme>().bolgenin_uydu_level;
        data_son.balvl = Bolge_i.GetComponent<orduGelistirme>().bolgenin_arge_level;
        data_son.beslvl = Bolge_i.GetComponent<ekonomiGelistirme>().bolgenin_enerji_santrali_level;
        data_son.btlvl = Bolge_i.GetComponent<ekonomiGelistirme>().bolgenin_tarim_level;
        data_son.bslvl = Bolge_i.GetComponent<ekonomiGelistirme>().bolgenin_saglik_level;
        data_son.bglvl = Bolge_i.GetComponent<ekonomiGelistirme>().bolgenin_gida_level;
        data_son.bsivlvl = Bolge_i.GetComponent<orduGelistirme>().bolgenin_sivil_level;
        return data_son;
    }

    /// <summary>
    /// Stores both sides by GameObject name together with the relation value.
    /// </summary>
    public diplo_data Import_Diplomasi(Diplomacy diplomasi_)
    {
        diplo_data diplomasi_son = new diplo_data();
        diplomasi_son.Kim = diplomasi_.Kim_saldiriyor.name;
        diplomasi_son.Kimle = diplomasi_.Hangi_ulusla.name;
        diplomasi_son.durumumuz = diplomasi_.Diplomatik_Iliski;
        return diplomasi_son;
    }
    /// <summary>
    /// Same layout as Import_Diplomasi, but for the point-based relation.
    /// </summary>
    public diplomasipuandata Import_Diplomasi_Puan(DiplomacyPuan diplomasi_)
    {
        diplomasipuandata diplomasi_son = new diplomasipuandata();
        diplomasi_son.Kim = diplomasi_.Kim_saldiriyor.name;
        diplomasi_son.Kimle = diplomasi_.Hangi_ulusla.name;
        diplomasi_son.durumumuz = diplomasi_.Diplomatik_Iliski;
        return diplomasi_son;
    }
    /// <summary>
    /// Applies the stored value from each side to the other, so a record saved by either nation
    /// restores both directions.
    /// </summary>
    public void Export_Diplomasi_Puan(diplomasipuandata data)
    {
        ulus Kim = GameObject.Find(data.Kim).GetComponent<ulus>();
        ulus Kimle = GameObject.Find(data.Kimle).GetComponent<ulus>();
        Diplomacy_Puan Durum = data.durumumuz;
        Kim.Iliski_Duzeltme_Puan(Kimle, Durum);
        Kimle.Iliski_Duzeltme_Puan(Kim, Durum);
    }
    /// <summary>
    /// Older-format overload: Export_Ulus applies the embedded nation snapshots again and returns
    /// the scene nations to link.
    /// </summary>
    public void Export_Diplomasi(diplomasidata data)
    {
        ulus Kim = Export_Ulus(data.Kim);
        ulus Kimle = Export_Ulus(data.Kimle);
        Diplomacy_Durum Durum = data.durumumuz;
        Kim.Iliski_Duzeltme(Kimle, Durum);
        Kimle.Iliski_Duzeltme(Kim, Durum);
    }
    /// <summary>
    /// Both names must match live GameObjects that carry a ulus component, or Find or GetComponent
    /// fails.
    /// </summary>
    public void Export_Diplomasi(diplo_data data)
    {
        ulus Kim = GameObject.Find(data.Kim).GetComponent<ulus>();
        ulus Kimle = GameObject.Find(data.Kimle).GetComponent<ulus>();
        Diplomacy_Durum Durum = data.durumumuz;
        Kim.Iliski_Duzeltme(Kimle, Durum);
        Kimle.Iliski_Duzeltme(Kim, Durum);
    }
    /// <summary>
    /// Finds the scene nation named in the record, writes the record onto it and returns it; a null
    /// record returns null. It runs several times for the same nation during one load (from
    /// nations, regions, campaigns and ceasefires), so every step here must be safe to repeat.
    /// </summary>
    public ulus Export_Ulus(ulusdata data)
    {
        if (data != null)
        {
            GameObject go = GameObject.Find(data.isim);
            ulus Ulus_ = go.GetComponent<ulus>();
            Ulus_.ulus_money = data.um;
            Ulus_.ulusun_elmas_sayisi = data.ues;
            Ulus_.sandbox_durum = data.sd;
            Ulus_.ulus_kac_adim_saldirmadi = data.ukas;
            Ulus_.ulus_savastami = data.us;
            Ulus_.ulus_dusman_yaptimi_bu_adim = data.udyba;
            Ulus_.ulus_tum_komsularla_dostmu = data.utkd;
            Ulus_.ulus_baskenti_almak_icin_saldirdimi = data.ubais;
            Ulus_.ulusun_casus_level = data.ucl;
            Ulus_.ulusun_anticasus_level = data.uacl;
            Ulus_.ulusun_birligi = data.ulusun_birligi;
            Ulus_.isBirliktemi = data.isBirliktemi;
            Ulus_.ulus_birlik_puani = data.ulus_birlik_puani;
            Ulus_.ulus_bakir_miktari = data.ulus_bakir_miktari;
            Ulus_.ulus_demir_miktari = data.ulus_demir_miktari;
            Ulus_.ulus_elmas_miktari = data.ulus_elmas_miktari;
            Ulus_.ulus_tank_level = data.ulus_tank_level;
            Ulus_.ulus_fatar_level = data.ulus_fatar_level;
            Ulus_.ulus_helikopter_level = data.ulus_helikopter_level;
            Ulus_.ulus_jet_level = data.ulus_jet_level;
            Ulus_.ulus_kac_nukleer_atti = data.ulus_kac_nukleer_atti;
            // A production level below 1 marks a record without grain data, such as a nation saved
            // with no regions. For example, a saved utus of 0 loads as 5,000,000 grain, 10,000
            // production and level 1 instead of zeros.
            if (data.utus >= 1)
            {
                Ulus_.ulusun_tahil_miktari = data.utm;
                Ulus_.ulusun_tahil_uretim_miktari = data.utum;
                Ulus_.ulusun_tahil_uretim_seviye = data.utus;
            }
            else
            {
                Ulus_.ulusun_tahil_miktari = 5000000;
                Ulus_.ulusun_tahil_uretim_miktari = 10000;
                Ulus_.ulusun_tahil_uretim_seviye = 1;
            }
            // The same rule for oil: a level below 1 loads as 200,000 oil, 50 production and level
            // 1.
            if (data.upus >= 1)
            {
                Ulus_.ulusun_petrol_miktari = data.upm;
                Ulus_.ulusun_petrol_uretim_miktari = data.upum;
                Ulus_.ulusun_petrol_uretim_seviye = data.upus;
            }
            else
            {
                Ulus_.ulusun_petrol_miktari = 200000;
                Ulus_.ulusun_petrol_uretim_miktari = 50;
                Ulus_.ulusun_petrol_uretim_seviye = 1;
            }
            Ulus_.ulusun_hibe_almadigi_el_sayisi = data.uhaes;
            Ulus_.ulus_destekAskeri_verdimi = data.udav;
            Ulus_.ulus_destekAskeri_verdimi_say = data.udavs;
            // Contentment outside 20 to 100 loads as 100. For example, a regionless nation saved
            // with 0 comes back at 100, while 45 is kept.
            if (data.uhmy < 20 || data.uhmy > 100)
            {
                Ulus_.ulusun_halk_memnuniyet_yuzde = 100;
            }
            else
            {
                Ulus_.ulusun_halk_memnuniyet_yuzde = data.uhmy;
            }
            if (data.uomy < 20 || data.uomy > 100)
            {
                Ulus_.ulusun_ordu_memnuniyet_yuzde = 100;
            }
            else
            {
                Ulus_.ulusun_ordu_memnuniyet_yuzde = data.uomy;
            }
            // The Contains checks stop the repeated calls from adding duplicates. Null lists from
            // regionless nations are left out of the file and arrive empty, so these loops then do
            // nothing.
            foreach (string item in data.dos)
            {
                if (!Ulus_.dostlar.Contains(GameObject.Find(item).GetComponent<ulus>()))
                {
                    Ulus_.dostlar.Add(GameObject.Find(item).GetComponent<ulus>());
                }
            }
            foreach (string item in data.ud)
            {
                if (!Ulus_.ulusun_dusmanlari.Contains(GameObject.Find(item).GetComponent<ulus>()))
                {
                    Ulus_.ulusun_dusmanlari.Add(GameObject.Find(item).GetComponent<ulus>());
                }
            }
            foreach (string item in data.dy)
            {
                if (!Ulus_.dostluk_yapilabilecekler.Contains(GameObject.Find(item).GetComponent<ulus>()))
                {
                    Ulus_.dostluk_yapilabilecekler.Add(GameObject.Find(item).GetComponent<ulus>());
                }
            }
            foreach (string item in data.ate)
            {
                if (!Ulus_.ateskes_teklif_edilenler.Contains(GameObject.Find(item).GetComponent<ulus>()))
                {
                    Ulus_.ateskes_teklif_edilenler.Add(GameObject.Find(item).GetComponent<ulus>());
                }
            }
            Ulus_.ulusun_nukleer_sayisi = data.uns;
            Ulus_.ulus_baskenti_kaybettiyse_say = data.ubks;
            Ulus_.ulus_naturalmi = data.ulus_naturalmi;
            Ulus_.ulus_baskent_yildiz_sayisi = data.ulus_baskent_yildiz_sayisi;
            Ulus_.ulus_baskenti_kaybettimi = data.ubk;
            // Requires the capital's region object to exist under its saved name.
            Ulus_.ulusun_baskenti = GameObject.Find(data.ubas).GetComponent<bolge>();
            Ulus_.ulusun_baskenti_ilk_sahibi = GameObject.Find("ulus" + data.ubis).GetComponent<ulus>();
            if (data.ubka != null)
            {
                // The name is stored without its prefix: Import_Ulus saves Isim, and this adds
                // "ulus" back, as for ubis.
                Ulus_.ulusun_baskenti_kim_aldi = GameObject.Find("ulus" + data.ubka).GetComponent<ulus>();
            }
            else
            {
                Ulus_.ulusun_baskenti_kim_aldi = null;
            }
            // A starting score of 0 or below loads as 3000.
            if (data.ubp <= 0)
            {
                Ulus_.ulus_baslangic_puani = 3000;
            }
            else
            {
                Ulus_.ulus_baslangic_puani = data.ubp;
            }
            Ulus_.dost_yaptim_mi_turda = data.dybt;
            Ulus_.ateskes_yaptim_mi_turda = data.aymt;
            // The player's nation loses its Bilgisayar_kontrolu component, and any other nation
            // without one gets it. Unity destroys the component at the end of the frame, so the
            // player's nation still has it for the rest of this load.
            if (data.kum)
            {
                Tercihler.Kendi_ulusum = Ulus_;
                Destroy(go.GetComponent<Bilgisayar_kontrolu>());
            }
            else if (go.GetComponent<Bilgisayar_kontrolu>() == null)
            {
                go.AddComponent<Bilgisayar_kontrolu>();
            }
            return Ulus_;
        }
        return null;
    }

    /// <summary>
    /// Finds the region by its saved name and writes the record's values onto it and its
    /// components.
    /// </summary>
    public bolge Export_Bolge(bolgedata data)
    {
        GameObject go = GameObject.Find(data.bis);
        bolge Bolge_ = go.GetComponent<bolge>();
        Bolge_.bolge_nufusu = data.bnuf;
        Bolge_.bolge_countryIndex = data.bcind;
        Bolge_.bolge_geliri = data.bgel;
        Bolge_.denize_kiyisi_var = data.dkvar;
        // The Iceland region always loads with a coast, whatever the file says.
        if (Bolge_.name == "Iceland")
        {
            Bolge_.denize_kiyisi_var = true;
        }
        Bolge_.superGucmu = data.sguc;
        // A region record without an owner keeps its current owner from the new-game setup.
        if (data.bul != null)
        {
            Bolge_.Ulus_Degistir(Export_Ulus(data.bul));
        }
        Bolge_.GetComponent<piyade>().bolgenin_piyade_sayisi = data.bpsay;
        Bolge_.GetComponent<piyade>().bolgenin_gosterilecek_piyade_sayisi = data.bgpsay;
        Bolge_.GetComponent<tank>().bolgenin_tank_sayisi = data.btsay;
        Bolge_.GetComponent<tank>().bolgenin_gosterilecek_tank_sayisi = data.bgtsay;
        Bolge_.GetComponent<fuzeAtar>().bolgenin_fuzeAtar_sayisi = data.bfasay;
        Bolge_.GetComponent<fuzeAtar>().bolgenin_gosterilecek_fuzeAtar_sayisi = data.bgfasay;
        Bolge_.GetComponent<antiTank>().bolgenin_antiTanksayisi = data.batsay;
        Bolge_.GetComponent<antiFuzeAtar>().bolgenin_antiFuzeAtarsayisi = data.bafasay;
        Bolge_.GetComponent<helikopter>().bolgenin_helikopter_sayisi = data.bhsay;
        Bolge_.GetComponent<helikopter>().bolgenin_gosterilecek_helikopter_sayisi = data.bghsay;
        Bolge_.GetComponent<jet>().bolgenin_jet_sayisi = data.bjsay;
        Bolge_.GetComponent<jet>().bolgenin_gosterilecek_jet_sayisi = data.bgjsay;
        Bolge_.GetComponent<ucaksavar>().bolgenin_ucaksavar_sayisi = data.busay;
        Bolge_.GetComponent<tasimaGemisi>().bolgenin_tasimaGemisi_sayisi = data.btgsay;
        Bolge_.GetComponent<tasimaGemisi>().bolgenin_gosterilecek_tasimaGemisi_sayisi = data.bgtgsay;
        Bolge_.GetComponent<ucakGemisi>().bolgenin_ucakGemisi_sayisi = data.bugsay;
        Bolge_.GetComponent<denizalti>().bolgenin_denizalti_sayisi = data.bdasay;
        Bolge_.GetComponent<nakliyeUcagi>().bolgenin_nakliyeUcagi_sayisi = data.bnusay;
        Bolge_.bolge_geliri_baslangic = data.bgbas;
        Bolge_.bolge_orduGelistirme_toplam_etkisi = data.bogtetki;
        Bolge_.bolge_ekonomiGelistirme_toplam_etkisi = data.begtetki;
        Bolge_.GetComponent<orduGelistirme>().bolgenin_egitim_merkezi_level = data.bemlvl;
        Bolge_.GetComponent<orduGelistirme>().bolgenin_tatbikat_merkezi_level = data.btmlvl;
        Bolge_.GetComponent<orduGelistirme>().bolgenin_savunma_sanayi_level = data.bsslvl;
        Bolge_.GetComponent<orduGelistirme>().bolgenin_uydu_level = data.bulvl;
        Bolge_.GetComponent<orduGelistirme>().bolgenin_arge_level = data.balvl;
        Bolge_.GetComponent<ekonomiGelistirme>().bolgenin_ticaret_merkezi_level = data.bticmlvl;
        Bolge_.GetComponent<ekonomiGelistirme>().bolgenin_yeralti_kaynagi_level = data.byklvl;
        Bolge_.GetComponent<ekonomiGelistirme>().bolgenin_enerji_santrali_level = data.beslvl;
        Bolge_.GetComponent<ekonomiGelistirme>().bolgenin_tarim_level = data.btlvl;
        Bolge_.GetComponent<ekonomiGelistirme>().bolgenin_saglik_level = data.bslvl;
        Bolge_.GetComponent<ekonomiGelistirme>().bolgenin_gida_level = data.bglvl;
        Bolge_.GetComponent<orduGelistirme>().bolgenin_sivil_level = data.bsivlvl;
        Bolge_.isBakir = data.isBakir;
        Bolge_.isDemir = data.isDemir;
        Bolge_.isElmas = data.isElmas;
        return Bolge_;
    }

    /// <summary>
    /// Rebuilds a campaign from its embedded records, which also applies those region and nation
    /// snapshots again. The arguments follow Sefer's constructor order, with the nation placed
    /// between the transport-ship count and the nuclear values, not the field order used here.
    /// </summary>
    public void Export_Sefer(seferdata data)
    {
        bolge Kim_ = Export_Bolge(data.kim_);
        bolge Nereye_ = Export_Bolge(data.nereye_);
        int piyade_sayisi_ = data.piyade_sayisi_;
        int tank_sayisi_ = data.tank_sayisi_;
        int fuzeAtar_sayisi_ = data.fuzeAtar_sayisi_;
        int helikopter_sayisi_ = data.helikopter_sayisi_;
        int jet_sayisi_ = data.jet_sayisi_;
        int tasimaGemisi_sayisi_ = data.tasimaGemisi_sayisi_;
        int nucleer_durum_ = data.nucleer_durum_;
        int nukleerTip_ = data.nukleerTip_;
        int ucakGemisi_sayisi_ = data.ucakGemisi_sayisi_;
        int nakliyeUcagi_sayisi_ = data.nakliyeUcagi_sayisi_;
        ulus hangi_ulus_ = Export_Ulus(data.hangi_ulus_);
        Sefer sefer_ = new Sefer(Kim_, Nereye_, piyade_sayisi_, tank_sayisi_, fuzeAtar_sayisi_, helikopter_sayisi_, jet_sayisi_, tasimaGemisi_sayisi_, hangi_ulus_, nucleer_durum_, nukleerTip_, ucakGemisi_sayisi_, nakliyeUcagi_sayisi_);
        // Added to the source region's list only.
        Kim_.bolgenin_seferleri.Add(sefer_);
    }
    /// <summary>
    /// Builds a new ceasefire from the two restored nations and its saved value, and adds it to
    /// Ateskesler's list.
    /// </summary>
    public void Export_Ateskes(ateskesdata data)
    {
        ulus Kim_ = Export_Ulus(data.kim_);
        ulus Nereye_ = Export_Ulus(data.nereye_);
        int ates_ = data.ateskes_;
        AteskesList ateskes_son = new AteskesList(Kim_, Nereye_, ates_);
        Ateskesler.instance.ateskes_listesi.Add(ateskes_son);
    }

    /// <summary>
    /// Writes the single saved record back onto the scene singletons.
    /// </summary>
    public void Export_Diger(digerdata data)
    {
        int step = data.step;
        int bulundugu_level = data.bulundugu_level;
        Siralama.instance.step = step;
        Siralama.instance.text_step.text = step.ToString();
        // p_sol and p_year are switched on only while the year display updates from the restored
        // step, then hidden again.
        p_sol.SetActive(true);
        p_year.SetActive(true);
        year.instance.Year_Guncelle();
        p_year.SetActive(false);
        p_sol.SetActive(false);
        // p_upgrade is switched on only while the level is written, as in Import_Diger.
        p_upgrade.SetActive(true);
        panelUpgrade.instance.bulundugu_level = bulundugu_level;
        p_upgrade.SetActive(false);
        silahFabrikasi.instance.sfSeviye = data.sfSeviye;
        silahFabrikasi.instance.fabrika_mevcut_piyade = data.fmp;
        silahFabrikasi.instance.fabrika_mevcut_tank = data.fmt;
        silahFabrikasi.instance.fabrika_mevcut_fatar = data.fmfa;
        silahFabrikasi.instance.fabrika_mevcut_helikopter = data.fmh;
        silahFabrikasi.instance.fabrika_mevcut_jet = data.fmj;
        silahFabrikasi.instance.seviyede_asker_kaldimi = data.sak;
        banka.instance.bankaya_borcum_varmi = data.bankaya_borcum_varmi;
        banka.instance.bankaya_borc_miktari = data.bankaya_borc_miktari;
        banka.instance.kacinci_taksitteyim = data.kacinci_taksitteyim;
        banka.instance.banka_kuruldumu = data.banka_kuruldumu;
        banka.instance.borcu_aldigim_adim = data.borcu_aldigim_adim;
        banka.instance.kac_taksit_odemedi = data.kac_taksit_odemedi;
        banka.instance.bu_el_taksit_odendimi = data.bu_el_taksit_odendimi;
        // When no bank exists, the two countdowns load as 3 and 10, whatever the file holds.
        if (banka.instance.banka_kuruldumu == false)
        {
            banka.instance.odemeye_kalan_adim = 3;
            banka.instance.taksit_bitmesine_kalan_adim = 10;
        }
        else
        {
            banka.instance.odemeye_kalan_adim = data.odemeye_kalan_adim;
            banka.instance.taksit_bitmesine_kalan_adim = data.taksit_bitmesine_kalan_adim;
        }
        banka.instance.kredi_notu = data.kredi_notu;
        banka.instance.kredi_bittimi = data.kredi_bittimi;
        // Runs after every bank field has been restored, so the check sees the loaded debt and
        // counters.
        banka.instance.Taksit_Tutari_Kontrol();
        sabotaj.instance.teror_seviye = data.teror_seviye;
        genelbilgiler.instance.vergi_seviyem = data.vergi_seviyem;
        genelbilgiler.instance.OtelSeviye = data.OtelSeviye;
        genelbilgiler.instance.TatilKoyuSeviye = data.TatilKoyuSeviye;
        genelbilgiler.instance.AltyapiSeviye = data.AltyapiSeviye;
        genelbilgiler.instance.HavaalaniSeviye = data.HavaalaniSeviye;
        genelbilgiler.instance.CasinoSeviye = data.CasinoSeviye;
        genelbilgiler.instance.toplamPuan = data.toplamPuan;
        CountrySelector.instance.casus_Gonder_bu_el_tiklandimi = data.casus_Gonder_bu_el_tiklandimi;
        Siralama.instance.TurizmZamani = data.TurizmZamani;
        Siralama.instance.TurizmAdimSay = data.TurizmAdimSay;
        Tiklamaa.instance.custom_modmu = data.custom_modmu;
        // The loaded value is written back to PlayerPrefs, so the file decides "BirlikModu" from
        // now on.
        if (data.birlikAktifmi)
        {
            PlayerPrefs.SetInt("BirlikModu", 1);
        }
        else
        {
            PlayerPrefs.SetInt("BirlikModu", 0);
        }
    }
    /// <summary>
    /// Restores union id in place. Saved member names are written into the existing birlik_uyeleri
    /// array by position, so the array must be at least as long as the saved list; positions past
    /// the saved count keep their old values.
    /// </summary>
    public void Export_Birlik(birlikdata data, int id)
    {
        birlikler[id].adim_basi_fatar = data.adim_basi_fatar;
        birlikler[id].adim_basi_helikopter = data.adim_basi_helikopter;
        birlikler[id].adim_basi_jet = data.adim_basi_jet;
        birlikler[id].adim_basi_para = data.adim_basi_para;
        birlikler[id].adim_basi_petrol = data.adim_basi_petrol;
        birlikler[id].adim_basi_piyade = data.adim_basi_piyade;
        birlikler[id].adim_basi_tahil = data.adim_basi_tahil;
        birlikler[id].adim_basi_tank = data.adim_basi_tank;
        birlikler[id].biriken_toplam_fatar = data.biriken_toplam_fatar;
        birlikler[id].biriken_toplam_helikopter = data.biriken_toplam_helikopter;
        birlikler[id].biriken_toplam_jet = data.biriken_toplam_jet;
        birlikler[id].biriken_toplam_para = data.biriken_toplam_para;
        birlikler[id].biriken_toplam_petrol = data.biriken_toplam_petrol;
        birlikler[id].biriken_toplam_piyade = data.biriken_toplam_piyade;
        birlikler[id].biriken_toplam_tahil = data.biriken_toplam_tahil;
        birlikler[id].biriken_toplam_tank = data.biriken_toplam_tank;
        birlikler[id].birlik_aktifmi = data.birlik_aktifmi;
        int say = 0;
        foreach (string item in data.birlik_uyeleri)
        {
            birlikler[id].birlik_uyeleri[say] = item;
            say++;
        }
        birlikler[id].hak_sayaci = data.hak_sayaci;
        // Only active unions restore their turn holder, looked up by GameObject name.
        if (birlikler[id].birlik_aktifmi)
        {
            birlikler[id].siradaki_hak = GameObject.Find(data.siradaki_hak).GetComponent<ulus>();
            birlikler[id].siradaki_hak_id = data.siradaki_hak_id;
        }
        // Members are appended to uyeler without clearing it first, and only for active unions.
        foreach (string item in data.uyeler)
        {
            if (birlikler[id].birlik_aktifmi)
            {
                birlikler[id].uyeler.Add(GameObject.Find(item).GetComponent<ulus>());
            }
        }
    }
}
