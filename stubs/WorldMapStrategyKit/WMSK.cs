// Stand-in for the World Map Strategy Kit asset (WorldMapStrategyKit): the map component and its
// countries, regions and cities, read from countries.txt beside this file. Nothing is drawn:
// surfaces keep only their colour, and flying, zoom, blinking, fog, markers and lines do nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace WorldMapStrategyKit
{
    public class Region
    {
        public float rect2DArea;
        internal Color color; // surface colour; clear while no surface is shown
    }

    public class Country
    {
        public string name, continent, customLabel;
        public bool hidden;
        public Vector2 center;
        public Rect regionsRect2D;
        public List<Region> regions = new List<Region>();
        public Region mainRegion => regions[0];
        internal List<Country> neighbours = new List<Country>();
    }

    public class City
    {
        public string name;
        public int countryIndex;
        public Vector2 unity2DLocation;
    }

    public class MapCalculator
    {
        // Great-circle distance in metres between two map positions (x: lon/360, y: lat/180).
        public float Distance(Vector2 a, Vector2 b)
        {
            double la = a.y * Math.PI, lb = b.y * Math.PI, dlon = (b.x - a.x) * 2 * Math.PI;
            double h = Math.Pow(Math.Sin((lb - la) / 2), 2) + Math.Cos(la) * Math.Cos(lb) * Math.Pow(Math.Sin(dlon / 2), 2);
            return (float)(2 * 6371000 * Math.Asin(Math.Sqrt(h)));
        }
    }

    public static class Misc
    {
        public static Vector3 Vector3one => Vector3.one;
        public static Vector2 Vector2zero => Vector2.zero;
    }

    public enum DURATION_TYPE { Step }
    public enum TERRAIN_CAPABILITY { Any, OnlyGround, OnlyWater }
    public enum EASE_TYPE { SmoothStep, SmootherStep }

    public class WMSK : MonoBehaviour
    {
        public static WMSK instance { get; private set; }

        // (countryIndex, regionIndex, buttonIndex); raised by ClickCountry.
        public event Action<int, int, int> OnCountryClick;

        public bool allowUserDrag = true, respectOtherUI, earthCloudLayer, showEarth = true, showCountryNames = true;
        public float waterLevel, earthElevation, renderViewportResolution = 1, mouseDragSensitivity, mouseWheelSensitivity;
        public int mouseDragThreshold;
        public Color countryLabelsColor, frontiersColor, fillColor;
        public readonly MapCalculator calc = new MapCalculator();

        Country[] cs;
        List<City> cityList;

        public Country[] countries { get { Load(); return cs; } }
        public List<City> cities { get { Load(); return cityList; } }

        void Awake() => instance = this;

        // The game's scenario 5 had its own map (the Soviet Union and split Nordic countries), so
        // a line tagged "5" belongs only to that map and one tagged "-5" to every other map.
        void Load()
        {
            if (cs != null) return;
            string senaryo = PlayerPrefs.GetInt("Senaryo").ToString();
            var rows = new List<string[]>();
            foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "WorldMapStrategyKit", "countries.txt")))
            {
                string[] f = line.Split('|');
                if (line.Length == 0 || line[0] == '#' || f.Length > 6 && f[6].StartsWith("-") == (f[6].TrimStart('-') == senaryo)) continue;
                rows.Add(f);
            }
            cs = new Country[rows.Count];
            cityList = new List<City>();
            for (int i = 0; i < cs.Length; i++)
            {
                string[] f = rows[i], xy = f[3].Split(',');
                float area = Num(f[2]), side = (float)Math.Sqrt(area);
                var c = new Vector2(Num(xy[0]), Num(xy[1]));
                cs[i] = new Country { name = f[0], continent = f[1], center = c, regionsRect2D = new Rect(c.x - side / 2, c.y - side / 2, side, side) };
                cs[i].regions.Add(new Region { rect2DArea = area });
                string[] names = f[5].Split(';');
                for (int k = 0; k < names.Length; k++) // the first city at the centre, the others around it
                    cityList.Add(new City { name = names[k], countryIndex = i, unity2DLocation = c + new Vector2((float)Math.Cos(k * 2), (float)Math.Sin(k * 2)) * (k == 0 ? 0 : side / 4) });
            }
            for (int i = 0; i < cs.Length; i++)
                foreach (string n in rows[i][4].Split(';', StringSplitOptions.RemoveEmptyEntries))
                {
                    int j = GetCountryIndex(n); // borders are listed once; names missing from this map are skipped
                    if (j >= 0 && !cs[i].neighbours.Contains(cs[j])) { cs[i].neighbours.Add(cs[j]); cs[j].neighbours.Add(cs[i]); }
                }
        }

        static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        public int GetCountryIndex(string name) => Array.FindIndex(countries, c => c.name == name);
        public Country GetCountry(int countryIndex) => countries[countryIndex];
        public List<Country> CountryNeighbours(int countryIndex) => countries[countryIndex].neighbours.FindAll(c => !c.hidden);

        public List<City> GetCities(Country country, bool includeRegions, int maxCount)
        {
            List<City> list = cities.FindAll(c => cs[c.countryIndex] == country);
            return list.Count > maxCount ? list.GetRange(0, maxCount) : list;
        }

        // A random city index of the named country, or -1 when it has none.
        public int GetCityIndexRandom(string countryName)
        {
            int ci = GetCountryIndex(countryName);
            List<int> found = new List<int>();
            for (int k = 0; k < cities.Count; k++) if (cityList[k].countryIndex == ci) found.Add(k);
            return found.Count == 0 ? -1 : found[UnityEngine.Random.Range(0, found.Count)];
        }

        // Water is anywhere outside every country's rectangle.
        public bool ContainsWater(Vector2 location, float size, out Vector2 waterPosition)
        {
            waterPosition = location;
            foreach (Country c in countries)
            {
                Rect r = c.regionsRect2D;
                if (location.x >= r.x && location.x <= r.x + r.width && location.y >= r.y && location.y <= r.y + r.height) return false;
            }
            return true;
        }

        public void ToggleCountrySurface(string name, bool visible, Color color) => Paint(GetCountryIndex(name), visible ? color : Color.clear);
        // A texture (flag) surface is drawn untinted, so its colour is white.
        public void ToggleCountryMainRegionSurface(int countryIndex, bool visible, Texture2D texture) => Paint(countryIndex, visible ? Color.white : Color.clear);
        public void HideCountrySurface(int countryIndex) => Paint(countryIndex, Color.clear);
        public void HideCountrySurfaces() { foreach (Country c in countries) c.mainRegion.color = Color.clear; }
        public Color GetRegionColor(Region region) => region.color;
        void Paint(int countryIndex, Color color) { if (countryIndex >= 0) countries[countryIndex].mainRegion.color = color; }

        // Host: a left click on the named country. False when the map shows no such country.
        public bool ClickCountry(string name)
        {
            int i = GetCountryIndex(name);
            if (i < 0 || cs[i].hidden) return false;
            OnCountryClick?.Invoke(i, 0, 0);
            return true;
        }

        public void Redraw(bool reloadGeometry = false) { }
        public void CenterMap() { }
        public void SetZoomLevel(float zoomLevel) { }
        public void FlyToCountry(string name, float duration, float zoomLevel) { }
        public void FlyToLocation(Vector2 location, float duration, float zoomLevel) { }
        public void BlinkCountry(string name, Color color1, Color color2, float duration, float speed) { }
        public void FogOfWarSetCountry(int countryIndex, float alpha) { }
        public void FogOfWarClear(bool visible) { }
        public void AddMarker2DSprite(GameObject marker, Vector2 location, float scale, bool enableEvents) { }

        public TextMesh AddMarker2DText(string text, Vector2 location)
        {
            TextMesh t = new GameObject(text).AddComponent<TextMesh>();
            t.text = text;
            return t;
        }

        public LineMarkerAnimator AddLine(Vector2 start, Vector2 end, Color color, float elevation, float lineWidth) => new LineMarkerAnimator();
        public GameObject AddCircle(Vector2 location, float radius, float ringStart, float ringEnd, Color color) => new GameObject("Circle");
    }
}
