/*
 * Drives the union picker and its membership editor. Start maps the saved scenario number to a
 * scene name, and Baslangici_Ayarla fills the fourteen union buttons, leaving clickable only those
 * whose union belongs to that scene, or all of them for the world scene. Birligi_Duzenle opens one
 * union, and Tog_Kontrol shows a toggle for each candidate country, ticked when the country is
 * already in birlik_uyeleri. User toggles go through Edit_Toggle_Degisti, which writes into that
 * array and recounts, and OK is enabled only while exactly three members are ticked. The baslangic
 * flag marks toggle changes made by code so that they are not written back as member edits.
 */
using UnityEngine;
using UnityEngine.UI;

public class birlikSecim : MonoBehaviour {

    public static birlikSecim instance;

    public GameObject[] birlikObjs;
    public Text[] birlikAdlari;
    public GameObject[] birlikler;

    private string scene_name;
    private int birlik_sayisi;
    private int artir;

    public GameObject p_tab;
    public GameObject p_birlikEdit;

    public Text birlik_adi;
    public Toggle[] togs;
    public Text[] texts;
    public Button button_ok;

    public int edit_id;

    private Birlik edit_birlik;
    private int edit_birlik_uye_sayisi;
    private int tog_say;
    private int tog_say2;

    private bool baslangic;

    public GameObject kapat_button;

    void Awake() {
        if (instance == null) {
            instance = this;
        }
    }

    void Start() {

        // A Senaryo value outside 1 to 4 leaves scene_name null, and then no branch below sets
        // birlik_sayisi.
        if (PlayerPrefs.GetInt("Senaryo") == 1) {
            scene_name = "Avrupa";
        }
        else if (PlayerPrefs.GetInt("Senaryo") == 2) {
            scene_name = "Afrika";
        }
        else if (PlayerPrefs.GetInt("Senaryo") == 3) {
            scene_name = "Amerika";
        }
        else if (PlayerPrefs.GetInt("Senaryo") == 4) {
            scene_name = "Dunya";
        }

        if (scene_name == "Avrupa") {
            birlik_sayisi = 8;
        }
        else if (scene_name == "Afrika") {
            birlik_sayisi = 4;
        }
        else if (scene_name == "Amerika") {
            birlik_sayisi = 2;
        }
        else if (scene_name == "Dunya") {
            birlik_sayisi = 14;
        }

        Baslangici_Ayarla();
    }

    public void Baslangici_Ayarla() {

        artir = 0;

        // For a regional scenario a union is active only when its birlik_scene equals the
        // scenario's scene name; this assumes birlikler holds 14 entries.
        if (scene_name != "Dunya") {
            for (int i = 0; i < 14; i++) {
                if (scene_name == birlikler[i].GetComponent<Birlik>().birlik_scene) {
                    birlikler[i].GetComponent<Birlik>().birlik_aktifmi = true;
                }
                else {
                    birlikler[i].GetComponent<Birlik>().birlik_aktifmi = false;
                }
            }
        }
        else {
            for (int i = 0; i < 14; i++) {
                birlikler[i].GetComponent<Birlik>().birlik_aktifmi = true;
            }
        }

        for (int i = 0; i < 14; i++) {
            birlikAdlari[i].text = string.Empty;
            birlikObjs[i].SetActive(true);
            birlikObjs[i].GetComponent<Button>().interactable = false;
        }

        // Every button stays visible and shows its name; active only decides whether it can be
        // clicked, and artir counts the active ones.
        for (int i = 0; i < 14; i++) {
            if (birlikler[i].GetComponent<Birlik>().birlik_aktifmi) {
                birlikObjs[i].SetActive(true);
                birlikAdlari[i].text = birlikler[i].GetComponent<Birlik>().birlik_adi;
                birlikObjs[i].GetComponent<Button>().interactable = true;
                artir++;
            }
            else {
                birlikObjs[i].SetActive(true);
                birlikAdlari[i].text = birlikler[i].GetComponent<Birlik>().birlik_adi;
                birlikObjs[i].GetComponent<Button>().interactable = false;
            }
        }
    }

    public void Birligi_Duzenle(int id) {

        p_tab.SetActive(false);
        kapat_button.SetActive(false);
        p_birlikEdit.SetActive(true);

        edit_id = id;

        edit_birlik = null;

        for (int i = 0; i < 14; i++) {
            // If several unions share the id, the last one found wins; if none matches,
            // edit_birlik stays null and the next line throws.
            if (edit_id == birlikler[i].GetComponent<Birlik>().birlik_id) {
                edit_birlik = birlikler[i].GetComponent<Birlik>();
            }
        }

        edit_birlik_uye_sayisi = edit_birlik.olabilecek_ulkeler.Length;

        // The heading shows the union's GameObject name, not birlik_adi.
        birlik_adi.text = edit_birlik.name;

        // Clearing all toggles first hides toggles left over from a union with more candidates
        // before this union's own are shown.
        Tum_Edit_Birlikleri_Kapat();

        Tog_Kontrol();
        
    }

    private void Tog_Kontrol() {

        tog_say = 0;

        baslangic = true;

        for (int i = 0; i < edit_birlik_uye_sayisi; i++) {

            togs[i].gameObject.SetActive(true);
            texts[i].text = edit_birlik.olabilecek_ulkeler[i];

            // Null slots in birlik_uyeleri never equal a candidate name. If birlik_uyeleri is
            // empty this loop does not run, and the toggle keeps the unticked state set by
            // Tum_Edit_Birlikleri_Kapat.
            for (int j = 0; j < edit_birlik.birlik_uyeleri.Length; j++) {

                // Ticking a toggle here fires Edit_Toggle_Degisti; baslangic keeps it from writing
                // back into birlik_uyeleri.
                if (edit_birlik.birlik_uyeleri[j] == edit_birlik.olabilecek_ulkeler[i]) {
                    togs[i].isOn = true;
                    togs[i].interactable = true;
                    tog_say++;
                    break;
                }
                else {
                    togs[i].isOn = false;
                    togs[i].interactable = false;
                }
            }
        }

        baslangic = false;

        // With exactly three members the unticked toggles stay disabled, so the choice is locked
        // until one is unticked; for candidates A, B, C, D and members A, B, C, only D is locked.
        if (tog_say == 3) {
            button_ok.interactable = true;
        }
        else {
            button_ok.interactable = false;

            for (int i = 0; i < edit_birlik_uye_sayisi; i++) {
                togs[i].interactable = true;
            }
        }
    }

    /// <summary>
    /// Same count as Tog_Kontrol, run after a user edit, but it only sets interactable and leaves
    /// each toggle's isOn as the user set it.
    /// </summary>
    private void Tog_Degisim() {

        int say = 0;
        tog_say2 = 0;

        say = edit_birlik.birlik_uyeleri.Length;

        for (int i = 0; i < edit_birlik_uye_sayisi; i++) {

            for (int j = 0; j < say; j++) {

                if (edit_birlik.birlik_uyeleri[j] == edit_birlik.olabilecek_ulkeler[i]) {
                    togs[i].interactable = true;
                    tog_say2++;
                    break;
                }
                else {
                    togs[i].interactable = false;
                }
            }
        }

        if (tog_say2 == 3) {
            button_ok.interactable = true;
        }
        else {

            button_ok.interactable = false;

            for (int i = 0; i < edit_birlik_uye_sayisi; i++) {
                togs[i].interactable = true;
            }
        }
    }

    public void Edit_Toggle_Degisti(int id) {

        string metin = texts[id].text;

        // Unticking replaces the first matching entry with null, keeping the array's length, so
        // that the slot can be reused.
        if (!togs[id].isOn && !baslangic) {

            for (int i = 0; i < edit_birlik.birlik_uyeleri.Length; i++) {

                if(edit_birlik.birlik_uyeleri[i] == metin) {
                    edit_birlik.birlik_uyeleri[i] = null;
                    break;
                }
            }

            Tog_Degisim();
        }

        else if (togs[id].isOn && !baslangic){

            for (int i = 0; i < edit_birlik.birlik_uyeleri.Length; i++) {

                // A ticked name goes into the first empty slot; if no slot is null the name is not
                // recorded, so the array's length caps how many members can be stored.
                if (edit_birlik.birlik_uyeleri[i] == null) {
                    edit_birlik.birlik_uyeleri[i] = metin;
                    break;
                }
            }

            Tog_Degisim();
        }
    }

    private void Tum_Edit_Birlikleri_Kapat() {

        // baslangic is raised so that setting isOn to false here does not remove members through
        // Edit_Toggle_Degisti; the loop expects ten toggles and ten texts.
        baslangic = true;

        for (int i = 0; i < 10; i++) {
            texts[i].text = null;
            togs[i].isOn = false;
            togs[i].gameObject.SetActive(false);
        }

        baslangic = false;

    }

    public void Ok_Butonuna_Basildi() {
        p_birlikEdit.SetActive(false);
        kapat_button.SetActive(true);
        p_tab.SetActive(true);
    }

    public void Kapat() {
        p_tab.SetActive(true);
        p_birlikEdit.SetActive(false);

        // Kapat hides this whole picker object, not just the panels.
        this.gameObject.SetActive(false);
    }
}
