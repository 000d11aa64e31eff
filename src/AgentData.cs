using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Maison
{
    public enum VocType
    {
        Play,
        Byte,
        Nature,
        Know,
        Company,
        Indoor,
        Sports,
        Myth,
        Art,
        Celeb,
        Hospital,
        Cook,
        Crime,
        Night,
        Ghost,
        Pig,
        King,
    }

    /// <summary>
    /// One entry of the AgentDatas tables. A sheet holds eight frames of 100x100 in two columns
    /// unless the entry gives its own AnimationPlace.
    /// </summary>
    public class AgentData
    {
        public string AgentTag;
        public Rectangle FacePlace;
        public Vector2 StateAnimCenter;
        public Vector2 Center = new Vector2(50f, 97f);
        public Vector2 Size = new Vector2(100f, 100f);
        public float FaceSize = 1f;
        public Rectangle[] AnimationPlace = {
            new Rectangle(0, 0, 100, 100), new Rectangle(100, 0, 100, 100),
            new Rectangle(0, 100, 100, 100), new Rectangle(100, 100, 100, 100),
            new Rectangle(0, 200, 100, 100), new Rectangle(100, 200, 100, 100),
            new Rectangle(0, 300, 100, 100), new Rectangle(100, 300, 100, 100) };
        public int Shuzoku;
        public float HitPoint;
        /// <summary>
        /// Walking pace; entries that leave it out walk at 1.
        /// </summary>
        public float Speed = 1f;
        public float AttackPower;
        public double AttackTick = Setting.DefaultTick;
        public float Defence;
        public float DefenceFar;
        public string AttackSound = "Attack";
        public float Atr_Active;
        public float Atr_Brave;
        public float Atr_Playful;
        public float Atr_Desire;
        public float Atr_Clean;
        public float Atr_Charm;
        /// <summary>
        /// The warmth the race likes, 0 cold to 1 hot; middling where an entry leaves it out.
        /// </summary>
        public float Atr_Hot = 0.5f;
        public float Wea_Taiyo = 1f;
        public float Wea_Rain = 1f;
        public float Wea_Yoru = 1f;
        public List<int> Needs = new List<int>();
        public List<int> Wants = new List<int>();
        public int moneyLine;
        public float minKati;
        public float payLine;
        public float manzokuLine;
        public float kaguCenter;
        public float kaguLength;
        public float Hero_HPAddPerLevel;
        public float Hero_AttackAddPerLevel;
        public float Hero_DefenceAddPerLevel;
        public float Hero_DefenceFarAddPerLevel;
        public List<VocType> VocationList = new List<VocType>();
        public int VocMinRank;
        public int VocMaxRank;
        public float AttackRange = 90f;
        public float AttackRangeMax;
        public float AttackRangeAway;
        public bool AttackFar;
        public bool AttackMagic;
        public bool AttackRound;
        public int AttackId;
        public float HitSize = 90f;
        public float HitAwaySize = 60f;
        public bool ExFlg;
        /// <summary>
        /// Entries without a condition can always come.
        /// </summary>
        public Func<bool> Spawn = () => true;
    }

    public class MonsterData : AgentData
    {
    }

    public class HeroData : AgentData
    {
    }

    public class EffectData : AgentData
    {
    }
}
