/*
 * Read-only catalog of audio clips for UI, blocks, items, combat, mobs and weather; single sounds
 * are AudioClip properties, while sounds with several takes are AudioClip arrays.
 */
using System.Collections.Generic;
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Audio {
    public interface IAudio {
        AudioClip ButtonClick { get; }
        /// <summary>
        /// Material sounds keyed by a short, each key mapping to an array of clips.
        /// </summary>
        Dictionary<short, AudioClip[]> MaterialSounds { get; }
        
        AudioClip PickupBlockDrop { get; }

        // Materials
        AudioClip[] Gravel { get; }
        AudioClip[] Wood { get; }
        AudioClip[] Stone { get; }
        AudioClip[] Grass { get; }
        AudioClip[] Glass { get; }
        AudioClip[] StepsWater { get; }

        AudioClip Gurgle { get; }
        AudioClip WaterFlow { get; }
        AudioClip LavaFlow { get; }
        AudioClip PutBlock { get; }
        AudioClip RemoveBlock { get; }
        AudioClip DoorOpen { get; }
        AudioClip DoorClose { get; }
        AudioClip TensioningBow { get; }
        AudioClip TNTExplosion { get; }

        AudioClip BreakItem { get; }
        AudioClip BowShot { get; }
        AudioClip PullingBow { get; }
        AudioClip Throw { get; }
        AudioClip JumpBegin { get; }
        AudioClip JumpEnd { get; }
        AudioClip PhotoShoot { get; }

        AudioClip EnemyDying { get; }
        AudioClip Suffocate { get; }
        AudioClip[] Pain { get; }
        AudioClip Slash { get; }
        AudioClip Snowball { get; }
        AudioClip Notification { get; }
        AudioClip Blocker { get; }
        AudioClip Coins { get; }

        /// <summary>
        /// Mob clip sets differ: Zombie has attack, die, hurt and idle arrays; ZombieBaby, Rabbit
        /// and Spider have only die, hurt and idle.
        /// </summary>
        AudioClip[] ZombieAttack { get; }
        AudioClip[] ZombieDie { get; }
        AudioClip[] ZombieHurt { get; }
        AudioClip[] ZombieIdle { get; }

        AudioClip[] ZombieBabyDie { get; }
        AudioClip[] ZombieBabyHurt { get; }
        AudioClip[] ZombieBabyIdle { get; }

        AudioClip[] RabbitDie { get; }
        AudioClip[] RabbitHurt { get; }
        AudioClip[] RabbitIdle { get; }

        AudioClip[] SpiderDie { get; }
        AudioClip[] SpiderHurt { get; }
        AudioClip[] SpiderIdle { get; }

        /// <summary>
        /// Per-MobType lookups that return one clip rather than an array, for idle and scared
        /// sounds.
        /// </summary>
        AudioClip GetMobIdle(MobType mobType);
        AudioClip GetMobScared(MobType mobType);

        /// <summary>
        /// Weather sounds for rain and lightning.
        /// </summary>
        AudioClip Rain { get; }
        AudioClip Lightning { get; }
    }
}
