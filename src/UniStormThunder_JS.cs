using System;
using UnityEngine;

/// <summary>
/// The thunder of the warm storm. UniStormWeatherSystem_JS finds it on its own GameObject and
/// enables it only in that storm.
/// </summary>
[Serializable]
public class UniStormThunder_JS : MonoBehaviour
{
}
