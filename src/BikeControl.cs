using UnityEngine;

/// <summary>
/// The bike's controller, on the object named "Motorbike", where FuelRefil finds it. Its driving
/// is not among these scripts.
/// </summary>
public class BikeControl : MonoBehaviour
{
}
