/*
 * Draws an immediate-mode GUI settings panel for the WMSK map. Awake stores the first instance in
 * the static instance field. Start builds the GUI styles, finds the ColorPicker on the same
 * GameObject, initialises GUIResizer to 800×500 and centers the map. While showGUI is true, OnGUI
 * binds two toggles straight to map properties. It offers a button that opens the colour picker
 * for frontier colour, and a Close button that hides everything and sets Oyunn.Oyun_Modu to Sınır.
 * While the picker is open, its colour is copied into the map on every GUI pass.
 */
using UnityEngine;
using WorldMapStrategyKit; 

namespace WorldMapStrategyKit
{
    public class OzelliklerGenel : MonoBehaviour
    {
        public static OzelliklerGenel instance;

        WMSK map;
        GUIStyle labelStyle, labelStyleShadow, buttonStyle, sliderStyle, sliderThumbStyle;
        ColorPicker colorPicker;

        public bool showGUI;
        float zoomLevel = 1.0f;
        bool changingFrontiersColor; 
        bool kapandimi; 

        private void Awake()
        {
            // Only the first instance is kept; later instances run but leave the static reference
            // on the first.
            if (instance == null)
            {
                instance = this;
            }
        }


        void Start()
        {
            map = WMSK.instance;
            labelStyle = new GUIStyle();
            labelStyle.alignment = TextAnchor.MiddleCenter;
            labelStyle.normal.textColor = Color.white;
            labelStyleShadow = new GUIStyle(labelStyle);
            labelStyleShadow.normal.textColor = Color.black;
            buttonStyle = new GUIStyle(labelStyle);
            buttonStyle.alignment = TextAnchor.MiddleLeft;
            buttonStyle.normal.background = Texture2D.whiteTexture;
            buttonStyle.normal.textColor = Color.white;
            // colorPicker must be on this same GameObject, because OnGUI reads and writes it
            // unconditionally.
            colorPicker = gameObject.GetComponent<ColorPicker>();
            sliderStyle = new GUIStyle();
            sliderStyle.normal.background = Texture2D.whiteTexture;
            sliderStyle.fixedHeight = 4;
            sliderThumbStyle = new GUIStyle();
            // Resources.Load returns null when no "GUI/thumb" texture exists under a Resources
            // folder, leaving the slider thumb without a background.
            sliderThumbStyle.normal.background = Resources.Load<Texture2D>("GUI/thumb");
            sliderThumbStyle.overflow = new RectOffset(0, 0, 8, 0);
            sliderThumbStyle.fixedWidth = 20;
            sliderThumbStyle.fixedHeight = 12;

            GUIResizer.Init(800, 500);
            kapandimi = false; 
            map.CenterMap();
        }


        void OnGUI()
        {
            // Only show controls if showGUI toggle is checked 
            if (!showGUI) return;

            // Scale GUI based on screen size 
            kapandimi = false; 
            GUIResizer.AutoResize();

            // GUI.Toggle returns the possibly changed state each pass, so assigning it back keeps
            // map.showEarth and map.showCountryNames in sync with the checkboxes.
            map.showEarth = GUI.Toggle(new Rect(60f, 120, 150, 30), map.showEarth, "Toggle Earth");
            map.showCountryNames = GUI.Toggle(new Rect(60, 150, 150, 30), map.showCountryNames, "Toggle Labels");

            GUI.backgroundColor = new Color(0.1f, 0.1f, 0.3f, 0.75f);
            if (!kapandimi)
            {
                if (GUI.Button(new Rect(60, 180, 120, 30), "  Change Color", buttonStyle))
                {
                    // Opening the picker through this button is the only path that sets
                    // changingFrontiersColor to true, so picked colours go to the frontiers.
                    colorPicker.showPicker = true;
                    changingFrontiersColor = true; 
                }
            }

            if (GUI.Button(new Rect(60, 220, 120, 30), "  Close ", buttonStyle))
            {
                // Close resets both picker flags, so a later reopen starts with the picker hidden
                // and fill colour as the default target.
                showGUI = false;
                kapandimi = true; 
                colorPicker.showPicker = false;
                changingFrontiersColor = false;
                Oyunn.Oyun_Modu = Oyun_Modları.Sınır;
            }

            // Runs on every OnGUI pass while the picker is open, so the map colour follows the
            // picker live rather than on confirmation.
            if (colorPicker.showPicker)
            {

                if (changingFrontiersColor)
                {
                    map.frontiersColor = colorPicker.setColor;
                }
                else {
                    // When the frontier flag is false, picker colours go to the map fill colour
                    // instead.
                    map.fillColor = colorPicker.setColor;
                }
            }



        }

    // Update is called once per frame
    void Update()
        {

        }

    }
}
