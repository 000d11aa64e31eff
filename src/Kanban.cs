/*
 * Plain data for quest events: a KanbanEvent holds text, gating delegates, rewards and a list of
 * EnemyParty entries, and each EnemyParty bundles its fight callbacks, music and a spawn-time
 * delegate.
 */
using System;
using System.Collections.Generic;

namespace Maison
{
    public class KanbanEvent
    {
        public string Name;
        public string Description;
        public Func<int, int> Condition;
        public Func<bool> CanSpawn = () => true;
        public bool MainQuest;
        public List<EnemyParty> Partys = new List<EnemyParty>();
        /// <summary>
        /// Defaults to -1, as GetKagu and GetMonster do, so an event built without these holds a
        /// negative value rather than a valid-looking 0.
        /// </summary>
        public int BossType = -1;
        public int GetKagu = -1;
        public int GetMonster = -1;
        public int Difficulty;
        public int GetMoney;
    }

    public class EnemyParty
    {
        public string Name = "";
        public Action SelectMember = () => { };
        public BGMType Bgm = BGMType.Fight;
        public Action AfterWin = () => { };
        public Action AfterLose = () => { };
        public Action PreFight = () => { };
        public Func<double> SpawnTime = () => Setting.spawnTime(12, 24);
        public bool NinjaChange;
    }
}
