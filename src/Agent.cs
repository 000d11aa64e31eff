using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    /// <summary>
    /// Anything that moves on the mansion view. Its state is all a save keeps of it.
    /// </summary>
    public class Agent
    {
        public AgentState State;

        public Agent()
        {
        }

        /// <summary>
        /// A serial no agent has had in this game.
        /// </summary>
        public static int NewSerial()
        {
            return ++Maison.MyGameData.maouData.tempSerial;
        }

        public virtual void Update(double gameTime, ref CursorControl cursorControl)
        {
            AnimationUpdate.StateAnimUpdate(gameTime, ref State.anim);
            AnimationUpdate.StateAnimUpdate(gameTime, ref State.stateAnim);
        }
    }

    /// <summary>
    /// A monster tenant: it comes by, looks at a room, moves in, lives there and one day leaves.
    /// The ruler is one too, with no room but his own.
    /// </summary>
    public class MonsterAgent : Agent
    {
        /// <summary>
        /// Game ms a tenant takes to get through its door.
        /// </summary>
        const double DoorTime = 500.0;

        public MonsterAgent()
        {
        }

        /// <summary>
        /// A newcomer of monster type id, coming in from the street.
        /// </summary>
        public MonsterAgent(int id)
        {
            AgentData d = AgentDatas.MonsterData[id];
            State = new AgentState();
            State.id = id;
            State.serial = NewSerial();
            State.sex = (byte)Setting.rand.Next(2);
            State.hitpoint = State.hitpoint_max = d.HitPoint;
            State.attackpower = d.AttackPower;
            State.defence = d.Defence;
            State.defenceFar = d.DefenceFar;
            State.atr_active = Trait(d.Atr_Active);
            State.atr_brave = Trait(d.Atr_Brave);
            State.atr_clean = Trait(d.Atr_Clean);
            State.atr_desire = Trait(d.Atr_Desire);
            State.atr_playful = Trait(d.Atr_Playful);
            State.atr_charm = (float)Setting.rand.NextDouble() * 0.1f;
            State.personalName = Pick(Language.MonsterNameHead[id]) + Pick(State.sex == 0 ? Language.MonsterNameLast[id] : Language.MonsterNameLastF[id]);
            State.vocation = AgentControl.PickVocation(id);
            State.field = AgentField.Mansion;
            State.move = AgentMove.Walk;
            State.position = AgentControl.StreetPos;
            AnimationUpdate.ChangeState(ref State.anim, AnimationState.Wait_Forward);
        }

        /// <summary>
        /// The race's trait give or take 0.15.
        /// </summary>
        static float Trait(float value)
        {
            return MathHelper.Clamp(value + (float)(Setting.rand.NextDouble() - 0.5) * 0.3f, 0f, 1f);
        }

        static string Pick(List<string> list)
        {
            return list[Setting.rand.Next(list.Count)];
        }

        public override void Update(double gameTime, ref CursorControl cursorControl)
        {
            AgentState s = State;
            s.tick += gameTime;
            // Being awake tires: 2% of the hit points an hour, won back by sleeping and eating.
            if (s.doRoom != AgentRoomDoing.Sleep)
                s.hitpoint = Math.Max(1f, s.hitpoint - s.hitpoint_max * 0.02f * (float)(gameTime / Setting.TimeHour));
            float rate = AgentControl.calcWeatherStatus(s.id) * (s.roomNum < 0 ? 1f : 1f + AgentControl.calcMoodStatus(s.roomNum));
            s.AttackPower = s.attackpower * rate;
            s.Defence = s.defence * rate;
            s.DefenceFar = s.defenceFar * rate;

            if (s.vocation == 108)
                Maou(s, gameTime);
            else switch (s.move)
            {
                case AgentMove.Dead:
                    if (s.tick > Setting.TimeHour)
                        s.move = AgentMove.Remove;
                    break;
                case AgentMove.DoorIn:
                    if (s.tick > DoorTime)
                        EnterRoom(s);
                    break;
                case AgentMove.DoorOut:
                    if (s.tick > DoorTime)
                    {
                        s.field = AgentField.Mansion;
                        s.move = AgentMove.Walk;
                    }
                    break;
                case AgentMove.Look:
                    if (s.tick > Setting.TimeHour / 2.0)
                        Decide(s);
                    break;
                case AgentMove.Attack:
                case AgentMove.Walk:
                    if (s.target != AgentTarget.Agent)
                        Walk(s, gameTime);
                    else if (!AgentControl.Fight(s, gameTime))
                    {
                        // No hero left to fight: home again.
                        s.target = AgentTarget.Room;
                        s.targetNum = s.roomNum;
                        s.move = AgentMove.Walk;
                    }
                    break;
                case AgentMove.Wait:
                    if (s.field == AgentField.In)
                        InRoom(s, gameTime);
                    else if (s.field == AgentField.Out)
                        Away(s);
                    else if (s.tick > Setting.TimeHour / 4.0)
                    {
                        // A newcomer thinks at the door, then looks over a room that suits it.
                        s.targetNum = AgentControl.FindRoom(s);
                        s.move = AgentMove.Look;
                        s.tick = 0;
                    }
                    break;
            }
            if (s.move != AgentMove.Walk && s.move != AgentMove.Attack && s.anim.State != AnimationState.Wait_Forward)
                AnimationUpdate.ChangeState(ref s.anim, AnimationState.Wait_Forward);

            base.Update(gameTime, ref cursorControl);
        }

        /// <summary>
        /// The ruler (vocation 108) in his room, where his hit points come back while no fight is
        /// on. With FreeWill he goes out to fight the heroes unless he fell back below a fifth of
        /// his hit points, and walks home when none is left to fight.
        /// </summary>
        static void Maou(AgentState s, double gameTime)
        {
            if (s.field == AgentField.In)
            {
                s.position = AgentControl.MaouRoomPos;
                if (!Maison.TempData.canFight)
                    s.hitpoint = s.hitpoint_max;
                else if (Maison.MyProperty.FreeWill && s.hitpoint >= s.hitpoint_max * 0.2f)
                {
                    s.field = AgentField.Mansion;
                    s.move = AgentMove.Walk;
                    s.target = AgentTarget.Agent;
                    s.targetNum = -1;
                    s.doOut = AgentOutDoing.Attack;
                }
            }
            else if (s.target != AgentTarget.Agent || !AgentControl.Fight(s, gameTime))
            {
                s.target = AgentTarget.MaouRoom;
                s.move = AgentMove.Walk;
                if (AgentControl.WalkTo(s, AgentControl.MaouRoomPos, gameTime))
                {
                    s.field = AgentField.In;
                    s.move = AgentMove.Wait;
                    s.target = AgentTarget.None;
                    s.doOut = AgentOutDoing.None;
                }
            }
        }

        /// <summary>
        /// Walks to the street (target Out), to its room (target Room) or to the door; then goes on
        /// with what it came for.
        /// </summary>
        static void Walk(AgentState s, double gameTime)
        {
            Vector2 to = s.target == AgentTarget.Out ? AgentControl.StreetPos : s.target == AgentTarget.Room ? AgentControl.RoomPos(s.targetNum) : AgentControl.DoorPos;
            if (!AgentControl.WalkTo(s, to, gameTime))
                return;
            s.tick = 0;
            if (s.target == AgentTarget.Room)
                s.move = AgentMove.DoorIn;
            else if (s.target == AgentTarget.Search)
            {
                s.target = AgentTarget.None;
                s.move = AgentMove.Wait;
            }
            else if (s.roomNum < 0)
                s.move = AgentMove.Remove;
            else
            {
                s.field = AgentField.Out;
                s.move = AgentMove.Wait;
            }
        }

        /// <summary>
        /// After looking room targetNum over, a newcomer takes it if it still suits and walks
        /// there, or goes home.
        /// </summary>
        static void Decide(AgentState s)
        {
            s.tick = 0;
            s.doOut = AgentOutDoing.Back;
            s.move = AgentMove.Walk;
            if (s.targetNum < 0 || !AgentControl.Fits(s, s.targetNum))
            {
                s.target = AgentTarget.Out;
                return;
            }
            Room room = Maison.MyGameData.mansion.rooms[s.targetNum];
            s.roomNum = s.targetNum;
            room.SetSerial(s.serial, false);
            room.money += AgentDatas.MonsterData[s.id].moneyLine * 10;
            Maison.MyGameData.maouData.MonsterJoin[s.id]++;
            Maison.MyGameData.maouData.MonsterJoinNum++;
            EventControl.AddScreen(s.personalName + Language.Mes_eventNewMonster.Replace("#", room.roomName), 1);
            s.target = AgentTarget.Room;
        }

        /// <summary>
        /// Home again: what it earned goes into the room's money, an outing pleases.
        /// </summary>
        static void EnterRoom(AgentState s)
        {
            Room room = Maison.MyGameData.mansion.rooms[s.roomNum];
            s.field = AgentField.In;
            s.move = AgentMove.Wait;
            s.target = AgentTarget.None;
            s.position = AgentControl.RoomPos(s.roomNum);
            s.tick = 0;
            if (s.doOut == AgentOutDoing.Work)
            {
                if (!s.isChild)
                    room.money += Language.MonsterVocation[s.vocation].GetMoney;
                AgentControl.vocChange(ref s);
            }
            else if (s.doOut == AgentOutDoing.Play || s.doOut == AgentOutDoing.Shopping)
                room.calkKaguManzoku(0.02f, ref s);
            s.doOut = AgentOutDoing.None;
            AnimationUpdate.ChangeState(ref s.stateAnim, AnimationState.None);
        }

        /// <summary>
        /// In its room: goes out when an activity asked for it, or to fight the heroes in the
        /// halls (an adult not below half its hit points; children and the timid stay in), runs
        /// the activity it is doing, or after a quarter of an hour idle chooses the next one.
        /// </summary>
        static void InRoom(AgentState s, double gameTime)
        {
            bool fight = Maison.TempData.canFight && !s.isChild && s.atr_brave > 0.2f && s.hitpoint >= s.hitpoint_max * 0.5f;
            if (s.doRoom == AgentRoomDoing.Goout || fight)
            {
                s.inRoomDoing.id = -1;
                s.doRoom = AgentRoomDoing.Other;
                s.move = AgentMove.DoorOut;
                s.doOut = fight ? AgentOutDoing.Attack : s.doOut;
                s.target = fight ? AgentTarget.Agent : s.doOut == AgentOutDoing.Back ? AgentTarget.Room : AgentTarget.Out;
                s.targetNum = fight ? -1 : s.roomNum;
                s.tick = 0;
            }
            else if (s.inRoomDoing.id >= 0)
                Language.furniture[s.inRoomDoing.id].UpdateUse[s.inRoomDoing.useType](s, gameTime);
            else if (s.tick > Setting.TimeHour / 4.0)
                AgentControl.ChooseDoing(s);
        }

        /// <summary>
        /// Away from the mansion until work hours end, or for two hours of anything else.
        /// </summary>
        static void Away(AgentState s)
        {
            s.finished = s.doOut == AgentOutDoing.Work ? !AgentControl.shouldWork(s.vocation) : s.tick >= Setting.TimeHour * 2.0;
            if (!s.finished)
                return;
            s.field = AgentField.Mansion;
            s.move = AgentMove.Walk;
            s.target = AgentTarget.Room;
            s.targetNum = s.roomNum;
            s.tick = 0;
        }
    }

    /// <summary>
    /// A tenant that is gone, kept for the records.
    /// </summary>
    public class ErasedMonster
    {
    }

    public static class AnimationUpdate
    {
        /// <summary>
        /// First frame of each AnimationState. Body states count in AgentData.AnimationPlace,
        /// emotion states in StateAnimData.AnimPlace; each state shows its frame and the next in
        /// turn.
        /// </summary>
        static readonly byte[] FirstFrame = { 0, 0, 2, 2, 0, 4, 6, 2, 4, 6, 8 };

        /// <summary>
        /// Starts a state from its first frame. None hides the animation.
        /// </summary>
        public static void ChangeState(ref Animation anim, AnimationState state)
        {
            anim.State = state;
            anim.Tick = 0;
            anim.LongTick = 0;
            anim.AnimationId = FirstFrame[(int)state];
            anim.Alpha = state == AnimationState.None ? 0f : 1f;
            anim.Effect = state == AnimationState.Walk_Left ? SpriteEffects.FlipHorizontally : SpriteEffects.None;
        }

        /// <summary>
        /// Turns to the other frame every 250 ms.
        /// </summary>
        public static void StateAnimUpdate(double elapsedMs, ref Animation anim)
        {
            anim.Tick += elapsedMs;
            anim.LongTick += elapsedMs;
            if (anim.Tick < 250.0)
                return;
            anim.Tick -= 250.0;
            anim.AnimationId ^= 1;
        }
    }
}
