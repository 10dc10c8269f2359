using UnityEngine;

/// <summary>
/// Declaration order sets the values 0 to 6; subtract 3 for the signed score, so notr is 0.
/// yok and mutlak name the floor value 0 (eksi3), which the one-step code tests first.
/// </summary>
public enum Diplomacy_Puan
{
    eksi3,//-3
    eksi2,//-2
    eksi1,//-1
    notr,
    arti1,//+1
    arti2,
    arti3,
    yok = eksi3,
    mutlak = eksi3
}
