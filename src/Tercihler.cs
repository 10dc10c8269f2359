/*
 * Holds game-wide state as static fields, so every part of the program reads and writes the same
 * values without needing an instance. These are lists of ulus and bolge objects, the selected
 * ulus, a started flag and two fixed name tables. Start clears the flag, and Ulusu_Degistir sets
 * the selected ulus.
 */
using System.Collections.Generic;
using UnityEngine;
public class Tercihler : MonoBehaviour
{
    /// <summary>
    /// Both lists start null, so any code reading them must allow for null until something assigns
    /// them.
    /// </summary>
    public static List<ulus> butun_uluslar = null;
    public static List<bolge> butun_bolgeler = null;
    /// <summary>
    /// Stays null until Ulusu_Degistir is called.
    /// </summary>
    public static ulus Kendi_ulusum = null;

    public static bool oyun_basladi_mi = false;
    /// <summary>
    /// Holds split names such as "West Russia" and "East China" alongside "Russia" and "China".
    /// </summary>
    public static string[] denizi_olanlar = {"Canada", "Greenland", "United States of America","East United States of America", "Mexico","Guatemala","Belize","Cuba","Falkland Islands","Jamaica","Haiti","Dominican Republic","Puerto Rico","El Salvador","Honduras","Nicaragua","Costa Rica","Panama","Colombia","Venezuela","Ecuador","Guyana","Suriname","French Guiana",
    "Brazil","North Brazil","Peru","Chile","Argentina","Uruguay","Ireland", "United Kingdom","Norway","Sweden","Finland","Denmark","Estonia","Latvia","Lithuania","Poland","Germany","Netherlands","Belgium","France","Spain","Portugal","Italy","Croatia","Slovenia","Montenegro","Albania","Greece","Turkey","Cyprus","Northern Cyprus","Bahrain","Bulgaria","Romania","Ukraine","Russia","Georgia",
    "Syria","Lebanon","Israel","Egypt","Libya","Tunisia","Algeria","Morocco","Mauritania","Senegal","Guinea Bissau","Guinea","Sierra Leone","Liberia","Ivory Coast","Ghana","Togo","Benin","Nigeria","Cameroon","Equatorial Guinea","Gabon",
    "Republic of Congo","United Republic of Tanzania","Democratic Republic of the Congo","Angola","Namibia","South Africa","Mozambique","Madagascar","Kenya","Somalia","Gambia","Djibouti","Eritrea","Sudan",
    "Jordan","Saudi Arabia","Yemen","Oman","United Arab Emirates","Qatar","Kuwait","Iraq","Iran","Pakistan","India","Sri Lanka",
    "Bangladesh","Myanmar","Thailand","Malaysia","Indonesia","Australia",
    "New Zealand","New Caledonia","Fiji","Solomon Islands","Papua New Guinea","East Timor","Philippines","Taiwan","Cambodia","Vietnam","China","North Korea","South Korea","Japan","Iceland","West Russia","Middle Russia", "East Russia", "East China", "Brunei"};

    /// <summary>
    /// Nine names, each of which also appears in denizi_olanlar.
    /// </summary>
    public static string[] super_gucmu = {"United States of America", "Russia", "China","United Kingdom","Germany","France",
    "Italy","South Korea","Brazil"};
    void Start()
    {
        // Static values outlive a scene, so this clears a true left from earlier, but only once
        // this component's Start runs.
        oyun_basladi_mi = false;
    }
    public static void Ulusu_Degistir(ulus istedigim_ulus)
    {
        // Overwrites without any check, so passing null clears the selection.
        Kendi_ulusum = istedigim_ulus;
    }
}
