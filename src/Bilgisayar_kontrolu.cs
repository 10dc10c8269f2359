using UnityEngine;

/// <summary>
/// The computer's control of a nation, on every nation object but the player's.
/// </summary>
public class Bilgisayar_kontrolu : MonoBehaviour
{
}
