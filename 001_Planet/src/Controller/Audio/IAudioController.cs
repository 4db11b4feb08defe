/*
 * Declares the audio contract the game uses to start and stop sounds. Most play methods take an
 * optional Vector3 position that defaults to the zero vector, so a caller that omits it passes
 * (0,0,0). Step and hit sounds are chosen by a byte block id, mob sounds by MobType, and
 * PlayAppeared by a byte material. Water flow, lava flow, rain and bow pulling each have a
 * matching Stop method. Enabled can be both read and set.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Controller.Audio
{
  public interface IAudioController
  {
    void StopSounds();

    void StopWaterFlow();

    void StopLavaFlow();

    void StopPullingBow();

    void PlayAppeared(byte material);

    void PlayButtonClick();

    void PlayBreakItem();

    void PlayBowShot(Vector3 position = default(Vector3));

    void PlayGrounded();

    void PlayHit(byte blockId);

    void PlayJump();

    void PlayPickup();

    void PlayPullingBow();

    void PlayRain(Vector3 position = default(Vector3));

    void PlayLightning(Vector3 position = default(Vector3));

    void StopRain();

    /// <summary>
    /// PlayStep is overloaded: this form takes only the block id, and the other form also requires
    /// an explicit position with no default.
    /// </summary>
    void PlayStep(byte blockId);

    void PlayThrowing();

    void PlayStep(byte blockId, Vector3 position);

    void PlayPutBlock();

    void PlayRemoveBlock();

    void PlayEnemyDying(Vector3 position = default(Vector3));

    void PlayDoorOpen();

    void PlayGurgleWater();

    void PlayWaterFlow(Vector3 position);

    void PlayLavaFlow(Vector3 position);

    void PlayDoorClose();

    void PlayPain();

    void PlaySuffocation(Vector3 position = default(Vector3));

    void PlaySnowball(Vector3 position = default(Vector3));

    void PlayPhotoShoot();

    void PlaySlash(Vector3 position = default(Vector3));

    void PlayNotification();

    void PlayWarning();

    void PlayCoins();

    void PlayTNTExplosion(Vector3 position = default(Vector3));

    void PlayTensioningBow(Vector3 position = default(Vector3));

    void ZombieAttack(Vector3 position = default(Vector3));

    void PlayRandomDie(MobType mobType, Vector3 position = default(Vector3));

    void MobIdle(MobType mobType, Vector3 position = default(Vector3));

    void MobScared(MobType mobType, Vector3 position = default(Vector3));

    bool Enabled { get; set; }
  }
}
