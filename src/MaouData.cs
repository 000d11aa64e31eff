/*
 * Holds the lasting progress of one game: monsters and heroes seen or counted, bosses beaten,
 * tutorial flags, quest states and running totals. Its public fields are read from and written to
 * a save by XmlSerializer as part of GameData. Clear sets up a new game, sizing the arrays from
 * the data tables, locking items that quests name and opening quests whose conditions already
 * hold. CheckLoadedData pads arrays from saves made with smaller tables, and CheckEventCanPlay
 * moves quest states as their conditions change.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Maison
{
    public class MaouData
    {
        public bool[] MonsterSpawn;

        public int[] MonsterJoin;

        public bool[] HeroSpawn;

        public int[] HeroKilled;

        /// <summary>
        /// Sized to Setting.MaxFloor; the Kanban menu indexes it by mansion type.
        /// </summary>
        public bool[] BossKilled;

        public List<int> getMoney = new List<int>();

        public int lastMoney;

        public bool[] TutorialFlag;

        public bool[] TutorialScreenFlag;

        // EventFlag[0] : フィーリングチエを獲得したら+1
        // EventFlag[1] : パワーエネルギーを獲得したら+1

        public int[] EventFlag;

        /// <summary>
        /// 0 when a new game starts with tutorials on, -1 when off; CheckStartTutorial advances or
        /// resets it.
        /// </summary>
        public int StartTutorial;

        public long PlayTime;

        public int MonsterJoinNum;

        public int MonsterKilledNum;

        public int MonsterBornNum;

        public int MonsterSentNum;

        public int MonsterGoneNum;

        public int MonsterEscapeNum;

        public int HeroKilledNum;

        public int HeroEscapeNum;

        public int MoneyMax;

        public int MoneyYatin;

        public int MoneyTaino;

        /// <summary>
        /// ヒーローからもらった金額の合計
        /// </summary>
        public int MoneyFromHero;

        /// <summary>
        /// 敵を倒したボーナス。ヒーローに払った金額の合計。
        /// </summary>
        public int MoneyToHero;

        public int KaguBuyNum;

        /// <summary>
        /// -1 means no tutorial screen is pending; AddTutorialScreen sets one only while this is
        /// -1.
        /// </summary>
        public int tutorialScreen = -1;

        public List<int> CannotSpawn;

        public List<int> CannotBuyFurniture;

        public List<int> ClearedQuest;

        public int tempSerial = -1;

        public MaouData()
        {

        }

        public void Clear()
        {
            // Arrays are sized from the current tables, so their indexes match the data ids.
            MonsterSpawn = new bool[AgentDatas.MonsterData.Length];
            MonsterJoin = new int[AgentDatas.MonsterData.Length];
            HeroSpawn = new bool[AgentDatas.HeroData.Length];
            HeroKilled = new int[AgentDatas.HeroData.Length];
            BossKilled = new bool[Setting.MaxFloor];
            TutorialFlag = new bool[Language.Tutorial.Length];
            TutorialScreenFlag = new bool[256];
            EventFlag = new int[256];

            for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
            {
                MonsterSpawn[i] = false;
            }

            for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
            {
                MonsterJoin[i] = 0;
            }

            for (int i = 0; i < AgentDatas.HeroData.Length; i++)
            {
                HeroSpawn[i] = false;
            }

            for (int i = 0; i < AgentDatas.HeroData.Length; i++)
            {
                HeroKilled[i] = 0;
            }

            for (int i = 0; i < Setting.MaxFloor; i++)
            {
                BossKilled[i] = false;
            }

            for (int i = 0; i < Language.Tutorial.Length; i++)
            {
                TutorialFlag[i] = false;
            }

            // Entries 0 and 1 start at 0 and every other at -3. In this document a value of 0 puts
            // a quest on the Kanban list, and any value of 0 or more lets the boss quest be taken.
            EventFlag[0] = 0;
            EventFlag[1] = 0;
            for (int i = 2; i < 256; i++)
            {
                EventFlag[i] = -3;
            }

            for (int i = 0; i < TutorialScreenFlag.Length; i++)
            {
                TutorialScreenFlag[i] = false;
            }

            getMoney.Clear();
            // Saved money history starts from the starting money.
            lastMoney = Setting.StartMoney;

            PlayTime = 0;

            MonsterJoinNum = 0;

            MonsterKilledNum = 0;

            MonsterBornNum = 0;

            MonsterSentNum = 0;

            MonsterGoneNum = 0;

            MonsterEscapeNum = 0;

            HeroKilledNum = 0;

            HeroEscapeNum = 0;

            MoneyMax = 0;

            MoneyYatin = 0;

            MoneyTaino = 0;
            
            MoneyFromHero = 0;

            MoneyToHero = 0;

            KaguBuyNum = 0;

            tutorialScreen = -1;

            if (Maison.MyProperty.TutorialPlay)
            {
                StartTutorial = 0;
            }
            else
            {
                StartTutorial = -1;
            }

            tempSerial = -1;

            CannotSpawn = new List<int>();
            CannotBuyFurniture = new List<int>();
            ClearedQuest = new List<int>();
            // Every monster and furniture that some quest names is locked at the start of a game.
            // A negative GetMonster or GetKagu names none, and a name shared by two quests is
            // added twice.
            for (int i = 0; i < Language.kanbanEvent.Length; i++)
            {
                if(Language.kanbanEvent[i].GetMonster >= 0)
                {
                    CannotSpawn.Add(Language.kanbanEvent[i].GetMonster);
                }
                if (Language.kanbanEvent[i].GetKagu >= 0)
                {
                    CannotBuyFurniture.Add(Language.kanbanEvent[i].GetKagu);
                }
            }

            // Runs last, once every field is reset; false keeps the new-quest notice from showing
            // at game start.
            CheckEventCanPlay(false);
        }

        /// <summary>
        /// Only num[0] is checked. If it has not been shown, every index in the group is marked and
        /// queued; otherwise the whole group is skipped.
        /// </summary>
        public void AddTutorial(int[] num)
        {
            if (Maison.MyProperty.TutorialPlay && !TutorialFlag[num[0]])
            {
                for (int i = 0; i < num.Length; i++)
                {
                    TutorialFlag[num[i]] = true;
                    EventControl.AddScreen(Language.Tutorial[num[i]], 100);
                }
            }
        }

        public void AddTutorialScreen(int num)
        {
            // Shown screens are remembered, so each number is set at most once per game.
            if (Maison.MyProperty.TutorialPlay && tutorialScreen == -1 && !TutorialScreenFlag[num])
            {
                TutorialScreenFlag[num] = true;
                tutorialScreen = num;
            }
        }

        /// <summary>
        /// With tutorials on, the step counter advances and true is returned; with them off, it is
        /// reset to -1.
        /// </summary>
        public bool CheckStartTutorial()
        {
            if (Maison.MyProperty.TutorialPlay)
            {
                StartTutorial++;
                return true;
            }
            else
            {
                StartTutorial = -1;
                return false;
            }
        }

        /// <summary>
        /// Monsters are recounted first, then each quest from index 1 is checked. A Condition of 1
        /// opens a quest at -3 (it becomes 0); a Condition of -1 drops a quest at 0 or more to -2.
        /// A -2 quest is never reopened here, and the else branch evaluates Condition a second
        /// time.
        /// </summary>
        public void CheckEventCanPlay(bool eventHyouji)
        {
            Maison.TempData.CalkMonsterNum();
            
            bool added = false;

            for (int i = 1; i < Language.kanbanEvent.Length; i++)
            {
                if (EventFlag[i] == -3 && Language.kanbanEvent[i].Condition(i) == 1)
                {
                    added = true;

                    EventFlag[i] = 0;
                }
                else if (EventFlag[i] >= 0 && Language.kanbanEvent[i].Condition(i) == -1)
                {
                    // クリア条件を満たさなくなる。
                    EventFlag[i] = -2;
                }
            }

            // The notice shows only when a quest opened and the caller asked for it.
            if (added)
            {
                if (eventHyouji)
                {
                    EventControl.AddScreen(Language.Mes_addQuest, 99);
                }
            }
        }

        /// <summary>
        /// Pads arrays from saves made with smaller tables up to the current size. Old values keep
        /// their indexes and the new tail is false or 0; longer arrays are kept as they are.
        /// </summary>
        public void CheckLoadedData()
        {
            if (MonsterSpawn.Length < AgentDatas.MonsterData.Length)
            {
                bool[] temp = new bool[AgentDatas.MonsterData.Length];
                for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
                {
                    temp[i] = false;
                }

                Array.Copy(MonsterSpawn, temp, MonsterSpawn.Length);

                MonsterSpawn = temp;
            }

            if (MonsterJoin.Length < AgentDatas.MonsterData.Length)
            {
                int[] temp = new int[AgentDatas.MonsterData.Length];
                for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
                {
                    temp[i] = 0;
                }

                Array.Copy(MonsterJoin, temp, MonsterJoin.Length);

                MonsterJoin = temp;
            }

            if (HeroSpawn.Length < AgentDatas.HeroData.Length)
            {
                bool[] temp = new bool[AgentDatas.HeroData.Length];
                for (int i = 0; i < AgentDatas.HeroData.Length; i++)
                {
                    temp[i] = false;
                }

                Array.Copy(HeroSpawn, temp, HeroSpawn.Length);

                HeroSpawn = temp;
            }

            if (HeroKilled.Length < AgentDatas.HeroData.Length)
            {
                int[] temp = new int[AgentDatas.HeroData.Length];
                for (int i = 0; i < AgentDatas.HeroData.Length; i++)
                {
                    temp[i] = 0;
                }

                Array.Copy(HeroKilled, temp, HeroKilled.Length);

                HeroKilled = temp;
            }
        }
    }
}
