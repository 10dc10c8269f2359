/*
 * Places sprites on the World Map Strategy Kit map. One method draws a blinking arrow between two
 * countries' centers, angled from the first toward the second and scaled by their map distance.
 * The other loads a flag sprite named after a country and moves it onto that country. The map
 * reference is taken in Start, so both methods need Start to have run.
 */
using UnityEngine;
using WorldMapStrategyKit;

public class okScript : MonoBehaviour {

    public static okScript instance;
    WMSK map;
    float menzil;
    Vector2 saldiranPos;
    Vector2 savunanPos;
    Vector2 ortaPos;

    void Awake() {
        if(instance == null) {
            instance = this;
        }
    }


	// Use this for initialization
	void Start () {
        map = WMSK.instance;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void AddMarkerOnRandomCity(int saldiranInd, int savunanInd) {
        saldiranPos = map.countries[saldiranInd].center;
        savunanPos = map.countries[savunanInd].center;

        // Sets the shared menzil field, which the size and scale lines below read, so it must run
        // before them.
        Menzil(saldiranPos, savunanPos);

        ortaPos = new Vector2((saldiranPos.x + savunanPos.x) / 2, (saldiranPos.y + savunanPos.y) / 2);
        // Taking the midpoint of the midpoint and the second center puts the arrow three quarters
        // of the way along. Centers (0,0) and (4,0) give (2,0), then (3,0).
        ortaPos = new Vector2((ortaPos.x + savunanPos.x) / 2, (ortaPos.y + savunanPos.y) / 2); 

        // Atan2 gives the direction from the first center to the second, and it is converted to
        // degrees for a rotation about Z.
        float radians = Mathf.Atan2(savunanPos.y - saldiranPos.y, savunanPos.x - saldiranPos.x);
        float degrees = (180 / Mathf.PI) * radians;
        
        GameObject marker = Instantiate(Resources.Load<GameObject>("Sprites/spriteArrow2"));
        // Both the marker size here and the Y stretch below grow linearly with menzil, so farther
        // countries get longer arrows.
        map.AddMarker2DSprite(marker, ortaPos ,(menzil / 150000000), true);

        marker.transform.rotation = Quaternion.Euler(0, 0, degrees);
        marker.transform.localScale = new Vector3(marker.transform.localScale.x, ((menzil * 2) / 750000000), marker.transform.localScale.z);

        marker.tag = "ok";

         MarkerBlinker.AddTo(marker, 2f, 0.15f, 0, false);
    }

		
    void Menzil(Vector2 p1, Vector2 p2) {
        menzil = 0.0f;
        menzil = map.calc.Distance(p1, p2);
    }

    public void AddMarkerBayrak(int countryid) {
        Country country = map.GetCountry(countryid);
        string name = country.name; 

        Vector2 position;
        // Uses Rect.position, the minimum corner of the country's regionsRect2D, not its center.
        position = (map.countries[countryid].regionsRect2D).position;

        // The prefab path is built from the country name. When no resource matches, Load returns
        // null and Instantiate throws.
        GameObject marker = Instantiate(Resources.Load<GameObject>("Flags/sprit/" + name));

         // Set marker's rotation
         marker.transform.localRotation = Quaternion.Euler(90, 0, 0);
         marker.transform.localScale = Misc.Vector3one * 0.3f;

         marker.WMSK_MoveTo(position, true, 0.25f);
    }
    

}
