/*
 * Gathers the game's sound clips into one object built by dependency injection. Each constructor
 * parameter carries a resource path, and the constructor sorts the clips into single-clip
 * properties, arrays of variants and two per-mob dictionaries. The arrays group interchangeable
 * variants, such as four wood clips or nine pain clips, so a caller can pick any one of them for
 * the same event. MaterialSounds then maps short block IDs to those same array instances, so a
 * block's ID selects its sounds. Every property setter is private, so only the constructor assigns
 * them, while MobIdle and MobScared are public fields read through GetMobIdle and GetMobScared.
 */
using Planet.Enums;
using System.Collections.Generic;
using UnityEngine;
using Uniject.Impl;

namespace Planet.Model.Audio
{
    /// <summary>
    /// Beyond storing clips it does only the two mob lookups, and all assignment happens once, in
    /// the constructor.
    /// </summary>
    public class Audio : IAudio
    {
        #region Additional audio settings

        /// <summary>
        /// NormalSpeed and NormalVolume, both 1, are the baseline for the speed and volume pairs
        /// below. As const fields their values are copied into the calling code when it is
        /// compiled, so changing one means rebuilding the callers.
        /// </summary>
        public const float NormalSpeed = 1f;
        public const float NormalVolume = 1f;

        /// <summary>
        /// Hits play slower than the baseline (0.65 against 1) and quieter (0.2). Steps keep
        /// baseline speed and use the same 0.2 volume.
        /// </summary>
        public const float HitBlockSpeed = 0.65f;
        public const float HitBlockVolume = 0.2f;

        public const float StepBlockSpeed = 1f;
        public const float StepBlockVolume = 0.2f;

        #endregion

        /// <summary>
        /// Each parameter's Resource attribute names the asset path that the injector resolves to
        /// fill that clip. The body assigns by parameter name, so the order of the parameters only
        /// groups them for reading.
        /// </summary>
        public Audio(
            [Resource("Audio/button-30")] AudioClip buttonClick,
            [Resource("Audio/door_open")] AudioClip doorOpen,
            [Resource("Audio/door_close")] AudioClip doorClose,
            [Resource("Audio/tnt_explosion")] AudioClip tntExplosion,
            [Resource("Audio/jump")] AudioClip jumpBegin,
            [Resource("Audio/grounded")] AudioClip jumpEnd,
            [Resource("Audio/pop")] AudioClip pickupBlockDrop,

            [Resource("Audio/glass")] AudioClip glass,
            [Resource("Audio/wood1")] AudioClip wood1, //< Materials used:
            [Resource("Audio/wood2")] AudioClip wood2, //< wood (natural, crafting), bookshelf, tall grass,
            [Resource("Audio/wood3")] AudioClip wood3, //< melon stem, sappling, leaves, vines
            [Resource("Audio/wood4")] AudioClip wood4,
            [Resource("Audio/stone1")] AudioClip stone1, //< all minerals, cobblestone, furnace, stone, brick, groundman
            [Resource("Audio/stone2")] AudioClip stone2,
            [Resource("Audio/stone3")] AudioClip stone3,
            [Resource("Audio/stone4")] AudioClip stone4,
            [Resource("Audio/gravel1")] AudioClip gravel1, //< Materials used - gravel, dirt, slow sand, crops
            [Resource("Audio/gravel2")] AudioClip gravel2,
            [Resource("Audio/gravel3")] AudioClip gravel3,
            [Resource("Audio/gravel4")] AudioClip gravel4,
            [Resource("Audio/grass1")] AudioClip grass1, //< Materials used for: Last - grass, regular sand, sand with water
            [Resource("Audio/grass2")] AudioClip grass2,
            [Resource("Audio/grass3")] AudioClip grass3,
            [Resource("Audio/grass4")] AudioClip grass4,

            [Resource("Audio/photoshoot")] AudioClip photoShoot,
            [Resource("Audio/gurgle")] AudioClip gurgle,
            [Resource("Audio/water")] AudioClip water,
            [Resource("Audio/lava")] AudioClip lava,
            [Resource("Audio/Blocks/PutBlock")] AudioClip putBlock,
            [Resource("Audio/Blocks/RemoveBlock")] AudioClip removeBlock,
            [Resource("Audio/steps_water")] AudioClip stepsWater,
            [Resource("Audio/suffocate")] AudioClip suffocate,

            [Resource("Audio/Pain01")] AudioClip pain1,
            [Resource("Audio/Pain02")] AudioClip pain2,
            [Resource("Audio/Pain03")] AudioClip pain3,
            [Resource("Audio/Pain04")] AudioClip pain4,
            [Resource("Audio/Pain05")] AudioClip pain5,
            [Resource("Audio/Pain06")] AudioClip pain6,
            [Resource("Audio/Pain07")] AudioClip pain7,
            [Resource("Audio/Pain08")] AudioClip pain8,
            [Resource("Audio/Pain09")] AudioClip pain9,

            [Resource("Audio/slash")] AudioClip slash,
            [Resource("Audio/enemyDying")] AudioClip enemyDying,
            [Resource("Audio/GUI/Notification")] AudioClip notification,
            [Resource("Audio/GUI/Warning")] AudioClip blocker,

            [Resource("Audio/GUI/Coins")] AudioClip coins,

            // all mobs audio
            [Resource("Audio/chicken_idle")] AudioClip chickenIdle,
            [Resource("Audio/chicken_scared")] AudioClip chickenScared,
            [Resource("Audio/pig")] AudioClip pig,
            [Resource("Audio/pig_scared")] AudioClip pigScared,
            [Resource("Audio/cow")] AudioClip cow,
            [Resource("Audio/cow_scared")] AudioClip cowScared,
            [Resource("Audio/sheep")] AudioClip sheep,
            [Resource("Audio/sheep_scared")] AudioClip sheepScared,

            // enemis audio
            [Resource("Audio/Zombie")] AudioClip zombie,
            [Resource("Audio/zombie_attack")] AudioClip zombieAttack,
            [Resource("Audio/zombie_attack1")] AudioClip zombieAttack1,
            [Resource("Audio/zombie_attack2")] AudioClip zombieAttack2,
            [Resource("Audio/zombie_attack5")] AudioClip zombieAttack5,
            [Resource("Audio/zombie_die1")] AudioClip zombieDie1,
            [Resource("Audio/zombie_die2")] AudioClip zombieDie2,
            [Resource("Audio/zombie_die3")] AudioClip zombieDie3,
            [Resource("Audio/zombie_die4")] AudioClip zombieDie4,
            [Resource("Audio/zombie_hurt1")] AudioClip zombieHurt1,
            [Resource("Audio/zombie_hurt2")] AudioClip zombieHurt2,
            [Resource("Audio/zombie_hurt3")] AudioClip zombieHurt3,
            [Resource("Audio/zombie_hurt4")] AudioClip zombieHurt4,
            [Resource("Audio/zombie_idle1")] AudioClip zombieIdle1,
            [Resource("Audio/zombie_idle2")] AudioClip zombieIdle2,
            [Resource("Audio/zombie_idle3")] AudioClip zombieIdle3,
            [Resource("Audio/zombie_idle4")] AudioClip zombieIdle4,
            [Resource("Audio/zombie_idle5")] AudioClip zombieIdle5,
            [Resource("Audio/Zombiehurt")] AudioClip zombieHurt,

            // enemy audio - spider
            [Resource("Audio/spider_die1")] AudioClip spiderDie1,
            [Resource("Audio/spider_die2")] AudioClip spiderDie2,
            [Resource("Audio/spider_hurt1")] AudioClip spiderHurt1,
            [Resource("Audio/spider_hurt2")] AudioClip spiderHurt2,
            [Resource("Audio/spider_hurt3")] AudioClip spiderHurt3,
            [Resource("Audio/spider_hurt4")] AudioClip spiderHurt4,
            [Resource("Audio/spider_idle1")] AudioClip spiderIdle1,
            [Resource("Audio/spider_idle2")] AudioClip spiderIdle2,
            [Resource("Audio/spider_idle3")] AudioClip spiderIdle3,
            [Resource("Audio/spider_idle4")] AudioClip spiderIdle4,

            // enemy audio - rabbit
            [Resource("Audio/rabbit_die1")] AudioClip rabbitDie1,
            [Resource("Audio/rabbit_die2")] AudioClip rabbitDie2,
            [Resource("Audio/rabbit_hurt1")] AudioClip rabbitHurt1,
            [Resource("Audio/rabbit_hurt2")] AudioClip rabbitHurt2,
            [Resource("Audio/rabbit_hurt3")] AudioClip rabbitHurt3,
            [Resource("Audio/rabbit_hurt4")] AudioClip rabbitHurt4,
            [Resource("Audio/rabbit_idle1")] AudioClip rabbitIdle1,
            [Resource("Audio/rabbit_idle2")] AudioClip rabbitIdle2,

            // enemy audio - zombie baby
            [Resource("Audio/zombie_baby_die1")] AudioClip zombieBabyDie1,
            [Resource("Audio/zombie_baby_die2")] AudioClip zombieBabyDie2,
            [Resource("Audio/zombie_baby_die3")] AudioClip zombieBabyDie3,
            [Resource("Audio/zombie_baby_die4")] AudioClip zombieBabyDie4,
            [Resource("Audio/zombie_baby_die5")] AudioClip zombieBabyDie5,
            [Resource("Audio/zombie_baby_die6")] AudioClip zombieBabyDie6,
            [Resource("Audio/zombie_baby_hurt1")] AudioClip zombieBabyHurt1,
            [Resource("Audio/zombie_baby_hurt2")] AudioClip zombieBabyHurt2,
            [Resource("Audio/zombie_baby_hurt3")] AudioClip zombieBabyHurt3,
            [Resource("Audio/zombie_baby_hurt4")] AudioClip zombieBabyHurt4,
            [Resource("Audio/zombie_baby_hurt5")] AudioClip zombieBabyHurt5,
            [Resource("Audio/zombie_baby_hurt6")] AudioClip zombieBabyHurt6,
            [Resource("Audio/zombie_baby_idle1")] AudioClip zombieBabyIdle1,
            [Resource("Audio/zombie_baby_idle2")] AudioClip zombieBabyIdle2,
            [Resource("Audio/zombie_baby_idle3")] AudioClip zombieBabyIdle3,
            [Resource("Audio/zombie_baby_idle4")] AudioClip zombieBabyIdle4,

            // bow audio
            [Resource("Audio/Throwing")] AudioClip @throw,
            [Resource("Audio/BowShot")] AudioClip bowShot,
            [Resource("Audio/PullingBow")] AudioClip pullingBow,
            [Resource("Audio/BreakItem")] AudioClip breakItem,

            //Weather
            [Resource("Audio/rain")] AudioClip rain,
            [Resource("Audio/lightning")] AudioClip lightning
            )
        {
            // No clip is checked for null, so whatever the injector passed, null included, is
            // exposed unchanged.
            BowShot = bowShot;
            ButtonClick = buttonClick;
            BreakItem = breakItem;

            // mobs
            MobIdle.Add(MobType.Chicken, chickenIdle);
            // The field initializers create both dictionaries before this body runs, which is why
            // Add works here. Add throws on a repeated MobType, so each mob can be registered only
            // once per dictionary.
            MobIdle.Add(MobType.Pig, pig);
            MobIdle.Add(MobType.Cow, cow);
            MobIdle.Add(MobType.Sheep, sheep);


            // The scared clips use the same four MobType keys as the idle ones. A mob missing from
            // either dictionary gets null from the matching getter, not an exception.
            MobScared.Add(MobType.Chicken, chickenScared);
            MobScared.Add(MobType.Pig, pigScared);
            MobScared.Add(MobType.Cow, cowScared);
            MobScared.Add(MobType.Sheep, sheepScared);

            DoorOpen = doorOpen;
            DoorClose = doorClose;
            TNTExplosion = tntExplosion;
            JumpBegin = jumpBegin;
            JumpEnd = jumpEnd;
            PickupBlockDrop = pickupBlockDrop;
            Gurgle = gurgle;
            WaterFlow = water;
            LavaFlow = lava;
            PutBlock = putBlock;
            RemoveBlock = removeBlock;
            EnemyDying = enemyDying;
            Notification = notification;
            Blocker = blocker;
            Coins = coins;
            Suffocate = suffocate;
            Throw = @throw;
            PullingBow = pullingBow;
            Rain = rain;
            Lightning = lightning;

            // Even the single water-step clip is wrapped in a one-element array. That way
            // MaterialSounds holds every material as AudioClip[], and callers pick a variant the
            // same way for all of them.
            StepsWater = new[] { stepsWater };
            Glass = new[] { glass };
            // Each material array holds its four variants in numbered order, so indexes 0 to 3 map
            // to files 1 to 4.
            Wood = new[] { wood1, wood2, wood3, wood4 };
            Stone = new[] { stone1, stone2, stone3, stone4 };
            Gravel = new[] { gravel1, gravel2, gravel3, gravel4 };
            Grass = new[] { grass1, grass2, grass3, grass4 };

            PhotoShoot = photoShoot;

            // Nine pain variants, with pain1 at index 0 through pain9 at index 8.
            Pain = new[] { pain1, pain2, pain3, pain4, pain5, pain6, pain7, pain8, pain9 };
            Slash = slash;

            // Callers index these arrays by position, not by the number in the file name. For
            // example, index 3 of ZombieAttack is zombieAttack5.
            ZombieAttack = new[] { zombieAttack, zombieAttack1, zombieAttack2, zombieAttack5 };
            ZombieDie = new[] { zombieDie1, zombieDie2, zombieDie3, zombieDie4 };
            // Where an unnumbered clip exists it leads the array: here zombieHurt sits at index 0
            // and zombieHurt1 at index 1.
            ZombieHurt = new[] { zombieHurt, zombieHurt1, zombieHurt2, zombieHurt3, zombieHurt4 };
            // ZombieIdle therefore has six entries: the general zombie clip at index 0, then
            // zombieIdle1 to zombieIdle5 at indexes 1 to 5.
            ZombieIdle = new[] { zombie, zombieIdle1, zombieIdle2, zombieIdle3, zombieIdle4, zombieIdle5 };
            ZombieBabyDie = new[] { zombieBabyDie1, zombieBabyDie2, zombieBabyDie3, zombieBabyDie4, zombieBabyDie5, zombieBabyDie6 };
            ZombieBabyHurt = new[] { zombieBabyHurt1, zombieBabyHurt2, zombieBabyHurt3, zombieBabyHurt4, zombieBabyHurt5, zombieBabyHurt6 };
            ZombieBabyIdle = new[] { zombieBabyIdle1, zombieBabyIdle2, zombieBabyIdle3, zombieBabyIdle4 };

            // Rabbit arrays hold 2, 4 and 2 clips and spider arrays 2, 4 and 4, so any random pick
            // must use each array's own Length.
            RabbitDie = new[] { rabbitDie1, rabbitDie2 };
            RabbitHurt = new[] { rabbitHurt1, rabbitHurt2, rabbitHurt3, rabbitHurt4 };
            RabbitIdle = new[] { rabbitIdle1, rabbitIdle2 };

            SpiderDie = new[] { spiderDie1, spiderDie2 };
            SpiderHurt = new[] { spiderHurt1, spiderHurt2, spiderHurt3, spiderHurt4 };
            SpiderIdle = new[] { spiderIdle1, spiderIdle2, spiderIdle3, spiderIdle4 };

            // This dictionary is built last because its values are the arrays assigned above;
            // built any earlier, it would store null for Glass, Grass and the rest. Several keys
            // point at one shared array instance, such as every Grass key. The collection
            // initializer calls Add, so a repeated key would throw during construction. Reading an
            // ID that is not listed through the indexer throws KeyNotFoundException.
            MaterialSounds = new Dictionary<short, AudioClip[]>()
            {
                {20, Glass},
                {31, Grass},
                {18, Grass},
                {81, Grass},
                {103, Grass},
                {360, Grass},
                {17, Wood},
                {53, Wood}, // OakWoodStairs
                {5, Wood}, // WoodenPlanks
                {72, Wood},
                {109, Stone}, // StoneBrickStairs
                {70, Stone}, // StonePressurePlate
                {67, Stone}, // StoneStairs
                {1, Stone},
                {98, Stone}, // StoneBrick
                {15, Stone},
                {16, Stone},
                {14, Stone},
                {56, Stone}, // DiamondOre
                {73, Stone}, // Redstone Ore
                {129, Stone}, // Emerald Ore
                {21, Stone}, // Lapis Lazuli Ore
                {12, Gravel},
                {24, Stone}, // Sandstome
                {13, Gravel}, // Gravel
                {8, StepsWater},
            };
        }

        public AudioClip ButtonClick { get; private set; }

        /// <summary>
        /// Its values are the same array objects as the material properties, so a change made
        /// through one is seen through the other. The private setter stops the dictionary from
        /// being replaced, but not its contents from being edited.
        /// </summary>
        public Dictionary<short, AudioClip[]> MaterialSounds { get; private set; }

        /// <summary>
        /// Unlike the properties around them, these are public fields, so any caller can replace or
        /// edit them. The getters read whatever the fields hold at the moment they are called.
        /// </summary>
        public Dictionary<MobType, AudioClip> MobIdle = new Dictionary<MobType, AudioClip>();
        public Dictionary<MobType, AudioClip> MobScared = new Dictionary<MobType, AudioClip>();
        public AudioClip PhotoShoot { get; private set; }
        public AudioClip PickupBlockDrop { get; private set; }

        public AudioClip DoorOpen { get; private set; }
        public AudioClip DoorClose { get; private set; }

        public AudioClip TensioningBow { get; private set; }

        public AudioClip TNTExplosion { get; private set; }
        public AudioClip BreakItem { get; private set; }

        public AudioClip BowShot { get; private set; }
        public AudioClip PullingBow { get; private set; }
        public AudioClip Throw { get; private set; }

        #region Materials audio samples

        public AudioClip[] Gravel { get; private set; }
        public AudioClip[] Wood { get; private set; }
        public AudioClip[] Stone { get; private set; }
        public AudioClip[] Grass { get; private set; }
        public AudioClip[] Glass { get; private set; }
        public AudioClip[] StepsWater { get; private set; }

        public AudioClip Gurgle { get; private set; }

        #endregion

        public AudioClip WaterFlow { get; private set; }
        public AudioClip LavaFlow { get; private set; }

        public AudioClip PutBlock { get; private set; }
        public AudioClip RemoveBlock { get; private set; }

        public AudioClip JumpBegin { get; private set; }
        public AudioClip JumpEnd { get; private set; }

        public AudioClip EnemyDying { get; private set; }
        public AudioClip Suffocate { get; private set; }

        public AudioClip Snowball { get; private set; }

        public AudioClip Notification { get; private set; }
        public AudioClip Blocker { get; private set; }
        public AudioClip Coins { get; private set; }

        #region Player audio samples

        public AudioClip[] Pain { get; private set; }

        #endregion

        #region Slash audio samples

        public AudioClip Slash { get; private set; }

        #endregion

        #region Zombie audio samples

        public AudioClip[] ZombieAttack { get; private set; }
        public AudioClip[] ZombieDie { get; private set; }
        public AudioClip[] ZombieHurt { get; private set; }
        public AudioClip[] ZombieIdle { get; private set; }

        public AudioClip[] ZombieBabyDie { get; private set; }
        public AudioClip[] ZombieBabyHurt { get; private set; }
        public AudioClip[] ZombieBabyIdle { get; private set; }

        #endregion

        #region  Rabit audio samples
        public AudioClip[] RabbitDie { get; private set; }
        public AudioClip[] RabbitHurt { get; private set; }
        public AudioClip[] RabbitIdle { get; private set; }
        #endregion

        #region Spider audio samples

        public AudioClip[] SpiderDie { get; private set; }
        public AudioClip[] SpiderHurt { get; private set; }
        public AudioClip[] SpiderIdle { get; private set; }

        #endregion

        /// <summary>
        /// ContainsKey is checked before indexing, so an unregistered MobType returns null instead
        /// of throwing, and callers must handle that null.
        /// </summary>
        public AudioClip GetMobIdle(MobType mobType)
        {
            return MobIdle.ContainsKey(mobType) ? MobIdle[mobType] : null;
        }

        /// <summary>
        /// Works the same way as GetMobIdle, but against MobScared. With the constructor's
        /// registrations, only Chicken, Pig, Cow and Sheep return a clip.
        /// </summary>
        public AudioClip GetMobScared(MobType mobType)
        {
            return MobScared.ContainsKey(mobType) ? MobScared[mobType] : null;
        }

        public AudioClip Rain { get; private set; }
        public AudioClip Lightning { get; private set; }
    }
}
