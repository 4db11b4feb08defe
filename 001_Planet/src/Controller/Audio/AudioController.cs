/*
 * Turns game events into sound requests. Each public method picks a clip or clip array from the
 * injected IAudio store and hands it to IAudioService, either as a 2D clip or at a world position.
 * The Enabled flag, set true on construction, gates most play methods and the shared helpers
 * PlayMaterialRandomSound and GetRandomSound. The stop methods are never gated. Block-material
 * sounds look up a clip array by block id and scale volume from IOptions.SoundVolume. Mob sounds
 * choose a per-species array, or ask IAudio for a single clip.
 */
using Planet.Enums;
using Planet.Model.Audio;
using Planet.Model.Options;
using Planet.Service.Audio;
using Planet.Tools;
using UnityEngine;

namespace Planet.Controller.Audio
{
	public class AudioController : IAudioController
	{
        /// <summary>
        /// Clip store read on every call; clips are fetched at play time rather than held in this
        /// class.
        /// </summary>
        private readonly IAudio _audio;
        private readonly IAudioService _audioService;
        /// <summary>
        /// SoundVolume is read on each hit or step, so a changed option applies to the next such
        /// sound.
        /// </summary>
        private readonly IOptions _options;

        public AudioController(IAudioService audioService, IAudio audio, IOptions options)
        {
            _audioService = audioService;
            _audio = audio;
            _options = options;

            Enabled = true;
        }

        /// <summary>
        /// While false, gated methods return before touching the service. Button click, item break,
        /// bow shot, pulling bow, throwing and rain still play because they have no Enabled check.
        /// </summary>
        public bool Enabled { get; set; }

        public void StopSounds()
        {
            _audioService.StopSounds();
        }

        /// <summary>
        /// Pairs with PlayPullingBow: both pass the same PullingBow clip reference to the service.
        /// </summary>
        public void StopPullingBow()
        {
			_audioService.StopAudioClip(_audio.PullingBow);
        }

        /// <summary>
        /// Plays at volume 1 and speed 1, not scaled by SoundVolume, unlike PlayHit and PlayStep.
        /// </summary>
        public void PlayAppeared(byte blockId)
        {
            if (!Enabled)
                return;

            PlayMaterialRandomSound(blockId, 1F, 1F);
        }

        public void PlayButtonClick()
        {
            _audioService.Play2DSoundAudioClip(_audio.ButtonClick);
        }

	    public void PlayBreakItem()
	    {
            _audioService.Play2DSoundAudioClip(_audio.BreakItem);
	    }

        public void PlayBowShot(Vector3 position = default(Vector3))
        {
            _audioService.Play2DSoundAudioClip(_audio.BowShot);
        }

        public void PlayDoorClose()
        {
            if (!Enabled)
                return;

			_audioService.Play2DSoundAudioClip(_audio.DoorClose);
        }

        public void PlayDoorOpen()
        {
            if (!Enabled)
                return;

			_audioService.Play2DSoundAudioClip(_audio.DoorOpen);
        }

        public void PlayEnemyDying(Vector3 position = default(Vector3))
        {
            if (!Enabled)
                return;

            _audioService.PlaySoundAudioClip(_audio.EnemyDying, position);
        }

        public void PlayGrounded()
        {
            if (!Enabled)
                return;

			_audioService.Play2DSoundAudioClip(_audio.JumpEnd);
        }

        public void PlayGurgleWater()
        {
            if (!Enabled)
                return;

			_audioService.Play2DSoundAudioClip(_audio.Gurgle);
        }

        /// <summary>
        /// Volume is 0.2 times SoundVolume and speed is 0.65. For example, SoundVolume 0.5 gives
        /// volume 0.1, played slower than a step.
        /// </summary>
        public void PlayHit(byte blockId)
        {
            if (!Enabled)
                return;

            PlayMaterialRandomSound(blockId, 0.2F * _options.SoundVolume, 0.65F);
        }

        public void PlayJump()
        {
            if (!Enabled)
                return;

			_audioService.Play2DSoundAudioClip(_audio.JumpBegin);
        }

        public void PlayPain()
        {
            if (!Enabled)
                return;

			// One clip is picked from the Pain array each time; an empty or null array yields a
			// null clip.
			_audioService.Play2DSoundAudioClip(GetRandomSound(_audio.Pain));
        }

        public void PlaySuffocation(Vector3 position = default(Vector3))
        {
            if (!Enabled)
                return;

			_audioService.Play2DSoundAudioClip(_audio.Suffocate, position);
        }

        public void PlaySnowball(Vector3 position = default(Vector3))
        {
        }

        public void PlayPhotoShoot()
        {
            if (!Enabled)
                return;

			_audioService.Play2DSoundAudioClip(_audio.PhotoShoot);
        }

        public void PlayPickup()
        {
            if (!Enabled)
                return;

			_audioService.Play2DSoundAudioClip(_audio.PickupBlockDrop);
        }

        public void PlayPullingBow()
        {
			_audioService.Play2DSoundAudioClip(_audio.PullingBow);
        }

        public void PlayThrowing()
        {
			_audioService.Play2DSoundAudioClip(_audio.Throw);
        }

        public void PlayPutBlock()
        {
            if (!Enabled)
                return;

			_audioService.Play2DSoundAudioClip(_audio.PutBlock);
        }

        public void PlayRemoveBlock()
        {
            if (!Enabled)
                return;

			_audioService.Play2DSoundAudioClip(_audio.RemoveBlock);
        }

        public void PlaySlash(Vector3 position = default(Vector3))
        {
            if (!Enabled)
                return;

            _audioService.PlaySoundAudioClip(_audio.Slash, position);
        }

        /// <summary>
        /// Same volume as PlayHit (0.2 times SoundVolume) but at speed 1, played as 2D.
        /// </summary>
        public void PlayStep(byte blockId)
        {
            if (!Enabled)
                return;

            PlayMaterialRandomSound(blockId, 0.2F * _options.SoundVolume, 1F);
        }

        /// <summary>
        /// Positional overload with no Enabled check of its own; the helper does it. Passing is3D
        /// true routes the clip to PlaySoundAudioClip at position.
        /// </summary>
        public void PlayStep(byte blockId, Vector3 position)
        {
			PlayMaterialRandomSound(blockId, 0.2F * _options.SoundVolume, 1F, position, true);
        }

        /// <summary>
        /// Passes true as the third argument, which no other play call here does; StopRain stops
        /// the same Rain clip.
        /// </summary>
        public void PlayRain(Vector3 position = default(Vector3))
        {
            _audioService.PlaySoundAudioClip(_audio.Rain, position, true);
        }

        public void PlayLightning(Vector3 position = default(Vector3))
        {
            if (!Enabled)
                return;

            _audioService.PlaySoundAudioClip(_audio.Lightning, position, false, 0F, 1F, 100F);
        }

        public void StopRain()
        {
			_audioService.StopAudioClip(_audio.Rain);
        }

        public void PlayLavaFlow(Vector3 position)
        {
            if (!Enabled)
                return;

            _audioService.PlaySoundAudioClip(_audio.LavaFlow, position);
        }

        public void PlayWaterFlow(Vector3 position)
        {
            if (!Enabled)
                return;

            _audioService.PlaySoundAudioClip(_audio.WaterFlow, position);
        }

        /// <summary>
        /// Not gated by Enabled, so it still reaches the service after audio has been disabled.
        /// </summary>
        public void StopLavaFlow()
        {
            _audioService.StopAudioClip(_audio.LavaFlow);
        }

        public void StopWaterFlow()
        {
			_audioService.StopAudioClip(_audio.WaterFlow);
        }

        public void PlayNotification()
        {
            if (!Enabled)
                return;

			_audioService.Play2DSoundAudioClip(_audio.Notification);
        }

        public void PlayWarning()
        {
            if (!Enabled)
                return;

			_audioService.Play2DSoundAudioClip(_audio.Blocker);
        }

        public void PlayCoins()
        {
            if (!Enabled)
                return;

			_audioService.Play2DSoundAudioClip(_audio.Coins);
        }

        public void PlayTNTExplosion(Vector3 position = default(Vector3))
        {
            if (!Enabled)
                return;

            _audioService.PlaySoundAudioClip(_audio.TNTExplosion, position);
        }

        public void PlayTensioningBow(Vector3 position = default(Vector3))
        {
        }

		#region MobSounds

		/// <summary>
		/// Picks one clip from the ZombieAttack array and plays it at position.
		/// </summary>
		public void ZombieAttack(Vector3 position = default(Vector3)){
			if (!Enabled)
				return;
            _audioService.PlaySoundAudioClip(GetRandomSound(_audio.ZombieAttack), position);
        }


		/// <summary>
		/// Zombie and Creeper share the zombie death clips. For any other mob type getSound stays
		/// null, GetRandomSound returns null, and that null clip is what reaches the service.
		/// </summary>
		public void PlayRandomDie(MobType mobType, Vector3 position= default(Vector3)){
			if (!Enabled)
				return;
			AudioClip[] getSound = null; 
			switch (mobType) {
			case MobType.Zombie:
			case MobType.Creeper:
				getSound = _audio.ZombieDie;
				break;
			case MobType.ZombieBaby:
				getSound = _audio.ZombieBabyDie;
				break;
			case MobType.Spider:
				getSound = _audio.SpiderDie;
				break;
			case MobType.Rabbit:
				getSound = _audio.RabbitDie;
				break;
			default:
				break;
			}
			_audioService.PlaySoundAudioClip(GetRandomSound( getSound), position);
		}
		
		/// <summary>
		/// Same species mapping as PlayRandomDie, but over the hurt arrays; only MobScared calls
		/// it.
		/// </summary>
		private void PlayRandomHurt(MobType mobType, Vector3 position= default(Vector3)){
			if (!Enabled)
				return;
			AudioClip[] getSound = null; 
			switch (mobType) {
			case MobType.Zombie:
			case MobType.Creeper:
				getSound = _audio.ZombieHurt;
				break;
			case MobType.ZombieBaby:
				getSound = _audio.ZombieBabyHurt;
				break;
			case MobType.Spider:
				getSound = _audio.SpiderHurt;
				break;
			case MobType.Rabbit:
				getSound = _audio.RabbitHurt;
				break;
			default:
				break;
			}
			_audioService.PlaySoundAudioClip(GetRandomSound( getSound), position);
		}

		/// <summary>
		/// Idle counterpart of PlayRandomHurt, called only from MobIdle for the five array-backed
		/// species.
		/// </summary>
		private void PlayRandomIdle(MobType mobType, Vector3 position= default(Vector3)){
			if (!Enabled)
				return;
			AudioClip[] getSound = null;
			switch (mobType) {
			case MobType.Zombie:
			case MobType.Creeper:
				getSound = _audio.ZombieIdle;
				break;
			case MobType.ZombieBaby:
				getSound = _audio.ZombieBabyIdle;
				break;
			case MobType.Spider:
				getSound = _audio.SpiderIdle;
				break;
			case MobType.Rabbit:
				getSound = _audio.RabbitIdle;
				break;
			default:
				break;
			}
			_audioService.PlaySoundAudioClip(GetRandomSound( getSound), position);
		}

		/// <summary>
		/// The five species with clip arrays get a random idle clip; every other type asks
		/// IAudio.GetMobIdle for a single clip.
		/// </summary>
		public void MobIdle(MobType mobType, Vector3 position= default(Vector3)){
			if (!Enabled)
				return;
			switch(mobType){
			case MobType.Zombie:
			case MobType.ZombieBaby:
			case MobType.Spider:
			case MobType.Creeper:
			case MobType.Rabbit:
				PlayRandomIdle (mobType, position);
				break;
			default: 
				_audioService.PlaySoundAudioClip(_audio.GetMobIdle (mobType), position);
				break;
			}
		}

		/// <summary>
		/// Scared reuses the hurt arrays for the five array-backed species; other types use
		/// IAudio.GetMobScared.
		/// </summary>
		public void MobScared(MobType mobType, Vector3 position= default(Vector3)){
			if (!Enabled)
				return;
            switch(mobType){
				case MobType.Zombie:
				case MobType.ZombieBaby:
				case MobType.Spider:
			case MobType.Creeper:
				case MobType.Rabbit:
				PlayRandomHurt (mobType, position);
				break;
            default: 
				_audioService.PlaySoundAudioClip(_audio.GetMobScared (mobType), position);
				break;
			}
		}

		#endregion Enemy Sounds

		/// <summary>
		/// Shared by PlayAppeared, PlayHit and both PlayStep overloads. A null array plays nothing.
		/// The 2D branch ignores position and passes Vector3.zero.
		/// </summary>
		private void PlayMaterialRandomSound(byte material, float volume, float speed, Vector3 position = default(Vector3), bool is3D = false)
        {
            if (!Enabled)
                return;

            // An id with no entry is replaced by 13 when 13 exists. Without entry 13 the call ends
            // here and nothing plays.
            if (!_audio.MaterialSounds.ContainsKey(material))
            {
                if (_audio.MaterialSounds.ContainsKey(13))
					material = 13;
                else
                    return;
            }

			AudioClip[] sounds = _audio.MaterialSounds[(short)material];

            if (sounds != null)
            {
                if (is3D)
                    _audioService.PlaySoundAudioClip(GetRandomSound(sounds), position, false, volume, speed);
                else
                    _audioService.Play2DSoundAudioClip(GetRandomSound(sounds), Vector3.zero, false, volume, speed);
            }
        }

        /// <summary>
        /// Returns null when disabled or when the array is null or empty, so callers may pass a
        /// null clip on to the service. Otherwise it returns one element chosen by
        /// Tools.GetRandomItem.
        /// </summary>
        private AudioClip GetRandomSound(AudioClip[] sounds)
        {
            if (!Enabled)
                return null;

            if (sounds == null || sounds.Length == 0)
                return null;

            return Tools.Tools.GetRandomItem(sounds);
        }
    }
}
