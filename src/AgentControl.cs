using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Maison
{
    /// <summary>
    /// Stats that AgentControl.addStatus raises.
    /// </summary>
    public static class Status
    {
        public const int Fatigue = 0;
        public const int Muscle = 1;
        public const int Defense = 2;
        public const int Reason = 3;
    }

    /// <summary>
    /// The tenants' life.
    /// </summary>
    public static partial class AgentControl
    {
        /// <summary>
        /// The street at the left of the ground line (y 640), where agents come from and go to.
        /// </summary>
        public static readonly Vector2 StreetPos = new Vector2(-60f, 640f);
        /// <summary>
        /// The mansion's door, at the foot of the stairs on the left of the ground floor.
        /// </summary>
        public static readonly Vector2 DoorPos = new Vector2(Setting.FloorPosX + 40f, 640f);

        /// <summary>
        /// The door of room roomNum: floors rise FloorHeiY from the ground line, rooms stand 85 px
        /// apart right of the stairs.
        /// </summary>
        public static Vector2 RoomPos(int roomNum)
        {
            return new Vector2(DoorPos.X + 85f * (roomNum % Setting.MaxRoomPerFloor + 1), DoorPos.Y - Setting.FloorHeiY * (roomNum / Setting.MaxRoomPerFloor));
        }

        /// <summary>
        /// The rooms of the current building.
        /// </summary>
        static IEnumerable<Room> Rooms(Mansion mansion)
        {
            return mansion.rooms.Take(MansionDatas.Data[mansion.mansionType].Floor * Setting.MaxRoomPerFloor);
        }

        /// <summary>
        /// Once a frame, right after the play screen has moved mansion.now on by gameTime (and
        /// rolled the day over): rent when a day has begun; moods and newcomers each hour; the
        /// heroes' parties until the ending.
        /// </summary>
        public static void Update(double gameTime)
        {
            Mansion mansion = Maison.MyGameData.mansion;
            if (mansion.now < gameTime)
                NewDay(mansion);
            if (Math.Floor(mansion.now / Setting.TimeHour) != Math.Floor((mansion.now - gameTime) / Setting.TimeHour))
                NewHour(mansion);
            // With the last boss beaten the ruler sets out to conquer the world, and no more
            // heroes come.
            if (mansion.mansionState == MansionState.Normal && Maison.MyGameData.maouData.BossKilled[Setting.MaxFloor - 1])
            {
                mansion.mansionState = MansionState.Ending;
                EventControl.AddScreen(Language.Ending_Start, 100);
            }
            if (mansion.mansionState != MansionState.Ending)
                UpdateParty(mansion, gameTime);
        }

        /// <summary>
        /// Each room pays kati x yatin and its arrears from its money, or owes the rest; the
        /// races' moods follow their rooms; children may grow up (and look for work) and tenants
        /// want furniture.
        /// </summary>
        static void NewDay(Mansion mansion)
        {
            MaouData maouData = Maison.MyGameData.maouData;
            if (mansion.mansionState == MansionState.Ending)
                EventControl.AddScreen(Language.Ending_Last, 100);
            int income = 0;
            foreach (Room room in Rooms(mansion).Where(r => r.families.Count > 0))
            {
                int due = (int)(room.kati * room.yatin) + room.money_tainou;
                int paid = Math.Min(room.money, due);
                room.money -= paid;
                mansion.money += paid;
                maouData.MoneyYatin += paid;
                room.money_tainou = due - paid;
                if (room.money_tainou == 0)
                    room.tainouTime = 0;
                else if (room.tainouTime++ == 0)
                    EventControl.AddScreen(room.roomName + Language.Mes_eventTainou, 1);
                income += paid;
            }
            if (income > 0)
                EventControl.AddScreen(Language.Mes_eventEndDay.Replace("#", income + Language.Win_Gold), 1);
            for (int i = 0; i < mansion.shuzokuMood.Length; i++)
            {
                float[] moods = Rooms(mansion).Where(r => r.families.Count > 0 && AgentDatas.MonsterData[getStateFromSerial(r.families[0]).id].Shuzoku == i).Select(r => r.mood).ToArray();
                if (moods.Length > 0)
                    mansion.shuzokuMood[i] = (mansion.shuzokuMood[i] + moods.Average()) / 2f;
            }
            foreach (Agent agent in Maison.MyGameData.agents.Where(a => a is MonsterAgent && a.State.roomNum >= 0))
            {
                AgentState state = agent.State;
                if (state.isChild && Setting.rand.NextDouble() < 0.2)
                {
                    state.isChild = false;
                    state.vocation = 0;
                    EventControl.AddScreen(state.personalName + Language.Mes_eventGrow, 1);
                }
                if (!state.isChild && state.wantKagu < 0)
                    ChooseWant(state);
            }
        }

        /// <summary>
        /// Every tenant moves its room's mood by calcMood, and a newcomer may come by while a room
        /// is free.
        /// </summary>
        static void NewHour(Mansion mansion)
        {
            for (int i = 0; i < MansionDatas.Data[mansion.mansionType].Floor * Setting.MaxRoomPerFloor; i++)
                foreach (int serial in mansion.rooms[i].families)
                {
                    AgentState state = getStateFromSerial(serial);
                    mansion.rooms[i].calkManzoku(calcMood(ref state, i));
                }
            if (Rooms(mansion).Any(r => r.families.Count == 0) && !Maison.MyGameData.agents.Concat(Maison.MyGameData.addAgents).Any(a => a is MonsterAgent && a.State.roomNum < 0 && a.State.vocation != 108) && Setting.rand.NextDouble() < 0.5)
                Spawn();
        }

        /// <summary>
        /// A newcomer of a race whose Spawn holds and that CannotSpawn does not bar, weighted by
        /// its race's MonsterSpawnRate.
        /// </summary>
        static void Spawn()
        {
            MaouData maouData = Maison.MyGameData.maouData;
            float[] rate = Maison.TempData.MonsterSpawnRate;
            List<int> ids = Enumerable.Range(0, AgentDatas.MonsterData.Length).Where(i => AgentDatas.MonsterData[i].Spawn() && !maouData.CannotSpawn.Contains(i)).ToList();
            double r = Setting.rand.NextDouble() * ids.Sum(i => rate[AgentDatas.MonsterData[i].Shuzoku]);
            foreach (int id in ids)
                if ((r -= rate[AgentDatas.MonsterData[id].Shuzoku]) < 0)
                {
                    maouData.MonsterSpawn[id] = true;
                    Maison.MyGameData.addAgents.Add(new MonsterAgent(id));
                    return;
                }
        }

        /// <summary>
        /// The first free room that suits the newcomer, or -1.
        /// </summary>
        public static int FindRoom(AgentState state)
        {
            for (int i = 0; i < MansionDatas.Data[Maison.MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor; i++)
                if (Fits(state, i))
                    return i;
            return -1;
        }

        /// <summary>
        /// A room suits when it is free, worth minKati, rented within payLine, holds every Need,
        /// and no race the newcomer cannot stand (MonsterVersus) lives in the mansion.
        /// </summary>
        public static bool Fits(AgentState state, int roomNum)
        {
            AgentData data = AgentDatas.MonsterData[state.id];
            Room room = Maison.MyGameData.mansion.rooms[roomNum];
            int versus = Language.MonsterVersus[data.Shuzoku];
            return room.families.Count == 0 && room.kati >= data.minKati && room.yatin <= data.payLine
                && data.Needs.All(n => checkFurnitureExist(roomNum, n))
                && (versus == -1 || Maison.MyGameData.mansion.ShuzokuSearch(versus) == 0);
        }

        /// <summary>
        /// Picks the next activity among the uses of the room's furniture and of furniture 3001,
        /// the tenant's own life (work, outings, love, illness, leaving), at random by their
        /// scores; it starts at once. With nothing to do it idles another quarter hour.
        /// </summary>
        public static void ChooseDoing(AgentState state)
        {
            Room room = Maison.MyGameData.mansion.rooms[state.roomNum];
            List<int> ids = new List<int>(), uses = new List<int>();
            List<float> sums = new List<float>();
            float sum = 0f;
            foreach (int serial in room.furnitures.Where(f => f % 100 > 0).Concat(new[] { 3001 }))
            {
                int id = Maison.TempData.furnitureDict[serial];
                for (int u = 0; u < Language.furniture[id].SelectUse.Length; u++)
                {
                    float score = Language.furniture[id].SelectUse[u](state);
                    if (score <= 0f)
                        continue;
                    ids.Add(id);
                    uses.Add(u);
                    sums.Add(sum += score);
                }
            }
            state.tick = 0;
            state.inRoomDoing.power = MathHelper.Clamp(room.mood + (float)Setting.rand.NextDouble() - 0.5f, 0f, 1f);
            if (sum <= 0f)
                return;
            double r = Setting.rand.NextDouble() * sum;
            int pick = sums.FindIndex(s => s > r);
            state.inRoomDoing.id = ids[pick];
            state.inRoomDoing.useType = uses[pick];
            state.doRoom = AgentRoomDoing.Other;
            Language.furniture[ids[pick]].StartUse[uses[pick]](state);
        }

        /// <summary>
        /// The furniture the tenant would most like to have, by its weight for the tenant and how
        /// near its price is to the race's kaguCenter; it has to beat the last wish (wantKaguLine).
        /// </summary>
        static void ChooseWant(AgentState state)
        {
            AgentData data = AgentDatas.MonsterData[state.id];
            Room room = Maison.MyGameData.mansion.rooms[state.roomNum];
            for (int i = 0; i < Language.furniture.Length; i++)
            {
                Furniture f = Language.furniture[i];
                if (!f.CanSelect() || Maison.MyGameData.maouData.CannotBuyFurniture.Contains(f.id) || room.furnitures.Contains(f.id))
                    continue;
                float weight = f.Weight(state) * (1f - Math.Abs(f.Nedan - data.kaguCenter) / data.kaguLength);
                if (weight > state.wantKaguLine)
                {
                    state.wantKagu = i;
                    state.wantKaguLine = weight;
                }
            }
        }

        /// <summary>
        /// Walks toward to at the race's Speed, going up and down by the stairs beside the door.
        /// True on arrival.
        /// </summary>
        public static bool WalkTo(AgentState state, Vector2 to, double gameTime)
        {
            float step = AgentDatas.getData(state.id, state.type).Speed * 0.05f * (float)gameTime;
            Vector2 goal = state.position.Y == to.Y ? to : state.position.X != DoorPos.X ? new Vector2(DoorPos.X, state.position.Y) : new Vector2(DoorPos.X, to.Y);
            Vector2 way = goal - state.position;
            state.position = way.Length() <= step ? goal : state.position + way * (step / way.Length());
            AnimationState walk = way.X < 0 ? AnimationState.Walk_Left : AnimationState.Walk_Right;
            if (way.X != 0 && state.anim.State != walk)
                AnimationUpdate.ChangeState(ref state.anim, walk);
            return state.position == to;
        }

        /// <summary>
        /// The state of the agent with this serial, or null.
        /// </summary>
        public static AgentState getStateFromSerial(int serial)
        {
            foreach (Agent agent in Maison.MyGameData.agents)
                if (agent.State.serial == serial)
                    return agent.State;
            foreach (Agent agent in Maison.MyGameData.addAgents)
                if (agent.State.serial == serial)
                    return agent.State;
            foreach (Agent agent in Maison.TempData.enemys)
                if (agent.State.serial == serial)
                    return agent.State;
            return null;
        }

        /// <summary>
        /// Ends the activity once it has lasted duration.
        /// </summary>
        public static void finishInRoom(ref AgentState state, double duration)
        {
            if (state.tick < duration)
                return;
            state.inRoomDoing.id = -1;
            state.doRoom = AgentRoomDoing.Other;
            state.tick = 0;
        }

        /// <summary>
        /// Raises a stat: Muscle the attack, Defense and Reason the defences by amount hundredths,
        /// Fatigue (stamina) and slot 5 the maximum hit points. With heal the hit points rise too.
        /// </summary>
        public static void addStatus(ref AgentState state, int status, float amount, bool heal)
        {
            if (status == Status.Muscle)
                state.attackpower += amount;
            else if (status == Status.Defense)
                state.defence = Math.Min(0.9f, state.defence + amount * 0.01f);
            else if (status == Status.Reason)
                state.defenceFar = Math.Min(0.9f, state.defenceFar + amount * 0.01f);
            else
                state.hitpoint_max += amount;
            if (heal)
                state.hitpoint = Math.Min(state.hitpoint_max, state.hitpoint + amount);
        }

        public static void addCharm(ref AgentState state, float amount)
        {
            state.atr_charm = Math.Min(1f, state.atr_charm + amount);
        }

        /// <summary>
        /// How much the tenant moves its room's mood an hour: cheap rent pleases; missing Needs or
        /// work furniture, a race it cannot stand, a room worth less than minKati, an unmet wish
        /// and a bad temperature displease; so does weather it dislikes.
        /// </summary>
        public static float calcMood(ref AgentState state, int roomNum)
        {
            AgentData data = AgentDatas.MonsterData[state.id];
            Room room = Maison.MyGameData.mansion.rooms[roomNum];
            int needObject = Language.MonsterVocation[state.vocation].NeedObject;
            int versus = Language.MonsterVersus[data.Shuzoku];
            float mood = (data.payLine - room.yatin) * 0.02f
                - 0.01f * data.Needs.Count(n => !checkFurnitureExist(roomNum, n))
                - (needObject != 0 && !checkFurnitureExist(roomNum, needObject) ? 0.005f : 0f)
                - (versus != -1 && Maison.MyGameData.mansion.ShuzokuSearch(versus) > 0 ? 0.01f : 0f)
                - (room.kati < data.minKati ? 0.01f : 0f)
                - (state.wantKagu >= 0 ? 0.003f : 0f)
                - (Language.furniture[Maison.TempData.furnitureDict[3001]].SelectUse[5](state) > 0f ? 0.005f : 0f)
                + (calcWeatherStatus(state.id) - 1f) * 0.01f;
            return mood * data.manzokuLine;
        }

        /// <summary>
        /// The stat bonus of a room's mood: +0.1 from 0.8, -0.1 below 0.2.
        /// </summary>
        public static float calcMoodStatus(int roomNum)
        {
            float mood = Maison.MyGameData.mansion.rooms[roomNum].mood;
            return mood >= 0.8f ? 0.1f : mood < 0.2f ? -0.1f : 0f;
        }

        /// <summary>
        /// The race's stat rate in the current weather: Wea_Rain in rain, Wea_Taiyo in the sun by
        /// day, times Wea_Yoru at night.
        /// </summary>
        public static float calcWeatherStatus(int id)
        {
            AgentData data = AgentDatas.MonsterData[id];
            Weather weather = Maison.MyGameData.mansion.weather;
            bool night = TimeData.Hour < 6 || TimeData.Hour >= 18;
            return (weather >= Weather.Ame ? data.Wea_Rain : weather <= Weather.Hare && !night ? data.Wea_Taiyo : 1f) * (night ? data.Wea_Yoru : 1f);
        }

        /// <summary>
        /// need above 100 is a furniture serial, otherwise a furniture type.
        /// </summary>
        public static bool checkFurnitureExist(int roomNum, int need)
        {
            return Maison.MyGameData.mansion.rooms[roomNum].furnitures.Any(f => f % 100 > 0 && (need > 100 ? f == need : f / 100 == need));
        }

        /// <summary>
        /// Takes the tenant out of its family for good: 0 it leaves, 1 it flees by night, 2 it is
        /// evicted. It walks out to the street.
        /// </summary>
        public static void OutRoomAgent(int serial, int reason)
        {
            AgentState state = getStateFromSerial(serial);
            DeleteRoomAgent(ref state, false);
            state.roomNum = -1;
            state.inRoomDoing.id = -1;
            state.doRoom = AgentRoomDoing.Other;
            state.target = AgentTarget.Out;
            state.doOut = reason == 1 ? AgentOutDoing.Yonige : AgentOutDoing.GoAway;
            state.tick = 0;
            state.move = state.field == AgentField.In ? AgentMove.DoorOut : state.field == AgentField.Out ? AgentMove.Remove : AgentMove.Walk;
        }

        /// <summary>
        /// Takes the tenant off its room's families; unless keepLover its lover is free again. An
        /// emptied room is cleared, and its unpaid rent is lost (MoneyTaino).
        /// </summary>
        public static void DeleteRoomAgent(ref AgentState state, bool keepLover)
        {
            Room room = Maison.MyGameData.mansion.rooms[state.roomNum];
            room.families.Remove(state.serial);
            if (!keepLover && state.lover >= 0)
            {
                AgentState lover = getStateFromSerial(state.lover);
                if (lover != null)
                    lover.lover = -1;
                state.lover = -1;
            }
            if (room.families.Count > 0)
                return;
            Maison.MyGameData.maouData.MoneyTaino += room.money_tainou;
            room.money = room.money_tainou = room.tainouTime = 0;
        }

        /// <summary>
        /// Within the vocation's hours (EndTime before StartTime runs over midnight).
        /// </summary>
        public static bool shouldWork(int vocation)
        {
            Vocation v = Language.MonsterVocation[vocation];
            int hour = TimeData.Hour;
            return v.StartTime <= v.EndTime ? hour >= v.StartTime && hour < v.EndTime : hour >= v.StartTime || hour < v.EndTime;
        }

        public static int calcPlayMoney(ref AgentState state)
        {
            return (int)(20f + 40f * state.atr_playful);
        }

        public static int calcShoppingMoney(ref AgentState state)
        {
            return (int)(30f + 60f * state.atr_desire);
        }

        /// <summary>
        /// After a shift: the vocation's DoatFinish, and now and then a new vocation.
        /// </summary>
        public static void vocChange(ref AgentState state)
        {
            Language.MonsterVocation[state.vocation].DoatFinish(state);
            if (state.isChild || Setting.rand.NextDouble() >= 0.02)
                return;
            int vocation = PickVocation(state.id);
            if (vocation == state.vocation)
                return;
            state.vocation = vocation;
            EventControl.AddScreen(state.personalName + Language.Mes_vocChanged.Replace("#", Language.MonsterVocation[vocation].Name), 1);
        }

        /// <summary>
        /// A vocation of a type in the race's VocationList, ranked VocMinRank to VocMaxRank, other
        /// than school (27); 0, no work, when there is none.
        /// </summary>
        public static int PickVocation(int id)
        {
            AgentData data = AgentDatas.MonsterData[id];
            List<int> list = Enumerable.Range(0, Language.MonsterVocation.Length).Where(v => v != 27 && data.VocationList.Contains(Language.MonsterVocation[v].Type)
                && Language.MonsterVocation[v].Rank >= data.VocMinRank && Language.MonsterVocation[v].Rank <= data.VocMaxRank).ToList();
            return list.Count > 0 ? list[Setting.rand.Next(list.Count)] : 0;
        }
    }
}
