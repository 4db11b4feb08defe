/*
 * Declares the player's camera view. Init sets it up with a camera, head and body transforms, and
 * position and rotation tweens, and IsInit reports whether that has happened. It is then moved
 * through SetHeadPosition and Look, advanced by Update, and reset. It also builds rays from the
 * head, exposes interaction length, highlight size and view mode, and tells whether a position can
 * be interacted with.
 */
using Planet.Enums.View;
using Uniject;
using UnityEngine;

public interface IPlayerCameraView
{
    Ray GetRayFromHead(Vector3 position);
    float InteractionLength { get; }
    float HighlightSize { get; }
    PlayerViewMode ViewMode { get; }
    ITransform Head { get; }
    ITransform Body { get; }
    GameObject HeadObj { get; }
    Camera Camera { get; }
    bool IsInit { get; }
    bool IsCameraAnimated { get; set; }
    bool IsCameraTwitched { get; set; }
    bool IsBowShooting { get; set; }
    void Init(Camera camera, ITransform head, ITransform body, TweenPosition tweenCamera, TweenRotation tweenRotationCamera);
    void SetHeadPosition(Vector3 position);
    void Look(Quaternion rotation);
    void TwitchCamera();
    void Reset();
    void Update();
    void SetThirdCameraDistance(int value);
    bool CanInteract(Vector3 position);
}
