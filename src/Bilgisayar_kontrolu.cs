using UnityEngine;

/// <summary>
/// The computer's control of a nation, on every nation object but the player's.
/// </summary>
public class Bilgisayar_kontrolu : MonoBehaviour
{
    /// <summary>
    /// This nation's move, called by Siralama once a turn, after the queued expeditions are fought.
    /// </summary>
    public void Sira_Oyna()
    {
    }
}
