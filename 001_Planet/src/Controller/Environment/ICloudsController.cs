/*
 * Declares cloud control: a settable color, activation, and recoloring from a ratio, a sun
 * position and a sunrise flag.
 */
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Controller.Environment
{
  public interface ICloudsController
  {
    Color Color { get; set; }

    void SetActive(bool state);

    void SetCloudColor(float ratio, Vector3i sunPosition, bool isSunRise);
  }
}
