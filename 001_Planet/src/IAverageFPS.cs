/// <summary>
/// Declares control of an average frame-rate display: show, start and stop recording, and reset.
/// </summary>
public interface IAverageFPS
{
    void Show();
    void StartRecord();
    void StopRecord();
    void Reset();
}
