/*
 * Stores map, input, audio and camera settings in PlayerPrefs and applies them to the WMSK map
 * singleton and the camera object. Start first fills in defaults for any missing setting keys. It
 * then loads every stored value into its slider, label or toggle and into the matching map field.
 * The public handlers write each change back to PlayerPrefs and apply it to the map or camera at
 * once. The map is only fetched in Start, so the handlers depend on Start having run first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WorldMapStrategyKit;



using UnityEngine.PostProcessing;
using TMPro;


public class Resolution : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to run Awake; later instances leave it pointing at that first one.
    /// </summary>
    public static Resolution instance;
    /// <summary>
    /// Fetched from WMSK.instance in Start and used by every handler to apply settings.
    /// </summary>
    WMSK map;
    public Slider slider_resolution_sayisi_belirle;
    public Slider slider_touchsensitivity_sayisi_belirle;
    public Slider slider_zoomsensitivity_sayisi_belirle;
    public Slider slider_touchscreensensitivity_sayisi_belirle;
    public Text text_resolution_value;
    public Text text_touchsensitivity_value;
    public Text text_touchscreensensitivity_value;
    public Text text_zoomsensitivity_value;

    /// <summary>
    /// Looked up from toggleYukseklikGO in Start; the same applies to the cloud and water toggles
    /// below.
    /// </summary>
    Toggle toggleYukseklik;
    public GameObject toggleYukseklikGO;

    Toggle toggleBulut;
    public GameObject toggleBulutGO;

    

    Toggle toggleSu;
    public GameObject toggleSuGO;

    int songnumber;
    public Text t_songnumber;

    public Dropdown dropdown;

    List<string> profil_listesi;

    /// <summary>
    /// The order matters because a dropdown index is stored as PostP. Index 0 turns post-processing
    /// off, and index n uses profiles[n-1], so profiles needs eleven entries to cover every option.
    /// </summary>
    string[] profil_isimleri = { "None", "High", "High 2", "High 3", "Cinematic", "Cry", "Horror", "Ice", "Lomo",
        "Realistic", "UE High", "Vice"

    };

    public PostProcessingProfile[] profiles;
    public GameObject Kamera;

    /// <summary>
    /// Indexed directly by the stored HangiSarki value (0 to 3), so four clips are needed.
    /// </summary>
    public AudioClip[] muzik;
   

   

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
      
    }

    void Start()
    {
        map = WMSK.instance;

        profil_listesi = new List<string>();

        // Copied into a List because the Dropdown.AddOptions call used here takes a List<string>.
        for (int i = 0; i < profil_isimleri.Length; i++)
        {
            profil_listesi.Add(profil_isimleri[i]);
        }

        dropdown.ClearOptions();
        dropdown.AddOptions(profil_listesi);

        // Both calls read PostP and HangiSarki before any defaults are written; a missing key
        // reads as 0, which selects "None" and the first song. Profil_Control only sets the
        // dropdown's value and does not change the camera itself.
        Profil_Control();
        Hangi_Sarki_Kontrol();

        // Only missing keys are written. The HasKey branches read a value and discard it, so
        // stored values are left unchanged.
        if (PlayerPrefs.HasKey("Su"))
        {
            PlayerPrefs.GetInt("Su");
        }

        else
        {
            PlayerPrefs.SetInt("Su", 0);
        }


        if (PlayerPrefs.HasKey("Yukseklik"))
        {
            PlayerPrefs.GetInt("Yukseklik");
        }

        else
        {
            PlayerPrefs.SetInt("Yukseklik", 0);
        }

        if (PlayerPrefs.HasKey("Bulut"))
        {
            PlayerPrefs.GetInt("Bulut");
        }

        else
        {
            PlayerPrefs.SetInt("Bulut", 0);
        }


        if (PlayerPrefs.HasKey("Resolution"))
        {
            PlayerPrefs.GetFloat("Resolution");
        }

        else
        {
            PlayerPrefs.SetFloat("Resolution", 2);
        }

        if (PlayerPrefs.HasKey("TouchSensitivity"))
        {
            PlayerPrefs.GetFloat("TouchSensitivity");
        }

        else
        {
            PlayerPrefs.SetFloat("TouchSensitivity", 0.3f);
        }

        if (PlayerPrefs.HasKey("TouchScreenSensitivity"))
        {
            PlayerPrefs.GetFloat("TouchScreenSensitivity");
        }

        else
        {
            PlayerPrefs.SetFloat("TouchScreenSensitivity", 10);
        }

        if (PlayerPrefs.HasKey("ZoomSensitivity"))
        {
            PlayerPrefs.GetFloat("ZoomSensitivity");
        }

        else
        {
            PlayerPrefs.SetFloat("ZoomSensitivity", 0.3f);
        }

        // The range is set before the value because Slider.value is clamped to the current min and
        // max; a stored 2 would be cut down by a narrower range. The map, however, receives the
        // raw stored float even if it lies outside 0.7–2.
        slider_resolution_sayisi_belirle.maxValue = 2f;
        slider_resolution_sayisi_belirle.minValue = 0.7f;

        slider_resolution_sayisi_belirle.value = PlayerPrefs.GetFloat("Resolution");
        text_resolution_value.text = PlayerPrefs.GetFloat("Resolution").ToString("F2");
        map.renderViewportResolution = PlayerPrefs.GetFloat("Resolution");

        slider_touchsensitivity_sayisi_belirle.maxValue = 0.45f;
        slider_touchsensitivity_sayisi_belirle.minValue = 0.15f;

        slider_touchsensitivity_sayisi_belirle.value = PlayerPrefs.GetFloat("TouchSensitivity");
        text_touchsensitivity_value.text = PlayerPrefs.GetFloat("TouchSensitivity").ToString("F2");
        map.mouseDragSensitivity = PlayerPrefs.GetFloat("TouchSensitivity");

        slider_touchscreensensitivity_sayisi_belirle.maxValue = 15;
        slider_touchscreensensitivity_sayisi_belirle.minValue = 3;

        slider_touchscreensensitivity_sayisi_belirle.value = PlayerPrefs.GetFloat("TouchScreenSensitivity");
        text_touchscreensensitivity_value.text = PlayerPrefs.GetFloat("TouchScreenSensitivity").ToString("F2");
        // Convert.ToInt32 rounds to the nearest integer, with halves going to the even neighbour.
        // For example, 7.6 becomes 8 and 10.5 becomes 10, while the label still shows the
        // unrounded value.
        map.mouseDragThreshold = System.Convert.ToInt32(PlayerPrefs.GetFloat("TouchScreenSensitivity"));

        slider_zoomsensitivity_sayisi_belirle.maxValue = 0.45f;
        slider_zoomsensitivity_sayisi_belirle.minValue = 0.15f;

        slider_zoomsensitivity_sayisi_belirle.value = PlayerPrefs.GetFloat("ZoomSensitivity");
        text_zoomsensitivity_value.text = PlayerPrefs.GetFloat("ZoomSensitivity").ToString("F2");
        map.mouseWheelSensitivity = PlayerPrefs.GetFloat("ZoomSensitivity");


        toggleBulut = toggleBulutGO.GetComponent<Toggle>();
        toggleYukseklik = toggleYukseklikGO.GetComponent<Toggle>();

        // Any nonzero value counts as on, giving an elevation of 2; only 0 gives flat terrain.
        if (PlayerPrefs.GetInt("Yukseklik") == 0)
        {
            toggleYukseklik.isOn = false;
            map.earthElevation = 0.0f;
        }

        else
        {
            toggleYukseklik.isOn = true;
            map.earthElevation = 2.0f;
        }

        if (PlayerPrefs.GetInt("Bulut") == 0)
        {
            toggleBulut.isOn = false;
            map.earthCloudLayer = false;
        }


        else
        {
            toggleBulut.isOn = true;
            map.earthCloudLayer = true;
        }


        toggleSu = toggleSuGO.GetComponent<Toggle>();

        // Unlike the other flags, this checks for exactly 1, so any other stored value means the
        // lower water level of 0.122.
        if (PlayerPrefs.GetInt("Su") == 1)
        {
            map.waterLevel = 1f;
            toggleSu.isOn = true;
        }

        else
        {
            map.waterLevel = 0.122f;
            toggleSu.isOn = false;
        }

        
    }

    /// <summary>
    /// Reads the toggle's new state and saves it as 1 or 0 together with the matching water level.
    /// </summary>
    public void Su_Change()
    {
        if (toggleSu.isOn == true)
        {
            PlayerPrefs.SetInt("Su", 1);
            map.waterLevel = 1f;
        }

        else
        {
            PlayerPrefs.SetInt("Su", 0);
            map.waterLevel = 0.122f;
        }
    }
   
    /// <summary>
    /// Steps the stored song index 0→1→2→3→0 and applies it. A stored value outside 0–3 matches no
    /// branch, so nothing is saved and the clip is not reapplied.
    /// </summary>
    public void Sarki_Change()
    {
        if (PlayerPrefs.GetInt("HangiSarki") == 0)
        {
            PlayerPrefs.SetInt("HangiSarki", 1);
            Hangi_Sarki_Kontrol();
        }

        else if (PlayerPrefs.GetInt("HangiSarki") == 1)
        {
            PlayerPrefs.SetInt("HangiSarki", 2);
            Hangi_Sarki_Kontrol();
        }

        else if (PlayerPrefs.GetInt("HangiSarki") == 2)
        {
            PlayerPrefs.SetInt("HangiSarki", 3);
            Hangi_Sarki_Kontrol();
        }

        else if (PlayerPrefs.GetInt("HangiSarki") == 3)
        {
            PlayerPrefs.SetInt("HangiSarki", 0);
            Hangi_Sarki_Kontrol();
        }

    }

    
    /// <summary>
    /// The label shows the one-based number (index 2 shows "3") and the clip is muzik[index].
    /// MusicPlayer.instance.Music_Control is called whatever the value is, even when no branch
    /// matched.
    /// </summary>
    public void Hangi_Sarki_Kontrol()
    {
        if (PlayerPrefs.GetInt("HangiSarki") == 0)
        {
            t_songnumber.text = "1";
            Kamera.GetComponent<AudioSource>().clip = muzik[0];
        }

        else if (PlayerPrefs.GetInt("HangiSarki") == 1)
        {
            t_songnumber.text = "2";
            Kamera.GetComponent<AudioSource>().clip = muzik[1];
        }

        else if (PlayerPrefs.GetInt("HangiSarki") == 2)
        {
            t_songnumber.text = "3";
            Kamera.GetComponent<AudioSource>().clip = muzik[2];
        }

        else if (PlayerPrefs.GetInt("HangiSarki") == 3)
        {
            t_songnumber.text = "4";
            Kamera.GetComponent<AudioSource>().clip = muzik[3];
        }
        MusicPlayer.instance.Music_Control();


    }

    public void Profil_Control()
    {
        // A missing PostP key reads as 0, which selects "None".
        dropdown.value = PlayerPrefs.GetInt("PostP");
    }

    /// <summary>
    /// Saves the dropdown index and then applies it. Index 0 disables the PostProcessingBehaviour,
    /// and an index n from 1 to 11 enables it with profiles[n-1]. For example, "Ice" at index 7
    /// uses profiles[6]. Any other index leaves the camera unchanged.
    /// </summary>
    public void DropdownChange()
    {

        PlayerPrefs.SetInt("PostP", dropdown.value);

        if (PlayerPrefs.GetInt("PostP") == 0)
        {
            Kamera.GetComponent<PostProcessingBehaviour>().enabled = false;
        }

        else if (PlayerPrefs.GetInt("PostP") == 1)
        {
            Kamera.GetComponent<PostProcessingBehaviour>().enabled = true;
            Kamera.GetComponent<PostProcessingBehaviour>().profile = profiles[0];
        }

        else if (PlayerPrefs.GetInt("PostP") == 2)
        {
            Kamera.GetComponent<PostProcessingBehaviour>().enabled = true;
            Kamera.GetComponent<PostProcessingBehaviour>().profile = profiles[1];
        }

        else if (PlayerPrefs.GetInt("PostP") == 3)
        {
            Kamera.GetComponent<PostProcessingBehaviour>().enabled = true;
            Kamera.GetComponent<PostProcessingBehaviour>().profile = profiles[2];
        }

        else if (PlayerPrefs.GetInt("PostP") == 4)
        {
            Kamera.GetComponent<PostProcessingBehaviour>().enabled = true;
            Kamera.GetComponent<PostProcessingBehaviour>().profile = profiles[3];
        }

        else if (PlayerPrefs.GetInt("PostP") == 5)
        {
            Kamera.GetComponent<PostProcessingBehaviour>().enabled = true;
            Kamera.GetComponent<PostProcessingBehaviour>().profile = profiles[4];
        }

        else if (PlayerPrefs.GetInt("PostP") == 6)
        {
            Kamera.GetComponent<PostProcessingBehaviour>().enabled = true;
            Kamera.GetComponent<PostProcessingBehaviour>().profile = profiles[5];
        }

        else if (PlayerPrefs.GetInt("PostP") == 7)
        {
            Kamera.GetComponent<PostProcessingBehaviour>().enabled = true;
            Kamera.GetComponent<PostProcessingBehaviour>().profile = profiles[6];
        }

        else if (PlayerPrefs.GetInt("PostP") == 8)
        {
            Kamera.GetComponent<PostProcessingBehaviour>().enabled = true;
            Kamera.GetComponent<PostProcessingBehaviour>().profile = profiles[7];
        }

        else if (PlayerPrefs.GetInt("PostP") == 9)
        {
            Kamera.GetComponent<PostProcessingBehaviour>().enabled = true;
            Kamera.GetComponent<PostProcessingBehaviour>().profile = profiles[8];
        }

        else if (PlayerPrefs.GetInt("PostP") == 10)
        {
            Kamera.GetComponent<PostProcessingBehaviour>().enabled = true;
            Kamera.GetComponent<PostProcessingBehaviour>().profile = profiles[9];
        }

        else if (PlayerPrefs.GetInt("PostP") == 11)
        {
            Kamera.GetComponent<PostProcessingBehaviour>().enabled = true;
            Kamera.GetComponent<PostProcessingBehaviour>().profile = profiles[10];
        }






    }



    /// <summary>
    /// Saves the toggle's new state as 0 or 1 and turns the map's cloud layer on or off to match.
    /// </summary>
    public void Bulut_Degisti()
    {
        if (toggleBulut.isOn == false)
        {
            PlayerPrefs.SetInt("Bulut", 0);
            map.earthCloudLayer = false;
        }

        else
        {
            PlayerPrefs.SetInt("Bulut", 1);
            map.earthCloudLayer = true;
        }
    }

    /// <summary>
    /// Saves the toggle's new state as 0 or 1 and sets the map's elevation to 0 or 2 to match.
    /// </summary>
    public void Yukseklik_Degisti()
    {
        if (toggleYukseklik.isOn == false)
        {
            PlayerPrefs.SetInt("Yukseklik", 0);
            map.earthElevation = 0.0f;
        }

        else
        {
            PlayerPrefs.SetInt("Yukseklik", 1);
            map.earthElevation = 2.0f;
        }
    }

    /// <summary>
    /// Re-applies the stored profile selection, song, elevation and clouds to the UI and map. The
    /// water level and sliders are not touched here, so those keep whatever Start or their handlers
    /// last set.
    /// </summary>
    public void Yukseklik_Bulut_Kontrol()
    {
        Profil_Control();
        Hangi_Sarki_Kontrol();
        if (PlayerPrefs.GetInt("Yukseklik") == 0)
        {
            toggleYukseklik.isOn = false;
            map.earthElevation = 0.0f;
        }

        else
        {
            toggleYukseklik.isOn = true;
            map.earthElevation = 2.0f;
        }

        if (PlayerPrefs.GetInt("Bulut") == 0)
        {
            toggleBulut.isOn = false;
            map.earthCloudLayer = false;
        }


        else
        {
            toggleBulut.isOn = true;
            map.earthCloudLayer = true;
        }
    }

    /// <summary>
    /// Each slider handler shows the value to two decimals, saves the raw float and applies it to
    /// the map. The next time Start runs, it reads back exactly this float.
    /// </summary>
    public void slider_resolution_sayisi_change()
    {
        text_resolution_value.text = slider_resolution_sayisi_belirle.value.ToString("F2");
        PlayerPrefs.SetFloat("Resolution", slider_resolution_sayisi_belirle.value);
        map.renderViewportResolution = slider_resolution_sayisi_belirle.value;
    }

    public void slider_touchsensitivity_sayisi_change()
    {
        text_touchsensitivity_value.text = slider_touchsensitivity_sayisi_belirle.value.ToString("F2");
        PlayerPrefs.SetFloat("TouchSensitivity", slider_touchsensitivity_sayisi_belirle.value);
        map.mouseDragSensitivity = slider_touchsensitivity_sayisi_belirle.value;
    }

    public void slider_touchscreensensitivity_sayisi_change()
    {
        // The label and the saved value keep the fraction, but the map receives the rounded
        // integer; for example, 7.40 is saved as 7.4 and applied as 7.
        text_touchscreensensitivity_value.text = slider_touchscreensensitivity_sayisi_belirle.value.ToString("F2");
        PlayerPrefs.SetFloat("TouchScreenSensitivity", slider_touchscreensensitivity_sayisi_belirle.value);
        map.mouseDragThreshold = System.Convert.ToInt32(slider_touchscreensensitivity_sayisi_belirle.value);
    }

    public void slider_zoomsensitivity_sayisi_change()
    {
        text_zoomsensitivity_value.text = slider_zoomsensitivity_sayisi_belirle.value.ToString("F2");
        PlayerPrefs.SetFloat("ZoomSensitivity", slider_zoomsensitivity_sayisi_belirle.value);
        map.mouseWheelSensitivity = slider_zoomsensitivity_sayisi_belirle.value;
    }

}
