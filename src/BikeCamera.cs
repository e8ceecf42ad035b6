using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The camera tagged "MainCamera"; BikeUI holds the HUD, whose fuel gauge FuelRefil reads.
/// </summary>
public class BikeCamera : MonoBehaviour
{
    [System.Serializable]
    public class BikeUIClass
    {
        public Slider fuel;
    }

    public BikeUIClass BikeUI = new BikeUIClass();
}
