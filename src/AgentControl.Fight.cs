using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Maison
{
    /// <summary>
    /// The heroes' parties and the fights.
    /// </summary>
    public static partial class AgentControl
    {
        /// <summary>
        /// Game time left before the chosen party comes.
        /// </summary>
        static double partyTime;

        /// <summary>
        /// Where heroes end up: the ruler's room, drawn above the top floor.
        /// </summary>
        public static Vector2 MaouRoomPos
        {
            get { return new Vector2(Setting.FloorPosX + 380f, DoorPos.Y - Setting.FloorHeiY * MansionDatas.Data[Maison.MyGameData.mansion.mansionType].Floor); }
        }

        /// <summary>
        /// The party of the taken quest, Partys[EventFlag], or else defaultParty.
        /// </summary>
        static EnemyParty NextParty(Mansion mansion)
        {
            int flag = Maison.MyGameData.maouData.EventFlag[mansion.kanbanTarget];
            List<EnemyParty> partys = Language.kanbanEvent[mansion.kanbanTarget].Partys;
            return mansion.kanbanTarget > 0 && flag >= 0 && flag < partys.Count ? partys[flag] : Language.defaultParty;
        }

        /// <summary>
        /// Chooses the next party and gives it its SpawnTime (the default party comes twice as
        /// often at the signboard's high rate); when the time is up and the quest lets it, the
        /// party comes (EnemySpawn), fights once every hero is through the door (Fighting), and
        /// loses once none is left to fight. A party chosen before another quest was taken, or
        /// lost with a load, is chosen again.
        /// </summary>
        static void UpdateParty(Mansion mansion, double gameTime)
        {
            TempGameData temp = Maison.TempData;
            EnemyParty party = NextParty(mansion);
            if (temp.enemyParty == null || (mansion.mansionState == MansionState.Normal && party != temp.enemyParty))
            {
                mansion.mansionState = MansionState.Normal;
                temp.enemyParty = party;
                partyTime = party.SpawnTime() / (party == Language.defaultParty && mansion.kanbanHighRate ? 2.0 : 1.0);
            }
            else if (mansion.mansionState == MansionState.Normal)
            {
                if ((partyTime -= gameTime) <= 0 && Language.kanbanEvent[mansion.kanbanTarget].CanSpawn())
                    temp.CanSpawn = true;
                if (!temp.CanSpawn)
                    return;
                int count = temp.enemys.Count;
                temp.enemyMoney = 0;
                temp.enemyDead = 0;
                temp.deadMonsters.Clear();
                party.SelectMember();
                temp.enemycount = temp.enemys.Count - count;
                party.PreFight();
                Maison.Sound.PlayBGM(party.Bgm);
                mansion.mansionState = MansionState.EnemySpawn;
                EventControl.AddScreen(Language.EnemySpawn, 99);
            }
            else if (mansion.mansionState == MansionState.EnemySpawn && !temp.enemys.Any(e => CanFight(e.State) && e.State.position.X < DoorPos.X))
            {
                mansion.mansionState = MansionState.Fighting;
                temp.canFight = true;
            }
            else if (mansion.mansionState == MansionState.Fighting && !temp.enemys.Any(e => CanFight(e.State)))
                EndFight(true);
        }

        /// <summary>
        /// The fight is over: won, the heroes' enemyMoney is the ruler's (MoneyFromHero); lost,
        /// the heroes take it (MoneyToHero) and go home. Then the party's AfterWin or AfterLose.
        /// </summary>
        public static void EndFight(bool won)
        {
            Mansion mansion = Maison.MyGameData.mansion;
            MaouData maouData = Maison.MyGameData.maouData;
            TempGameData temp = Maison.TempData;
            EnemyParty party = temp.enemyParty;
            int money = won ? temp.enemyMoney : Math.Min(temp.enemyMoney, mansion.money);
            mansion.money += won ? money : -money;
            if (won)
                maouData.MoneyFromHero += money;
            else
                maouData.MoneyToHero += money;
            foreach (Agent hero in temp.enemys.Where(e => CanFight(e.State)))
                hero.State.target = AgentTarget.Out;
            mansion.mansionState = MansionState.Normal;
            temp.canFight = false;
            temp.enemyParty = null;
            temp.fightResult = won ? AfterFightState.Win : AfterFightState.Lose;
            EventControl.AddScreen(won ? Language.EnemyKilled : Language.EnemyRobbed, 99);
            Maison.Sound.PlayBGM(BGMType.Main);
            if (won)
                party.AfterWin();
            else
                party.AfterLose();
        }

        /// <summary>
        /// On foot in the halls and in the fight: not fleeing, leaving or newly come (the ruler
        /// has no room).
        /// </summary>
        public static bool CanFight(AgentState state)
        {
            return state.field == AgentField.Mansion && (state.move == AgentMove.Walk || state.move == AgentMove.Attack) && state.target != AgentTarget.Out
                && state.doOut != AgentOutDoing.Escape && (state.type == 1 || state.roomNum >= 0 || state.vocation == 108);
        }

        /// <summary>
        /// A tenant or hero goes for its foe (targetNum), or else the nearest one of the other
        /// side, and strikes it every AttackTick once within AttackRange, on to AttackRangeMax; a
        /// foe nearer than AttackRangeAway it backs off from first. A far attack flies as an
        /// effect, a magic one shows one. False when there is no foe.
        /// </summary>
        public static bool Fight(AgentState state, double gameTime)
        {
            AgentState foe = getStateFromSerial(state.targetNum);
            if (foe == null || foe.type != 1 - state.type || !CanFight(foe))
                foe = (state.type == 0 ? Maison.TempData.enemys : Maison.MyGameData.agents).Select(a => a.State)
                    .Where(f => f.type == 1 - state.type && CanFight(f)).OrderBy(f => Vector2.Distance(f.position, state.position)).FirstOrDefault();
            if (foe == null)
                return false;
            AgentData d = AgentDatas.getData(state.id, state.type);
            float distance = state.position.Y == foe.position.Y ? Math.Abs(foe.position.X - state.position.X) : float.MaxValue;
            state.target = AgentTarget.Agent;
            state.targetNum = foe.serial;
            if (distance > (state.move == AgentMove.Attack ? Math.Max(d.AttackRange, d.AttackRangeMax) : d.AttackRange))
            {
                state.move = AgentMove.Walk;
                WalkTo(state, foe.position, gameTime);
                return true;
            }
            float away = MathHelper.Clamp(state.position.X + Math.Sign(state.position.X - foe.position.X) * d.AttackRangeAway, DoorPos.X, RoomPos(Setting.MaxRoomPerFloor - 1).X);
            if (distance < d.AttackRangeAway && !WalkTo(state, new Vector2(away, state.position.Y), gameTime))
                return true;
            if (state.move != AgentMove.Attack)
            {
                state.move = AgentMove.Attack;
                state.tick = 0;
            }
            if (state.tick < d.AttackTick)
                return true;
            state.tick = 0;
            Maison.Sound.PlaySE(d.AttackSound);
            AnimationUpdate.ChangeState(ref state.anim, AnimationState.Attack1);
            if (d.AttackFar || d.AttackMagic)
                Maison.MyGameData.addAgents.Add(new EffectAgent(d.AttackId, d.AttackFar ? state.position : foe.position, d.AttackFar ? foe : null, state.AttackPower));
            if (!d.AttackFar)
                Hit(foe, state.AttackPower, false);
            return true;
        }

        /// <summary>
        /// power less the foe's Defence (DefenceFar against a far attack) as a share. At no hit
        /// points the foe dies, but the ruler falls back; below a fifth it flees, a hero to the
        /// street, a tenant to its room, the ruler to his; a tenant struck on its way fights back.
        /// </summary>
        public static void Hit(AgentState foe, float power, bool far)
        {
            foe.hitpoint -= power * (1f - (far ? foe.DefenceFar : foe.Defence));
            if (foe.hitpoint <= 0f && foe.vocation != 108)
                Die(foe);
            else if (foe.hitpoint < foe.hitpoint_max * 0.2f)
            {
                if (foe.type == 1)
                    Maison.MyGameData.maouData.HeroEscapeNum++;
                foe.target = foe.type == 1 ? AgentTarget.Out : foe.vocation == 108 ? AgentTarget.MaouRoom : AgentTarget.Room;
                foe.targetNum = foe.roomNum;
                foe.doOut = AgentOutDoing.Escape;
                foe.move = AgentMove.Walk;
            }
            else if (foe.target != AgentTarget.Agent)
            {
                foe.target = AgentTarget.Agent;
                foe.targetNum = -1;
                foe.doOut = AgentOutDoing.Attack;
            }
        }

        /// <summary>
        /// A hero counts in HeroKilled and enemyDead; a tenant leaves its family and goes to
        /// deadMonsters. Either lies dead a while before it is removed.
        /// </summary>
        static void Die(AgentState state)
        {
            MaouData maouData = Maison.MyGameData.maouData;
            state.move = AgentMove.Dead;
            state.tick = 0;
            if (state.type == 1)
            {
                maouData.HeroKilled[state.id]++;
                maouData.HeroKilledNum++;
                Maison.TempData.enemyDead++;
                return;
            }
            EventControl.AddScreen(state.personalName + Language.Mes_eventBakushi, 1);
            DeleteRoomAgent(ref state, false);
            state.roomNum = -1;
            maouData.MonsterKilledNum++;
            Maison.TempData.deadMonsters.Add(Maison.MyGameData.agents.Find(a => a.State == state));
        }
    }
}
