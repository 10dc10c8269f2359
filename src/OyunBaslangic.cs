/*
 * Sets up the WMSK map once at scene start. It hides countries by size, by continent and by name
 * according to the saved Senaryo preference, then redraws the map. Each country still visible gets
 * a child GameObject under the scene object named Harita, with a bolge component and fourteen
 * others. Start fills bolge from Tercihler arrays, the map, a random surface color, a hardcoded
 * bolge_nufusu table and a bolge_geliri band derived from it. The visible names then replace the
 * options of the assigned Dropdown. Order matters: the hidden flags must be final before Redraw
 * and before the object-building loop reads them.
 */
using System.Collections.Generic;
using UnityEngine;
using WorldMapStrategyKit;
using UnityEngine.UI;

/// <summary>
/// All work happens in Start. Unity calls it once on an enabled instance before that instance's
/// first Update, so the setup runs a single time per scene load.
/// </summary>
public class OyunBaslangic : MonoBehaviour {

	/// <summary>
	/// Cached WMSK.instance. Every later statement reads and writes countries through this
	/// reference, so it must be non-null when Start begins.
	/// </summary>
	WMSK map;

	/// <summary>
	/// harita is the parent looked up by name in Start. bolgeler is reassigned to each newly
	/// created country object in turn, so after Start it holds only the last one created, or null
	/// if no country was visible.
	/// </summary>
	GameObject harita,bolgeler;
	 
	/// <summary>
	/// Public so it can be assigned in the Inspector. Start calls GetComponent&lt;Dropdown&gt;() on
	/// it at the very end, so if it is unset or lacks a UI Dropdown, Start throws after all country
	/// objects have already been built.
	/// </summary>
	public GameObject dropdown;
	/// <summary>
	/// Names of the visible countries in map.countries order. It becomes the dropdown's full option
	/// list.
	/// </summary>
	List<string> ulus_secim_list;

	/// <summary>
	/// The steps run in a fixed sequence: label color, size filter, the Senaryo branch, Redraw,
	/// per-country object building, then the dropdown. Later steps depend on the flags and objects
	/// made by earlier ones.
	/// </summary>
	void Start () {

		// Taken first because every following statement goes through map.
		map = WMSK.instance;

		// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved TextColor the labels
		// are white. Any non-zero value, not only 1, gives black.
		if (PlayerPrefs.GetInt ("TextColor") == 0) {
			map.countryLabelsColor = Color.white;
		} else{
			map.countryLabelsColor = Color.black;
		}

		map.respectOtherUI = true;

		// GameObject.Find returns null when no active object has this name. harita is used as the
		// parent of every created country object, so a missing Harita makes the first parent
		// assignment throw, but only once at least one country is visible.
		harita = GameObject.Find ("Harita");

		// Created fresh here, so entries from a previous Start on this instance cannot carry over
		// into the dropdown.
		ulus_secim_list = new List<string>();

		// The size filter runs before any Senaryo branch and hides every country whose main region
		// has rect2DArea below 0.00002. The branches below only assign flags, so a later hidden =
		// false for a specific name overrides this filter as well.
		for(int i=0;i<map.countries.Length;i++){
			if (map.countries [i].mainRegion.rect2DArea < 0.00002f) {
				map.countries [i].hidden = true;
			}
		}
		// This matches on the continent field, not the name. It hides every country whose
		// continent string equals this text exactly, using C# string ==, which is ordinal and
		// case-sensitive.
		for(int i=0;i<map.countries.Length;i++){
			if (map.countries [i].continent == "South Georgia and South Sandwich Islands") {
				map.countries [i].hidden = true;
			}
		}

		//SENARYOLAR

		if (PlayerPrefs.GetInt ("Senaryo") == 1) {
			// Senaryo 1. Each loop is a full pass over map.countries that sets hidden on every
			// match. The continents Africa, North America, South America and Oceania are hidden
			// first, then single names. Within a branch the last assignment to a country wins,
			// which is what lets the hidden = false passes further down restore individual
			// countries.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Africa"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "North America"){
					map.countries[i].hidden = true;
				}
			}
			// A country whose continent string differs from these literals in any way, even by
			// case, is left untouched by these passes.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "South America"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Oceania"){
					map.countries[i].hidden = true;
				}
			}
			// Name-based hides come after the continent passes. A name that matches no country in
			// the data changes nothing, and no exception is raised.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Antarctica"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "French Southern and Antarctic Lands"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "The Bahamas"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Falkland Islands"){
					map.countries[i].hidden = true;
				}
			}
			// Gambia, Western Sahara and Somaliland are hidden by name here, so they end hidden in
			// this branch no matter what continent string they carry.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Gambia"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Western Sahara"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Somaliland"){
					map.countries[i].hidden = true;
				}
			}
			//HIDDEN FALSE
			for(int i=0;i<map.countries.Length;i++){
				// Re-show passes run after every hide in this branch, so each listed country ends
				// visible even if its continent pass, a name pass or the size filter at the top
				// hid it. Moving any of these above the hides would let the hide win instead.
				if(map.countries[i].name == "Australia"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "New Zealand"){
					map.countries[i].hidden = false;
				}
			}
			// From Egypt to Palestine, these restores match the default branch's list exactly. The
			// default branch differs from this one only by lacking Australia, New Zealand and
			// Papua New Guinea.
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Egypt"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Papua New Guinea"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Libya"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Tunisia"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Algeria"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Morocco"){
					map.countries[i].hidden = false;
				}
			}
			// Bahrain, Cyprus, Northern Cyprus and Palestine are not targeted by any name hide in
			// this branch. Setting false here therefore undoes the continent passes, the size
			// filter or the South Georgia pass, whichever hid them.
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Bahrain"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Cyprus"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Northern Cyprus"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Palestine"){
					map.countries[i].hidden = false;
				}
			}
		} 
		else if (PlayerPrefs.GetInt ("Senaryo") == 2) {

			// Senaryo 2 hides Europe, Asia, North America, South America and Oceania, but not
			// Africa. It then hides a list of names that includes Russia and Lesotho.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Europe"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Asia"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "North America"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "South America"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Oceania"){
					map.countries[i].hidden = true;
				}
			}
			// Antarctica and French Southern and Antarctic Lands are hidden by name in every
			// branch, including the default.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Antarctica"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "French Southern and Antarctic Lands"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "The Bahamas"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Falkland Islands"){
					map.countries[i].hidden = true;
				}
			}
			// Lesotho is hidden by name only here and in Senaryo 4. Other branches leave it to the
			// Africa pass or the size filter.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Lesotho"){
					map.countries[i].hidden = true;
				}
			}
			// This pass assigns false, so Western Sahara ends visible under Senaryo 2 even if the
			// size filter hid it earlier.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Western Sahara"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Somaliland"){
					map.countries[i].hidden = true;
				}
			}
			// Russia is hidden by name after the continent passes, so it ends hidden under Senaryo
			// 2 whatever its continent string is.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Russia"){
					map.countries[i].hidden = true;
				}
			}
			// One pass tests seventeen names per country instead of one loop per name. The result
			// is the same, because each if only assigns false and the names are distinct. The pass
			// runs last in the branch, so these countries end visible even where the Asia or
			// Europe pass above hid them.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Turkey"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Syria"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Iraq"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Iran"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Israel"){
					map.countries[i].hidden = false;
				}
				// Palestine is re-shown in every branch except Senaryo 3 and Senaryo 5. There it
				// keeps whatever the continent passes and the size filter decided.
				if(map.countries[i].name == "Palestine"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Lebanon"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Jordan"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Qatar"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Saudi Arabia"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Armenia"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Azerbaijan"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Georgia"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Oman"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Yemen"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "Kuwait"){
					map.countries[i].hidden = false;
				}
				if(map.countries[i].name == "United Arab Emirates"){
					map.countries[i].hidden = false;
				}
			}
		} 
		else if (PlayerPrefs.GetInt ("Senaryo") == 3) {

			// Senaryo 3 hides Europe, Asia, Africa and Oceania by continent, leaving North America
			// and South America, then hides listed names. This branch has no Falkland Islands
			// pass, so that country keeps whatever flag the earlier steps left.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Europe"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Asia"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Africa"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Oceania"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "French Southern and Antarctic Lands"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "The Bahamas"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Gambia"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Western Sahara"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Somaliland"){
					map.countries[i].hidden = true;
				}
			}
			// Russia is hidden by name here too, on top of the Europe and Asia passes, so its
			// continent string does not matter.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Russia"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Antarctica"){
					map.countries[i].hidden = true;
				}
			}
			// The only re-show in Senaryo 3. It comes last, so Puerto Rico ends visible even if
			// the size filter or a continent pass hid it.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Puerto Rico"){
					map.countries[i].hidden = false;
				}
			}

		} 
		else if (PlayerPrefs.GetInt ("Senaryo") == 4) {

			// Senaryo 4 hides only the Oceania continent. Europe, Asia, Africa and the Americas
			// stay visible unless a name pass or the size filter hides a country.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Oceania"){
					map.countries[i].hidden = true;
				}
			}
			// Australia, New Zealand and Papua New Guinea are restored right after the Oceania
			// pass. Because they come later, they override it.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Australia"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "New Zealand"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Papua New Guinea"){
					map.countries[i].hidden = false;
				}
			}
			// Bahrain, Cyprus, Northern Cyprus and Palestine are restored here as well. Since
			// these come after the Oceania pass, they undo it along with the size filter and the
			// South Georgia pass.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Bahrain"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Cyprus"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Northern Cyprus"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Palestine"){
					map.countries[i].hidden = false;
				}
			}
			// From here on, hides and re-shows are interleaved. Each name appears only once in
			// this branch, so their order among themselves does not change the result; only their
			// place after the Oceania pass matters.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Antarctica"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "French Southern and Antarctic Lands"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "The Bahamas"){
					map.countries[i].hidden = true;
				}
			}
			// Western Sahara ends visible under Senaryo 4, as in Senaryo 2.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Western Sahara"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Somaliland"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Lesotho"){
					map.countries[i].hidden = true;
				}
			}
		} 
		else if (PlayerPrefs.GetInt ("Senaryo") == 5) {
			
			// Senaryo 5 hides Oceania, Africa, both Americas and Asia, plus Antarctica and French
			// Southern and Antarctic Lands. Of the continents hidden elsewhere in this file, only
			// Europe is left visible. No country is re-shown, so the size filter's choices stand.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Oceania"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Africa"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "North America"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "South America"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Asia"){
					map.countries[i].hidden = true;
				}
			}
			// Russia has no pass in this branch, so its visibility depends only on its continent
			// string and the size filter.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Antarctica"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "French Southern and Antarctic Lands"){
					map.countries[i].hidden = true;
				}
			}
		}
		else {
			// This branch is reached for Senaryo 0, which GetInt returns when the key was never
			// saved, and for any value outside 1 to 5. Its hides match Senaryo 1 pass for pass.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Africa"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "North America"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "South America"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].continent == "Oceania"){
					map.countries[i].hidden = true;
				}
			}
			// The name hides here are the same eight names, in the same order, as in Senaryo 1.
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Antarctica"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "French Southern and Antarctic Lands"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "The Bahamas"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Falkland Islands"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Gambia"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Western Sahara"){
					map.countries[i].hidden = true;
				}
			}
			for(int i=0; i<map.countries.Length;i++){
				if(map.countries[i].name == "Somaliland"){
					map.countries[i].hidden = true;
				}
			}
			// The re-show list is Senaryo 1's without Australia, New Zealand and Papua New Guinea,
			// so those three keep whatever hide applied to them. The restores come after all
			// hides, so they win over the continent passes and the size filter.
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Egypt"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Libya"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Tunisia"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Algeria"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Morocco"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Bahrain"){
					map.countries[i].hidden = false;
				}
			}
			// Cyprus and Northern Cyprus are separate map entries, each restored by its own
			// exact-name pass.
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Cyprus"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Northern Cyprus"){
					map.countries[i].hidden = false;
				}
			}
			for(int i=0;i<map.countries.Length;i++){
				if(map.countries[i].name == "Palestine"){
					map.countries[i].hidden = false;
				}
			}
		}


		// Called once, after every hidden flag is final and before any surface is colored, so the
		// redraw reflects this branch's choices. The loop below reads the same flags.
		map.Redraw (true);// update map

		// Builds one GameObject per visible country, named exactly as the country. The name
		// comparisons against the Tercihler arrays and the bolge_nufusu table, and the
		// GetCountryIndex lookup, all rely on that name. Hidden countries get no object and no
		// dropdown entry.
		for (int i = 0; i < map.countries.Length; i++) {

			// Only hidden == false passes. A country hidden by any earlier step is skipped
			// entirely, including its surface coloring.
			if (map.countries [i].hidden == false) {

				bolgeler = new GameObject (map.countries [i].name);
				// Parenting under harita puts every country object below one node. This line
				// throws if Harita was not found.
				bolgeler.transform.parent = harita.transform;
				// bolge is added first because every later step in this iteration reads or writes
				// its fields through GetComponent<bolge>().
				bolgeler.AddComponent<bolge> ();
				// Every country object shares the Player tag, so a tag lookup cannot tell
				// countries apart. The object name is what identifies each one.
				bolgeler.tag = "Player";
				// The fourteen components from piyade to ekonomiGelistirme are attached to every
				// visible country object. This method sets no fields on any of them.
				bolgeler.AddComponent<piyade> ();
				bolgeler.AddComponent<tank> ();
				bolgeler.AddComponent<fuzeAtar> ();
				bolgeler.AddComponent<antiTank> ();
				bolgeler.AddComponent<antiFuzeAtar> ();
				bolgeler.AddComponent<jet> ();
				bolgeler.AddComponent<helikopter> ();
				bolgeler.AddComponent<ucaksavar> ();
				bolgeler.AddComponent<tasimaGemisi> ();
				bolgeler.AddComponent<ucakGemisi> ();
				bolgeler.AddComponent<nakliyeUcagi> ();
				bolgeler.AddComponent<denizalti> ();
				bolgeler.AddComponent<orduGelistirme> ();
				bolgeler.AddComponent<ekonomiGelistirme> ();

				// A linear scan of Tercihler.denizi_olanlar by exact name. A match sets
				// denize_kiyisi_var to true. Nothing here ever sets it to false, so a name missing
				// from the array leaves the field at whatever bolge starts with, and duplicates in
				// the array just set it true again.
				for (int j = 0; j < Tercihler.denizi_olanlar.Length; j++) {
					if (Tercihler.denizi_olanlar [j] == bolgeler.name) {
						bolgeler.GetComponent<bolge> ().denize_kiyisi_var = true;
					}
				}

				// Same pattern for superGucmu against Tercihler.super_gucmu: exact, case-sensitive
				// matches only, and it is only ever set to true.
				for (int k = 0; k < Tercihler.super_gucmu.Length; k++) {
					if (Tercihler.super_gucmu [k] == bolgeler.name) {
						bolgeler.GetComponent<bolge> ().superGucmu = true;
					}
				}


				// The index comes from a name lookup on the map, so it relies on the object name
				// having been set to map.countries[i].name at creation.
				bolgeler.GetComponent<bolge>().bolge_countryIndex = map.GetCountryIndex(bolgeler.name);

				// Each color channel is drawn from Random.Range(0f, 1f), which is inclusive for
				// floats, and alpha from 0.35 to 0.45. Every surface is therefore a random, mostly
				// see-through tint, for example (0.2, 0.7, 0.5, 0.4). Countries are not guaranteed
				// distinct colors.
				Color rastgele_renk = new Color (Random.Range (0f, 1f), Random.Range (0f, 1f), Random.Range (0f, 1f), Random.Range (0.35f, 0.45f));
				// Looks up the surface by the country's name, the same string the object was named
				// with.
				map.ToggleCountrySurface (map.countries [i].name, true, rastgele_renk);

				// Read after ToggleCountrySurface, so bolge_renk holds what the map reports for
				// regions[0] once this country has been colored. Only the first region is read. A
				// country with no regions would throw here on the index.
				bolgeler.GetComponent<bolge> ().bolge_renk = map.GetRegionColor (map.countries [i].regions[0]);

				// Hardcoded bolge_nufusu values keyed by exact object name in a single else-if
				// chain. The first matching name wins and the rest are skipped. A name with no
				// entry leaves bolge_nufusu untouched, so the band below uses whatever value bolge
				// already holds.
				if (bolgeler.name == "Afghanistan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 36373176;
				} else if (bolgeler.name == "Albania") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 2934363;
				} else if (bolgeler.name == "Algeria") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 42008056;
				} else if (bolgeler.name == "American Samoa") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 55679;
				} else if (bolgeler.name == "Andorra") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 76953;
				} else if (bolgeler.name == "Angola") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 30774204;
				} else if (bolgeler.name == "Anguilla") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 15045;
				} else if (bolgeler.name == "Antigua and Barbuda") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 103050;
				} else if (bolgeler.name == "Argentina") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 44688864;
				} else if (bolgeler.name == "Armenia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 2934152;
				} else if (bolgeler.name == "Aruba") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 105670;
				} else if (bolgeler.name == "Australia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 24772248;
				} else if (bolgeler.name == "Austria") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 8751820;
				} else if (bolgeler.name == "Azerbaijan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 9923914;
				} else if (bolgeler.name == "Bahamas") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 399285;
				} else if (bolgeler.name == "Bahrain") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1566993;
				} else if (bolgeler.name == "Bangladesh") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 166368140;
				} else if (bolgeler.name == "Barbados") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 286388;
				} else if (bolgeler.name == "Belarus") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 9452113;
				} else if (bolgeler.name == "Belgium") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 11498519;
				} else if (bolgeler.name == "Belize") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 382444;
				} else if (bolgeler.name == "Benin") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 11485674;
				} else if (bolgeler.name == "Bermuda") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 61070;
				} else if (bolgeler.name == "Bhutan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 817054;
				} else if (bolgeler.name == "Bolivia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 11215674;
				} else if (bolgeler.name == "Bosnia and Herzegovina") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 3503554;
				} else if (bolgeler.name == "Botswana") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 2333201;
				} else if (bolgeler.name == "Brazil") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 210867954;
				} else if (bolgeler.name == "British Virgin Islands") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 31719;
				} else if (bolgeler.name == "Brunei") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 434076;
				} else if (bolgeler.name == "Bulgaria") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 7036848;
				} else if (bolgeler.name == "Burkina Faso") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 19751652;
				} else if (bolgeler.name == "Burundi") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 11216450;
				} else if (bolgeler.name == "Cambodia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 16245729;
				} else if (bolgeler.name == "Cameroon") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 24678234;
				} else if (bolgeler.name == "Canada") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 36953764;
				} else if (bolgeler.name == "Cape Verde") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 553335;
				} else if (bolgeler.name == "Cayman Islands") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 62348;
				} else if (bolgeler.name == "Central African Republic") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 4737423;
				} else if (bolgeler.name == "Chad") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 15353184;
				} else if (bolgeler.name == "Chile") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 18197208;
				} else if (bolgeler.name == "China") {
					// China's value, 1415045928, is the largest in the chain. The banding below
					// compares it only against 250000000, the top bound.
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1415045928;
				} else if (bolgeler.name == "Colombia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 49464684;
				} else if (bolgeler.name == "Comoros") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 832347;
				} else if (bolgeler.name == "Cook Islands") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 17411;
				} else if (bolgeler.name == "Costa Rica") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 4953199;
				} else if (bolgeler.name == "Croatia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 4164783;
				} else if (bolgeler.name == "Cuba") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 11489082;
				} else if (bolgeler.name == "Curacao") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 161577;
				} else if (bolgeler.name == "Cyprus") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1189085;
				} else if (bolgeler.name == "Northern Cyprus") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 314000;
				} else if (bolgeler.name == "Czech Republic") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 10625250;
				} else if (bolgeler.name == "Denmark") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 5754356;
				} else if (bolgeler.name == "Djibouti") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 971408;
				} else if (bolgeler.name == "Dominica") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 74308;
				} else if (bolgeler.name == "Dominican Republic") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 10882996;
				} else if (bolgeler.name == "DR Congo") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 84004990;
				} else if (bolgeler.name == "Ecuador") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 16863424;
				} else if (bolgeler.name == "Egypt") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 99375740;
				} else if (bolgeler.name == "El Salvador") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 6411558;
				} else if (bolgeler.name == "Equatorial Guinea") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1313894;
				} else if (bolgeler.name == "Eritrea") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 5187948;
				} else if (bolgeler.name == "Estonia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1306788;
				} else if (bolgeler.name == "Ethiopia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 107534882;
				} else if (bolgeler.name == "Falkland Islands") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 2922;
				} else if (bolgeler.name == "Faroe Islands") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 49489;
				} else if (bolgeler.name == "Fiji") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 912241;
				} else if (bolgeler.name == "Finland") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 5542517;
				} else if (bolgeler.name == "France") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 65233271;
				} else if (bolgeler.name == "French Guiana") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 289763;
				} else if (bolgeler.name == "French Polynesia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 285859;
				} else if (bolgeler.name == "Gabon") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 2067561;
				} else if (bolgeler.name == "Gambia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 2163765;
				} else if (bolgeler.name == "Georgia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 3907131;
				} else if (bolgeler.name == "Germany") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 82293457;
				} else if (bolgeler.name == "Ghana") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 29463644;
				} else if (bolgeler.name == "Gibraltar") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 34733;
				} else if (bolgeler.name == "Greece") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 11142161;
				} else if (bolgeler.name == "Greenland") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 56565;
				} else if (bolgeler.name == "Grenada") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 108339;
				} else if (bolgeler.name == "Guadeloupe") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 449173;
				} else if (bolgeler.name == "Guam") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 165718;
				} else if (bolgeler.name == "Guatemala") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 17245346;
				} else if (bolgeler.name == "Guinea") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 13052608;
				} else if (bolgeler.name == "Guinea Bissau") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1907268;
				} else if (bolgeler.name == "Guyana") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 782225;
				} else if (bolgeler.name == "Haiti") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 11112945;
				} else if (bolgeler.name == "Honduras") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 9417167;
				} else if (bolgeler.name == "Hong Kong") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 7428887;
				} else if (bolgeler.name == "Hungary") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 9688847;
				} else if (bolgeler.name == "Iceland") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 337780;
				} else if (bolgeler.name == "India") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1354051854;
				} else if (bolgeler.name == "Indonesia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 266794980;
				} else if (bolgeler.name == "Iran") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 82011735;
				} else if (bolgeler.name == "Iraq") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 39339753;
				} else if (bolgeler.name == "Ireland") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 4803748;
				} else if (bolgeler.name == "Isle of Man") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 84831;
				} else if (bolgeler.name == "Israel") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 8452841;
				} else if (bolgeler.name == "Italy") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 59290969;
				} else if (bolgeler.name == "Ivory Coast") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 24905844;
				} else if (bolgeler.name == "Jamaica") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 2898677;
				} else if (bolgeler.name == "Japan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 127185332;
				} else if (bolgeler.name == "Jordan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 9903802;
				} else if (bolgeler.name == "Kazakhstan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 18403860;
				} else if (bolgeler.name == "Kenya") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 50950880;
				} else if (bolgeler.name == "Kiribati") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 118414;
				} else if (bolgeler.name == "Kuwait") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 4197128;
				} else if (bolgeler.name == "Kyrgyzstan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 6132932;
				} else if (bolgeler.name == "Kosovo") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1816000;
				} else if (bolgeler.name == "Laos") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 6961210;
				} else if (bolgeler.name == "Latvia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1929938;
				} else if (bolgeler.name == "Lebanon") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 6093509;
				} else if (bolgeler.name == "Lesotho") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 2263010;
				} else if (bolgeler.name == "Liberia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 4853516;
				} else if (bolgeler.name == "Libya") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 6470956;
				} else if (bolgeler.name == "Liechtenstein") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 38155;
				} else if (bolgeler.name == "Lithuania") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 2876475;
				} else if (bolgeler.name == "Luxembourg") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 590321;
				} else if (bolgeler.name == "Macau") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 632418;
				} else if (bolgeler.name == "Macedonia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 2085051;
				} else if (bolgeler.name == "Madagascar") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 26262810;
				} else if (bolgeler.name == "Malawi") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 19164728;
				} else if (bolgeler.name == "Malaysia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 32042458;
				} else if (bolgeler.name == "Maldives") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 444259;
				} else if (bolgeler.name == "Mali") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 19107706;
				} else if (bolgeler.name == "Malta") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 432089;
				} else if (bolgeler.name == "Marshall Islands") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 53167;
				} else if (bolgeler.name == "Martinique") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 385065;
				} else if (bolgeler.name == "Mauritania") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 4540068;
				} else if (bolgeler.name == "Mauritius") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1268315;
				} else if (bolgeler.name == "Mayotte") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 259682;
				} else if (bolgeler.name == "Mexico") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 130759074;
				} else if (bolgeler.name == "Micronesia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 106227;
				} else if (bolgeler.name == "Moldova") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 4041065;
				} else if (bolgeler.name == "Monaco") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 38897;
				} else if (bolgeler.name == "Mongolia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 3121772;
				} else if (bolgeler.name == "Montenegro") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 629219;
				} else if (bolgeler.name == "Montserrat") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 5203;
				} else if (bolgeler.name == "Morocco") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 36191584;
				} else if (bolgeler.name == "Mozambique") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 30528672;
				} else if (bolgeler.name == "Myanmar") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 53855736;
				} else if (bolgeler.name == "Namibia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 2587801;
				} else if (bolgeler.name == "Nauru") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 11312;
				} else if (bolgeler.name == "Nepal") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 29624036;
				} else if (bolgeler.name == "Netherlands") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 17084460;
				} else if (bolgeler.name == "New Caledonia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 279821;
				} else if (bolgeler.name == "New Zealand") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 4749598;
				} else if (bolgeler.name == "Nicaragua") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 6284757;
				} else if (bolgeler.name == "Niger") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 22311376;
				} else if (bolgeler.name == "Nigeria") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 195875232;
				} else if (bolgeler.name == "Niue") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1624;
				} else if (bolgeler.name == "North Korea") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 25610672;
				} else if (bolgeler.name == "Northern Mariana Islands") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 55194;
				} else if (bolgeler.name == "Norway") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 5353363;
				} else if (bolgeler.name == "Oman") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 4829946;
				} else if (bolgeler.name == "Pakistan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 200813818;
				} else if (bolgeler.name == "Palau") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 21964;
				} else if (bolgeler.name == "Palestine") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 5052776;
				} else if (bolgeler.name == "Panama") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 4162618;
				} else if (bolgeler.name == "Papua New Guinea") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 8418346;
				} else if (bolgeler.name == "Paraguay") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 6896908;
				} else if (bolgeler.name == "Peru") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 32551816;
				} else if (bolgeler.name == "Philippines") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 106512074;
				} else if (bolgeler.name == "Poland") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 38104832;
				} else if (bolgeler.name == "Portugal") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 10291196;
				} else if (bolgeler.name == "Puerto Rico") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 3659007;
				} else if (bolgeler.name == "Qatar") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 2694849;
				} else if (bolgeler.name == "Republic of Congo") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 5399895;
				} else if (bolgeler.name == "Democratic Republic of the Congo") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 66399896;
				} else if (bolgeler.name == "Reunion") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 883247;
				} else if (bolgeler.name == "Romania") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 19580634;
				} else if (bolgeler.name == "Russia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 143964700;
				} else if (bolgeler.name == "Rwanda") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 12501156;
				} else if (bolgeler.name == "Saint Kitts and Nevis") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 55850;
				} else if (bolgeler.name == "Saint Lucia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 179667;
				} else if (bolgeler.name == "Saint Vincent and the Grenadines") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 110200;
				} else if (bolgeler.name == "Samoa") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 197695;
				} else if (bolgeler.name == "San Marino") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 33557;
				} else if (bolgeler.name == "Sao Tome and Principe") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 208818;
				} else if (bolgeler.name == "Saudi Arabia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 33554344;
				} else if (bolgeler.name == "Senegal") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 16294270;
				} else if (bolgeler.name == "Republic of Serbia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 8762027;
				} else if (bolgeler.name == "Seychelles") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 95235;
				} else if (bolgeler.name == "Sierra Leone") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 7719729;
				} else if (bolgeler.name == "Singapore") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 5791901;
				} else if (bolgeler.name == "Sint Maarten") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 40552;
				} else if (bolgeler.name == "Slovakia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 5449816;
				} else if (bolgeler.name == "Slovenia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 2081260;
				} else if (bolgeler.name == "Solomon Islands") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 623281;
				} else if (bolgeler.name == "Somalia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 15181925;
				} else if (bolgeler.name == "South Africa") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 57398420;
				} else if (bolgeler.name == "South Korea") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 51164436;
				} else if (bolgeler.name == "South Sudan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 12919053;
				} else if (bolgeler.name == "Spain") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 46397452;
				} else if (bolgeler.name == "Sri Lanka") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 20950040;
				} else if (bolgeler.name == "Sudan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 41511532;
				} else if (bolgeler.name == "Suriname") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 568301;
				} else if (bolgeler.name == "Swaziland") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1391385;
				} else if (bolgeler.name == "Sweden") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 9982709;
				} else if (bolgeler.name == "Switzerland") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 8544034;
				} else if (bolgeler.name == "Syria") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 18284408;
				} else if (bolgeler.name == "Taiwan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 23694088;
				} else if (bolgeler.name == "Tajikistan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 9107211;
				} else if (bolgeler.name == "United Republic of Tanzania") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 59091390;
				} else if (bolgeler.name == "Thailand") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 69183176;
				} else if (bolgeler.name == "East Timor") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1324094;
				} else if (bolgeler.name == "Togo") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 7990926;
				} else if (bolgeler.name == "Tokelau") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1319;
				} else if (bolgeler.name == "Tonga") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 109008;
				} else if (bolgeler.name == "Trinidad and Tobago") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 1372598;
				} else if (bolgeler.name == "Tunisia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 11659174;
				} else if (bolgeler.name == "Turkey") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 81916871;
				} else if (bolgeler.name == "Turkmenistan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 5851466;
				} else if (bolgeler.name == "Turks and Caicos Islands") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 35963;
				} else if (bolgeler.name == "Tuvalu") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 11287;
				} else if (bolgeler.name == "Uganda") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 44270564;
				} else if (bolgeler.name == "Ukraine") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 44009216;
				} else if (bolgeler.name == "United Arab Emirates") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 9541615;
				} else if (bolgeler.name == "United Kingdom") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 66573504;
				} else if (bolgeler.name == "United States of America") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 326766748;
				} else if (bolgeler.name == "United States Virgin Islands") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 104914;
				} else if (bolgeler.name == "Uruguay") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 3469551;
				} else if (bolgeler.name == "Uzbekistan") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 32364996;
				} else if (bolgeler.name == "Vanuatu") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 282117;
				} else if (bolgeler.name == "Venezuela") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 32381220;
				} else if (bolgeler.name == "Vietnam") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 96491146;
				} else if (bolgeler.name == "Wallis and Futuna") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 11683;
				} else if (bolgeler.name == "Western Sahara") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 567421;
				} else if (bolgeler.name == "Yemen") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 28915284;
				} else if (bolgeler.name == "Zambia") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 17609178;
				} else if (bolgeler.name == "Zimbabwe") {
					bolgeler.GetComponent<bolge> ().bolge_nufusu = 16913260;
				}

				// bolge_geliri bands come from bolge_nufusu. Each lower bound is inclusive and
				// each upper bound exclusive, and the nine ranges are disjoint and together cover
				// every value, so exactly one assignment runs. Example: Turkey's 81916871 is at
				// least 70000000 and below 100000000, giving 70000. A value of exactly 1000000
				// falls in the second band and gives 40000.
				if (bolgeler.GetComponent<bolge> ().bolge_nufusu < 1000000) {
					bolgeler.GetComponent<bolge> ().bolge_geliri = 30000;
				}
				if (1000000 <= bolgeler.GetComponent<bolge> ().bolge_nufusu && bolgeler.GetComponent<bolge> ().bolge_nufusu < 10000000) {
					bolgeler.GetComponent<bolge> ().bolge_geliri = 40000;
				}
				// Example: Greece's 11142161 is at least 10000000 and below 20000000, giving
				// 45000.
				if (10000000 <= bolgeler.GetComponent<bolge> ().bolge_nufusu && bolgeler.GetComponent<bolge> ().bolge_nufusu < 20000000) {
					bolgeler.GetComponent<bolge> ().bolge_geliri = 45000;
				}
				if (20000000 <= bolgeler.GetComponent<bolge> ().bolge_nufusu && bolgeler.GetComponent<bolge> ().bolge_nufusu < 40000000) {
					bolgeler.GetComponent<bolge> ().bolge_geliri = 50000;
				}
				// Example: France's 65233271 lies between 40000000 and 70000000, giving 60000.
				if (40000000 <= bolgeler.GetComponent<bolge> ().bolge_nufusu && bolgeler.GetComponent<bolge> ().bolge_nufusu < 70000000) {
					bolgeler.GetComponent<bolge> ().bolge_geliri = 60000;
				}
				if (70000000 <= bolgeler.GetComponent<bolge> ().bolge_nufusu && bolgeler.GetComponent<bolge> ().bolge_nufusu < 100000000) {
					bolgeler.GetComponent<bolge> ().bolge_geliri = 70000;
				}
				if (100000000 <= bolgeler.GetComponent<bolge> ().bolge_nufusu && bolgeler.GetComponent<bolge> ().bolge_nufusu < 150000000) {
					bolgeler.GetComponent<bolge> ().bolge_geliri = 80000;
				}
				// Example: Brazil's 210867954 is at least 150000000 and below 250000000, giving
				// 100000.
				if (150000000 <= bolgeler.GetComponent<bolge> ().bolge_nufusu && bolgeler.GetComponent<bolge> ().bolge_nufusu < 250000000) {
					bolgeler.GetComponent<bolge> ().bolge_geliri = 100000;
				}
				// The top band is open-ended: China's 1415045928 and India's 1354051854 both land
				// here at 120000, as does any value of 250000000 or more.
				if (250000000 <= bolgeler.GetComponent<bolge> ().bolge_nufusu) {
					bolgeler.GetComponent<bolge> ().bolge_geliri = 120000;
				}

				// Added only inside the hidden == false block, so the list mirrors exactly the
				// objects created, in map.countries order.
				ulus_secim_list.Add (map.countries [i].name);

			}

		}

		// ClearOptions runs before AddOptions so the dropdown ends up with only the visible
		// country names, whatever options it held in the scene. Option index k then corresponds to
		// ulus_secim_list[k]. With no visible country, the dropdown is left empty.
		dropdown.GetComponent<Dropdown> ().ClearOptions ();
		dropdown.GetComponent<Dropdown> ().AddOptions (ulus_secim_list);

	}
}
