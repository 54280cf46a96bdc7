using UnityEngine;

/// <summary>
/// The selected car, counting from 0.
/// </summary>
public class CarManager : MonoBehaviour
{
    public static int current_car;
}
