/*
 * Holds per-session runtime state kept apart from GameData: enemies on the field, counts derived
 * from the mansion's rooms, the weather and construction values, and the money figure shown on
 * screen. The constructor calls ClearData, which reads Maison.MyGameData.mansion, so MyGameData
 * must exist before a TempGameData is built. The Calk methods recompute their arrays from the
 * rooms on demand. Update is meant to run once per frame: it moves viewMoney toward the real money
 * and advances the rain list, the Kaminari value and the post-fight timer.
 */
namespace Maison
{
    using Microsoft.Xna.Framework;
    using System;
    using System.Collections.Generic;

    public class TempGameData
    {
        public List<Agent> enemys = new List<Agent>();
        public List<Agent> deadMonsters = new List<Agent>();
        public int[] furnitureTypeNum = new int[Setting.FurnitureShurui];
        public Dictionary<int, int> furnitureDict = new Dictionary<int, int>();
        public int[] MonsterCount = new int[7];
        public int[] MonsterNum = new int[AgentDatas.MonsterData.Length];
        public float[] MonsterSpawnRate = new float[7];
        public EnemyParty enemyParty = new EnemyParty();
        public List<Agent> sagyoin = new List<Agent>();
        public List<Vector2> rains = new List<Vector2>();
        /// <summary>
        /// KumoTo and KumoFrom pair up by index: each pair has the same Y, and the KumoFrom X
        /// values lie to the left of zero or far to the right.
        /// </summary>
        public Vector2[] KumoTo = new Vector2[] { new Vector2(596f, 57f), new Vector2(1059f, 87f), new Vector2(212f, 110f), new Vector2(626f, 157f), new Vector2(921f, 193f), new Vector2(471f, 220f), new Vector2(21f, 201f), new Vector2(1217f, 210f), new Vector2(217f, 287f), new Vector2(741f, 317f), new Vector2(217f, 287f), new Vector2(1176f, 341f), new Vector2(295f, 393f) };
        public Vector2[] KumoFrom = new Vector2[] { new Vector2(-596f, 57f), new Vector2(1859f, 87f), new Vector2(-912f, 110f), new Vector2(2596f, 157f), new Vector2(1921f, 193f), new Vector2(-1371f, 220f), new Vector2(-921f, 201f), new Vector2(2817f, 210f), new Vector2(-817f, 287f), new Vector2(2341f, 317f), new Vector2(-2217f, 287f), new Vector2(3176f, 341f), new Vector2(-1295f, 393f) };
        /// <summary>
        /// Starts at the delay threshold, so ScreenManager.Draw's cursor check passes right away.
        /// </summary>
        public int mouseUse = Setting.MouseUseDelay;

        public TempGameData()
        {
            this.ClearData();
        }

        /// <summary>
        /// enemyLevel is 20 per mansionType, plus 10 when kanbanStrong is 1 or 20 when it is 2.
        /// enemyRandLevel is always 5 + 2 × mansionType. For example, mansionType 2 with
        /// kanbanStrong 1 gives a level of 50 and a rand level of 9.
        /// </summary>
        public void CalkEnemySpawn()
        {
            switch (Maison.MyGameData.mansion.kanbanStrong)
            {
                case 1:
                    this.enemyLevel = 10 + (Maison.MyGameData.mansion.mansionType * 20);
                    this.enemyRandLevel = 5 + (Maison.MyGameData.mansion.mansionType * 2);
                    return;

                case 2:
                    this.enemyLevel = 20 + (Maison.MyGameData.mansion.mansionType * 20);
                    this.enemyRandLevel = 5 + (Maison.MyGameData.mansion.mansionType * 2);
                    return;
            }
            this.enemyLevel = Maison.MyGameData.mansion.mansionType * 20;
            this.enemyRandLevel = 5 + (Maison.MyGameData.mansion.mansionType * 2);
        }

        public void CalkMonsterCount()
        {
            for (int i = 0; i < 7; i++)
            {
                this.MonsterCount[i] = 0;
            }
            // Only the rooms on the mansion type's floors, Floor × MaxRoomPerFloor of them, are
            // scanned.
            for (int j = 0; j < (MansionDatas.Data[Maison.MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor); j++)
            {
                if (Maison.MyGameData.mansion.rooms[j].families.Count > 0)
                {
                    // Every family member in a room is counted under the Shuzoku of the room's
                    // first member. For example, 3 members whose first has Shuzoku 2 add 3 to
                    // MonsterCount[2].
                    this.MonsterCount[AgentDatas.MonsterData[AgentControl.getStateFromSerial(Maison.MyGameData.mansion.rooms[j].families[0]).id].Shuzoku] += Maison.MyGameData.mansion.rooms[j].families.Count;
                }
            }
        }

        public void CalkMonsterNum()
        {
            for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
            {
                this.MonsterNum[i] = 0;
            }
            for (int j = 0; j < (MansionDatas.Data[Maison.MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor); j++)
            {
                if (Maison.MyGameData.mansion.rooms[j].families.Count > 0)
                {
                    // Counts rooms per monster id, not members: one per occupied room, taken from
                    // its first family member.
                    this.MonsterNum[AgentControl.getStateFromSerial(Maison.MyGameData.mansion.rooms[j].families[0]).id]++;
                }
            }
        }

        /// <summary>
        /// Each of the 7 rates starts at 1. Every furniture code whose hundreds part is 16 and
        /// whose last two digits n are at least 1 adds 1 to rate n − 1. For example, code 1603
        /// raises MonsterSpawnRate[2] to 2. The code relies on n staying within 1 to 7 to stay
        /// inside the array.
        /// </summary>
        public void CalkMonsterSpawn()
        {
            for (int i = 0; i < 7; i++)
            {
                this.MonsterSpawnRate[i] = 1f;
            }
            for (int j = 0; j < (MansionDatas.Data[Maison.MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor); j++)
            {
                for (int k = 0; k < Setting.FurnitureCanBuy; k++)
                {
                    if (((Maison.MyGameData.mansion.rooms[j].furnitures[k] % 100) > 0) && ((Maison.MyGameData.mansion.rooms[j].furnitures[k] / 100) == 0x10))
                    {
                        this.MonsterSpawnRate[(Maison.MyGameData.mansion.rooms[j].furnitures[k] % 100) - 1]++;
                    }
                }
            }
        }

        public void ClearData()
        {
            this.canSpawn = false;
            this.tick = 0;
            this.selType = 0;
            this.gameSpeed = 0;
            this.enemycount = 0;
            this.enemySpawnCount = 0;
            this.enemyMoney = 0;
            this.enemyMoneyStart = 0;
            this.enemyDead = 0;
            this.viewMoney = 0;
            this.nowEvent = "";
            this.changeRoom = 0;
            this.enemys.Clear();
            this.deadMonsters.Clear();
            this.furnitureDict.Clear();
            // Both flags come from the current mansion time: sunrise from hour 6, sunset from hour
            // 18.
            if (Maison.MyGameData.mansion.now >= (Setting.TimeHour * 6.0))
            {
                this.sunrise = true;
            }
            else
            {
                this.sunrise = false;
            }
            if (Maison.MyGameData.mansion.now >= (Setting.TimeHour * 18.0))
            {
                this.sunset = true;
            }
            else
            {
                this.sunset = false;
            }
            for (int i = 0; i < Setting.FurnitureShurui; i++)
            {
                // Furniture types are counted from 1, so entry i holds the count for type i + 1.
                this.furnitureTypeNum[i] = Language.furnitureCountofType(i + 1);
            }
            for (int j = 0; j < Language.furniture.Length; j++)
            {
                // The dictionary is cleared above, so repeated ClearData calls can rebuild it. A
                // duplicate furniture id would make Add throw.
                this.furnitureDict.Add(Language.furniture[j].id, j);
            }
            for (int k = 0; k < 7; k++)
            {
                this.MonsterCount[k] = 0;
            }
            for (int m = 0; m < AgentDatas.MonsterData.Length; m++)
            {
                this.MonsterNum[m] = 0;
            }
            this.targetMansionType = 0;
            this.koujiState = KoujiState.None;
            this.koujiPosY = -100f;
            this.koujiVectorY = 0f;
            this.cranePosY = -100f;
            this.sagyoin.Clear();
            // After ClearData, enemyParty is null even though the field initializer created one.
            this.enemyParty = null;
            // Runs last so that the enemy levels match the mansion data read at this point.
            this.CalkEnemySpawn();
            // These three values replace the 0.5 field initializers, because the constructor runs
            // ClearData after the initializers.
            this.KumoriRate = 0.25;
            this.AmeRate = 0.33;
            this.HareRate = 0.33;
            this.Kaminari = 0f;
            this.rains.Clear();
            this.fightResult = AfterFightState.None;
            this.afterFightTick = 0f;
            this.canFight = false;
        }

        /// <summary>
        /// Reading the property uses up the flag: it returns true once per time it is set, then
        /// false until it is set again.
        /// </summary>
        public bool CanSpawn
        {
            get
            {
                if (this.canSpawn)
                {
                    this.canSpawn = false;
                    return true;
                }
                return false;
            }
            set
            {
                this.canSpawn = value;
            }
        }

        public void SetHero(byte heroid, int level)
        {
            SetHero(heroid, level, false);
        }
        /// <summary>
        /// Works on Maison.TempData rather than this instance, so it only matches this object when
        /// this is that instance.
        /// </summary>
        public void SetHero(byte heroid, int level, bool autoLevel)
        {
            Maison.TempData.enemys.Add(new HeroAgent(heroid, level, autoLevel));
            // The reward is added using the level stored on the new agent, which autoLevel may
            // set, and integer division. For example, a moneyLine of 100, a GetFightMoneyRate of
            // 10 and level 5 give 100 + 10 × 5 = 150.
            Maison.TempData.enemyMoney += AgentDatas.HeroData[heroid].moneyLine + ((AgentDatas.HeroData[heroid].moneyLine / Setting.GetFightMoneyRate) * Maison.TempData.enemys[Maison.TempData.enemys.Count - 1].State.level);
            Maison.MyGameData.maouData.HeroSpawn[heroid] = true;
        }

        public void SetHero(byte heroid, int level, string name)
        {
            this.SetHero(heroid, level);
            // The new hero is always the last entry of enemys, since SetHero has just appended it.
            Maison.TempData.enemys[Maison.TempData.enemys.Count - 1].State.personalName = name;
        }

        public void SetHero(byte heroid, int level, string name, int hitpointSetNum)
        {
            this.SetHero(heroid, level);
            Maison.TempData.enemys[Maison.TempData.enemys.Count - 1].State.personalName = name;
            Maison.TempData.enemys[Maison.TempData.enemys.Count - 1].State.hitpoint = hitpointSetNum;
        }

        /// <summary>
        /// Moves viewMoney one step per call toward money, with a step size based on the gap: 10000
        /// for gaps of 100000 or more, 1000 for 10000 or more, 100 for 1000 or more, 10 for 100 or
        /// more, and 1 below that. For example, a gap of 12345 first shrinks by 1000 per call.
        /// </summary>
        public void Update(ref int money)
        {
            if (money != this.viewMoney)
            {
                // tick cycles from 0 to 3, so the gain sound plays on every fourth step while the
                // figures differ.
                this.tick = (this.tick + 1) % 4;
                if (this.tick == 0)
                {
                    Maison.Sound.PlaySE("MoneyGain");
                }
                if (Math.Abs(money - this.viewMoney) >= 0x186a0)
                {
                    if (money > this.viewMoney)
                    {
                        this.viewMoney += 0x2710;
                    }
                    else if (money < this.viewMoney)
                    {
                        this.viewMoney -= 0x2710;
                    }
                }
                else if (Math.Abs(money - this.viewMoney) >= 0x2710)
                {
                    if (money > this.viewMoney)
                    {
                        this.viewMoney += 0x3e8;
                    }
                    else if (money < this.viewMoney)
                    {
                        this.viewMoney -= 0x3e8;
                    }
                }
                else if (Math.Abs(money - this.viewMoney) >= 0x3e8)
                {
                    if (money > this.viewMoney)
                    {
                        this.viewMoney += 100;
                    }
                    else if (money < this.viewMoney)
                    {
                        this.viewMoney -= 100;
                    }
                }
                else if (Math.Abs(money - this.viewMoney) >= 100)
                {
                    if (money > this.viewMoney)
                    {
                        this.viewMoney += 10;
                    }
                    else if (money < this.viewMoney)
                    {
                        this.viewMoney -= 10;
                    }
                }
                else if (money > this.viewMoney)
                {
                    this.viewMoney++;
                }
                else if (money < this.viewMoney)
                {
                    this.viewMoney--;
                }
                if (money == this.viewMoney)
                {
                    // Plays only on the step that makes the shown value equal the real one.
                    Maison.Sound.PlaySE("MoneyOK");
                }
                if (money > Maison.MyGameData.maouData.MoneyMax)
                {
                    Maison.MyGameData.maouData.MoneyMax = money;
                }
            }
            for (int i = 0; i < this.rains.Count; i++)
            {
                // Each drop moves down 20 per call. Starting at −300 and removed past 960, a drop
                // lasts 63 calls.
                this.rains[i] = new Vector2(this.rains[i].X, this.rains[i].Y + 20f);
                if (this.rains[i].Y > 960f)
                {
                    // The index is stepped back after removal, so the element that shifts into
                    // this slot is not skipped.
                    this.rains.RemoveAt(i--);
                }
            }
            if ((Maison.MyGameData.mansion.kumori > 0.8) && (this.rains.Count < 250))
            {
                // At most one drop is added per call, and only while kumori is above 0.8 and fewer
                // than 250 drops exist.
                this.rains.Add(new Vector2(Setting.rand.Next(Setting.ScreenWidth), -300f));
            }
            if (this.Kaminari > 0f)
            {
                // Starting from 1, the value drops to zero or just below after about 20 calls.
                this.Kaminari -= 0.05f;
            }
            // Under Weather.Kaminari, each call has a 1% chance to reset the value to 1 and play
            // the sound.
            if ((Maison.MyGameData.mansion.weather == Weather.Kaminari) && (Setting.rand.NextDouble() < 0.01f))
            {
                this.Kaminari = 1f;
                Maison.Sound.PlaySE("Kaminari");
            }
            if (this.fightResult != AfterFightState.None)
            {
                // A fight result is held for about 500 calls, that is 5 divided by 0.01, and then
                // cleared.
                this.afterFightTick += 0.01f;
                if (this.afterFightTick >= 5f)
                {
                    this.fightResult = AfterFightState.None;
                    this.afterFightTick = 0f;
                }
            }
        }
        public int gameSpeed;
        public int enemyLevel;
        public int enemyRandLevel;
        public int enemycount;
        public int enemySpawnCount;
        public int enemyDead;
        public int enemyMoney;
        public int enemyMoneyStart;
        public bool canFight;
        public int viewMoney;
        public string nowEvent;
        public bool sunset;
        public bool sunrise;
        public byte selType;
        public int changeRoom;
        /// <summary>
        /// Step counter for the money sound, always within 0 to 3.
        /// </summary>
        private int tick;
        public int targetMansionType;
        public KoujiState koujiState;
        public float koujiPosY;
        public float koujiVectorY;
        public float cranePosY;
        public float Kaminari;
        public AfterFightState fightResult;
        public float afterFightTick;

        public double KumoriRate = 0.5;
        public double AmeRate = 0.5;
        public double HareRate = 0.5;

        /// <summary>
        /// Backing flag for CanSpawn. Reading the property clears it.
        /// </summary>
        private bool canSpawn;
    }
}
