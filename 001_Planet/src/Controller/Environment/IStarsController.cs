/*
 * Declares star control: activation plus a visibility flag that can be read and set.
 */
namespace Planet.Controller.Environment
{
  public interface IStarsController
  {
    void SetActive(bool state);

    bool IsVisible { get; set; }
  }
}
