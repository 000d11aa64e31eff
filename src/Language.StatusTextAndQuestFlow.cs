/*
 * This part of Language turns an agent's or room's state into a short English status phrase,
 * counts furniture of a given type, and updates quest progress and results. getDoingMes tests move
 * first, then field, then target, and returns the first phrase that matches, so the order of these
 * tests sets which state wins. The quest helpers read or write MyGameData.maouData.EventFlag, and
 * all but eventConditionCheck index it by MyGameData.mansion.kanbanTarget. eventComplete and
 * eventMiss both reset kanbanTarget to 0 and clear the weather lock, so any code that still needs
 * the current quest must run before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Maison
{
    /// <summary>
    /// 言語処理のクラス
    /// </summary>
    public static partial class Language
    {
        /// <summary>
        /// ロール状態のステータスを与えて、行動のメッセージを返す
        /// </summary>
        /// <param name="tState">行動するロール状態の構造体の参照</param>
        /// <returns>行動を表すメッセージ</returns>
        public static string getDoingMes(ref AgentState tState)
        {
            // Move is tested before field and target, so an agent entering, leaving, dead,
            // removed, looking or attacking is described by its move alone, whatever its field or
            // target.
            if (tState.move == AgentMove.DoorIn)
            {
                return "trying to get into the room";
            }
            else if (tState.move == AgentMove.DoorOut)
            {
                return "just stepping out";
            }
            else if (tState.move == AgentMove.Dead)
            {
                return "being called to heaven...";
            }
            else if (tState.move == AgentMove.Remove)
            {
                // A removed agent gets an empty string, so the caller shows no text for it.
                return "";
            }
            else if (tState.move == AgentMove.Look)
            {
                // Here targetNum is a room index: a value of 0 or more names the chosen room, and
                // a negative value means no room has been picked yet.
                if (tState.targetNum >= 0) return "wants to move into " + MyGameData.mansion.rooms[tState.targetNum].roomName;
                else return "looking for a room";
            }
            else if (tState.move == AgentMove.Attack)
            {
                // In this branch targetNum is an agent serial, not a room index. If the lookup
                // returns null, the generic fighting text is used instead of a name.
                if (AgentControl.getStateFromSerial(tState.targetNum) != null)
                    return "fighting with " + AgentControl.getStateFromSerial(tState.targetNum).personalName + "!";
                else
                    return "fighting!";
            }
            else if (tState.field == AgentField.Out)
            {
                // The Ending mansion state overrides every outside activity.
                if (MyGameData.mansion.mansionState == MansionState.Ending) return "conquering the world!";
                else if (tState.doOut == AgentOutDoing.Work)
                {
                    // The work phrase depends on inRoomDoing.power: below 0.1 uses WorkMes3, below
                    // 0.4 uses WorkMes2, and anything else uses WorkMes1. For example, 0.25 gives
                    // WorkMes2.
                    if (tState.inRoomDoing.power < 0.1f)
                        return MonsterVocation[tState.vocation].WorkMes3;
                    else if (tState.inRoomDoing.power < 0.4f)
                        return MonsterVocation[tState.vocation].WorkMes2;
                    else
                        return MonsterVocation[tState.vocation].WorkMes1;
                }
                else if (tState.doOut == AgentOutDoing.Escape) return "finding refuge elsewhere";
                else if (tState.doOut == AgentOutDoing.Play) return "playing outside";
                else if (tState.doOut == AgentOutDoing.Shopping) return "out shopping";
                else return "out on the town";
            }
            else if (tState.field == AgentField.In)
            {
                // An id of -1 means no furniture is in use, so the text comes from the agent's
                // mood. Any other id hands off to that furniture's message delegate.
                if (tState.inRoomDoing.id == -1)
                {
                    // While a fight or enemy spawn is under way, only fear or courage text is
                    // shown. Room 99 is checked first, then vocation 108, then child status and
                    // bravery. For example, an adult with atr_brave 0.5 gets "feeling timid...".
                    if (MyGameData.mansion.mansionState == MansionState.Fighting || MyGameData.mansion.mansionState == MansionState.EnemySpawn)
                    {
                        if (tState.roomTNum == 99) return "cowering in The Devil's loft";
                        else if (tState.vocation == 108) return "trembling with anger";//魔王
                        else if (tState.isChild || tState.atr_brave <= 0.2f)
                            return "cowering in the corner";
                        else if (tState.atr_brave >= 0.75f)
                            return "full of vim and vigor";
                        else
                            return "feeling timid...";
                    }
                    else if (tState.vocation == 108) return "letting out a sigh";//魔王
                    else if (tState.hitpoint <= tState.hitpoint_max * 0.1f) return "on the brink of death";
                    else if (tState.hitpoint <= tState.hitpoint_max * 0.5f) return "feeling tired";
                    else if (MyGameData.mansion.rooms[tState.roomNum].tainouTime >= Setting.TainouEscapeDay) return "feeling gloomy";
                    else if (MyGameData.mansion.rooms[tState.roomNum].money_tainou > 0) return "being careless";
                    else if (tState.inRoomDoing.power <= 0.2f)
                    {
                        // Each power band checks one attribute, and only its extremes (above 0.8
                        // or below 0.2) return here. Values from 0.2 to 0.8 inclusive fall through
                        // to the shared default at the end of the block.
                        if (tState.atr_brave > 0.8f)
                            return "getting pumped up";
                        else if (tState.atr_brave < 0.2f)
                            return "worried, but not sure why";
                    }
                    else if (tState.inRoomDoing.power <= 0.4f)
                    {
                        if (tState.atr_active > 0.8f)
                            return "pacing around the room";
                        else if (tState.atr_active < 0.2f)
                            return "feeling relaxed";
                    }
                    else if (tState.inRoomDoing.power <= 0.6f)
                    {
                        if (tState.atr_clean > 0.8f)
                            return "picking up trash";
                        else if (tState.atr_clean < 0.2f)
                            return "playing with a booger";
                    }
                    else if (tState.inRoomDoing.power <= 0.8f)
                    {
                        if (tState.atr_desire > 0.8f)
                            return "excited, but not sure why";
                        else if (tState.atr_desire < 0.2f)
                            return "meditating";
                    }
                    else
                    {
                        if (tState.atr_playful > 0.8f)
                            return "humming";
                        else if (tState.atr_playful < 0.2f)
                            return "contemplating";
                    }
                    // This is reached when the attribute checked for the agent's power band is in
                    // the middle range. For example, power 0.3 with atr_active 0.5 returns this
                    // phrase.
                    return "feeling relieved";
                }
                else
                {
                    // UseMes is indexed by useType, and each entry is a delegate that builds the
                    // phrase from the agent state.
                    return furniture[tState.inRoomDoing.id].UseMes[tState.inRoomDoing.useType](tState);
                }
            }
            else if (tState.target == AgentTarget.Out)
            {
                // This is reached only when field is neither Out nor In, so these phrases describe
                // the trip outside rather than being outside. Ending overrides them as above.
                if (MyGameData.mansion.mansionState == MansionState.Ending) return "striving for world domination";
                else if (tState.doOut == AgentOutDoing.Work)
                {
                    if (tState.isChild)
                        return "going to school";
                    else
                        return "off to work";
                }
                else if (tState.doOut == AgentOutDoing.Escape) return "running off";
                else if (tState.doOut == AgentOutDoing.Play) return "going out to play";
                else if (tState.doOut == AgentOutDoing.Shopping) return "going to the mall";
                else if (tState.doOut == AgentOutDoing.Attack) return "looking for a fight";
                else if (tState.doOut == AgentOutDoing.Back) return "heading home";
                else if (tState.doOut == AgentOutDoing.GoAway) return "leaving...";
                else if (tState.doOut == AgentOutDoing.Yonige) return "fleeing into the night";
                else
                    return "going out";
            }
            else if (tState.target == AgentTarget.MaouRoom)
            {
                // The escape flag only chooses between the running and walking wording.
                if(tState.escape) 
                    return "running to The Devil's room";
                else
                    return "going to The Devil's room";
            }
            else if (tState.target == AgentTarget.Room)
            {
                if (tState.doOut == AgentOutDoing.Escape) 
                    return "just fled the premises";
                else if (tState.doOut == AgentOutDoing.Return) 
                    return "running back home";
                else if (tState.doOut == AgentOutDoing.Attack) 
                    return "returning home after a fight";
                else if (tState.doOut == AgentOutDoing.Back)
                {
                    // targetNum is the destination room index. A single family in that room gives
                    // the moving text; a room that contains the agent's lover gives the
                    // living-together text.
                    if (MyGameData.mansion.rooms[tState.targetNum].families.Count == 1)
                        return "willing to move to a new place";
                    else if (MyGameData.mansion.rooms[tState.targetNum].families.Contains(tState.lover))
                        return "living with a lover";
                    else
                        return "on the way home";
                }
                else if (tState.doOut == AgentOutDoing.Work)
                {
                    if (tState.isChild)
                        return "returning from school";
                    else
                        return "returning from work";
                }
                else if (tState.doOut == AgentOutDoing.Play) return "just finishing playing outside";
                else if (tState.doOut == AgentOutDoing.Shopping) return "just finished shopping";
                else 
                    return "going home";
            }
            else if (tState.target == AgentTarget.Agent)
            {
                // Vocation 108 is checked before the attack data. After that, AttackFar from the
                // agent's data selects the posture phrase.
                if (tState.vocation == 108) return "on a quest for revenge";//魔王
                else if (AgentDatas.getData(tState.id, tState.type).AttackFar) return "in a fighting posture";
                else return "facing the enemy";
            }
            else if (tState.target == default(AgentTarget))
            {
                // default(AgentTarget) is the enum's zero value. Because it is compared before the
                // None/Wait branch, the zero-valued target always gets this phrase.
                return "looking for a new apartment";
            }
            else if (tState.target == AgentTarget.None && tState.move == AgentMove.Wait)
            {
                // Vocation 108 again takes priority. The last MonsterData id with doOut Bed gets
                // its own everyday phrase.
                if (tState.vocation == 108) return "thinking endlessly";//魔王
                else if (tState.id == AgentDatas.MonsterData.Length - 1 && tState.doOut == AgentOutDoing.Bed) return "enjoying everyday life";
                else return "thinking";
            }
            else if (tState.target == AgentTarget.Bed)
            {
                return "hanging out";
            }
            // This fallback covers every combination that none of the branches above matched.
            return "doing various things";
        }

        /// <summary>
        /// 部屋のほうの表示用テキスト
        /// </summary>
        /// <param name="tRoom">入っている部屋のステータスの構造体の参照</param>
        /// <returns>返すテキスト</returns>
        public static string getRoomMes(ref Room tRoom)
        {
            // Vacancy is checked first, so an empty room never shows debt. Otherwise a positive
            // money_tainou is shown with a G suffix; for example, 300 gives "300G in debt".
            if (tRoom.families.Count == 0)
                return "This room is vacant";
            else if (tRoom.money_tainou > 0)
                return tRoom.money_tainou + "G in debt";
            else
                return "Not behind on rent";
        }

        /// <summary>
        /// 家具の数を返す
        /// </summary>
        /// <param name="type">家具の種類識別番号</param>
        public static int furnitureCountofType(int type)
        {
            // This is a linear count over the furniture list. It returns 0 when no entry has the
            // given type.
            var cnt = 0;
            foreach (var f in furniture)
                if (f.Type == type)
                    cnt++;
            return cnt;
        }
        #region 陣オビイベント展開
        /// <summary>
        /// クエスト達成情報を更新する
        /// </summary>
        static void eventCountUp()
        {
            // This adds one to the progress counter of the current quest, so kanbanTarget must
            // already point at it.
            MyGameData.maouData.EventFlag[MyGameData.mansion.kanbanTarget]++;
        }

        /// <summary>
        /// クエストの進行条件に合致しているか確認する　
        /// </summary>
        /// <param name="num">クエスト番号</param>
        /// <returns>クエストが開始済みならおｋ</returns>
        static bool eventConditionCheck(int num)
        {
            // The check passes only when the quest's flag is not -1 and StartTutorial is -1. A
            // quest finished with -1 in eventComplete therefore no longer passes.
            if (MyGameData.maouData.EventFlag[num] != -1 && MyGameData.maouData.StartTutorial == -1)
                return true;
            return false;
        }

        /// <summary>
        /// クエストを終了させる
        /// </summary>
        static void eventComplete(int finishNum)
        {
            // The finish value is written to the current quest's flag, and the fight result is set
            // to Win. A finish value of -1 or -99 also adds the quest to ClearedQuest, and
            // repeated completions can add it again.
            MyGameData.maouData.EventFlag[MyGameData.mansion.kanbanTarget] = finishNum;
            TempData.fightResult = AfterFightState.Win;

            Sound.PlaySE("QuestEnd");
            //クエスト達成フラグを立てる
            if (finishNum == -1 || finishNum == -99)
                MyGameData.maouData.ClearedQuest.Add(MyGameData.mansion.kanbanTarget);

            //ボスを討伐した
            if (kanbanEvent[MyGameData.mansion.kanbanTarget].BossType >= 0)
            {
                //ボスが魔物の場合
                if (kanbanEvent[MyGameData.mansion.kanbanTarget].BossType < 3)
                {
                    // A BossType from 0 to 2 shows the monster-boss screen, and 3 or higher shows
                    // the hero screen. In both cases BossKilled is then marked at the BossType
                    // index.
                    EventControl.AddScreen(EnemyBossKilled, 100);
                }
                //ボスが勇者の場合
                else
                {
                    EventControl.AddScreen(EnemyYushaKilled, 100);
                }
                MyGameData.maouData.BossKilled[kanbanEvent[MyGameData.mansion.kanbanTarget].BossType] = true;
            }
            //イベント初達成だった場合、報酬である家具を使用できるようにする(購入して使用できる状態に)
            while (kanbanEvent[MyGameData.mansion.kanbanTarget].GetKagu >= 0 && MyGameData.maouData.CannotBuyFurniture.Contains(kanbanEvent[MyGameData.mansion.kanbanTarget].GetKagu))
            {
                // Each pass removes one occurrence of the reward id and adds one screen, so the
                // loop runs until no copy is left. Once the id is gone, later completions show
                // nothing. The type name index is GetKagu / 100 - 1; for example, 205 uses
                // FurnitureTypeName[1].
                EventControl.AddScreen(EnemyGetKagu.Replace("#", furniture[TempData.furnitureDict[kanbanEvent[MyGameData.mansion.kanbanTarget].GetKagu]].Name + "(" + FurnitureTypeName[kanbanEvent[MyGameData.mansion.kanbanTarget].GetKagu / 100 - 1] + ")"), 100);
                MyGameData.maouData.CannotBuyFurniture.Remove(kanbanEvent[MyGameData.mansion.kanbanTarget].GetKagu);
            }
            //イベント初達成だった場合、報酬であるモンスターをスポーンできるようにする
            while (kanbanEvent[MyGameData.mansion.kanbanTarget].GetMonster >= 0 && MyGameData.maouData.CannotSpawn.Contains(kanbanEvent[MyGameData.mansion.kanbanTarget].GetMonster))
            {
                // This works the same way as the furniture unlock above, but uses CannotSpawn and
                // the monster type name.
                EventControl.AddScreen(EnemyGetMonster.Replace("#", MonsterTypeName[kanbanEvent[MyGameData.mansion.kanbanTarget].GetMonster])
                    , 100);
                MyGameData.maouData.CannotSpawn.Remove(kanbanEvent[MyGameData.mansion.kanbanTarget].GetMonster);
            }

            // kanbanTarget is reset only after every read of the current quest above, because
            // every earlier line indexes by it.
            MyGameData.mansion.kanbanTarget = 0;
            MyGameData.maouData.CheckEventCanPlay(true);

            //天候強制固定フラグを折る
            MyGameData.mansion.weatherLock = false;
        }

        /// <summary>
        /// クエストをミスさせる
        /// </summary>
        static void eventMiss()
        {
            //クエスト失敗
            Sound.StopBGM();
            // The BGM is stopped before the miss sound plays.
            Sound.PlaySE("QuestMiss");
            // The flag is set to 0 before kanbanTarget is reset, because the flag index depends on
            // the target. The result is then marked Lose.
            MyGameData.maouData.EventFlag[MyGameData.mansion.kanbanTarget] = 0;
            TempData.fightResult = AfterFightState.Lose;
            MyGameData.mansion.kanbanTarget = 0;

            //天候強制固定フラグを折る
            MyGameData.mansion.weatherLock = false;
        }
        #endregion
    }
}
