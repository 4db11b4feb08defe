/*
 * Declares sun control: activation, visibility, a read-only local position, a ratio and a sunrise
 * flag.
 */
using UnityEngine;

namespace Planet.Controller.Environment
{
  public interface ISunController
  {
    bool IsSunRise { get; }

    float Ratio { get; }

    void SetActive(bool state);

    bool IsVisible { get; set; }

    Vector3 LocalPosition { get; }
  }
}
