/*
 * Declares three diplomacy styles, numbered 0 to 2 by declaration order.
 */
using UnityEngine;
public enum Diplomacy_Style
{    
    Destekci,
    Kurnaz,
    Aggresive
}
