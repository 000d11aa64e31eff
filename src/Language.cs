/*
 * Holds the game's display text and several lookup tables as public static fields of one static
 * class, so any code can read them as Language.Name without creating an instance. Every field is
 * declared without an initializer, so each one is null until something assigns it, and
 * dereferencing or indexing it before then throws a NullReferenceException. Plain strings hold
 * single messages, string arrays hold sets of lines chosen by index, and the int arrays, lists and
 * game-type arrays hold per-kind data. The fields are mutable and shared, so assigning one
 * replaces the value for every reader at once.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace Maison
{
    public static partial class Language
    {
        #region misc

        /// <summary>
        /// Single strings and two string arrays share this group, and no array size is fixed here,
        /// so an index is valid only up to the length given when the array is assigned.
        /// </summary>
        public static string EnemySpawn;
        public static string EnemyKilled;
        public static string EnemyBossKilled;
        public static string EnemyFreewillGet;
        public static string EnemyYushaKilled;
        /// <summary>
        /// This is an array rather than one string, so it can hold several lines. Indexing past the
        /// length it was given throws IndexOutOfRangeException.
        /// </summary>
        public static string[] EnemyYushaSpawn;
        public static string[] EnemyLoversInMaouRoom;
        public static string EnemyGetKagu;
        public static string EnemyGetMonster;
        public static string EnemyGone;
        public static string EnemyRobbed;

        /// <summary>
        /// These are thirteen separate string fields rather than one array, so adding another
        /// message of this kind means declaring a new field here.
        /// </summary>
        public static string Mes_eventChildBorn;
        public static string Mes_eventChildBornMiss;
        public static string Mes_eventGrow;
        public static string Mes_eventLove;
        public static string Mes_eventDoukyo;
        public static string Mes_eventDead;
        public static string Mes_eventBakushi;
        public static string Mes_eventEndDay;
        public static string Mes_eventTainou;
        public static string Mes_eventGoOut;
        public static string Mes_eventYonige;
        public static string Mes_eventIll;
        public static string Mes_eventNewMonster;


        public static string Mes_vocChangedFromNone;
        public static string Mes_vocChanged;

        /// <summary>
        /// This array is read by position, so callers must use indexes below the length it was
        /// given.
        /// </summary>
        public static string[] Mes_ChangePlace;

        public static string Mes_addQuest;
        public static string Mes_tutorialQuestMiss;
        public static string Mes_tutorialQuestBossMiss;


        public static string[] Mes_Opening;


        /// <summary>
        /// Six single strings come before one array, and a reader must not assume the array has a
        /// fixed size.
        /// </summary>
        public static string Erase_Fight;
        public static string Erase_Kyosei;
        public static string Erase_Taikyo;
        public static string Erase_Yonige;
        public static string Erase_Byoshi;
        public static string Erase_NazoDead;

        public static string[] Erase_Seizon;

        public static string Erase_Maou;

        public static string Ending_Start;
        public static string Ending_Last;
        public static string Ending_Speedup;

        /// <summary>
        /// These option labels are stored apart from their values, so the text can be replaced
        /// without touching the settings it describes.
        /// </summary>
        public static string Opt_stopAtEnemy;
        public static string Opt_stopAtAllEvent;
        public static string Opt_tutorial;
        public static string Opt_bgmVolume;
        public static string Opt_seVolume;
        public static string Opt_fullScreen;
        public static string Opt_screenMode;
        public static string Opt_freewill;

        public static string Opt_On;
        public static string Opt_Off;
        public static string Opt_Change;

        /// <summary>
        /// This is an array, so each entry is chosen by index. A screen-type value used to index it
        /// must stay below the length assigned.
        /// </summary>
        public static string[] Opt_screenType;

        /// <summary>
        /// There are two separate arrays with nothing here tying their lengths together, so an
        /// index valid for one is not proven valid for the other.
        /// </summary>
        public static string[] MoodLevelMes;

        public static string[] MoodRateMes;


        public static string Mes_InRoomNoFurnitureVoc;
        public static string Mes_InRoomNoFurniture;
        public static string Mes_InRoomWantFurniture;
        public static string Mes_InRoomNoWord;
        public static string Mes_InRoomTempHot;
        public static string Mes_InRoomTempCold;
        public static string Mes_InRoomShuzokuBad;
        public static string Mes_InRoomIll;
        public static string Mes_InRoomTainou;
        public static string Mes_InRoomLowKati;
        public static string Mes_InRoomTainouYaba;
        public static string Mes_InRoomStplus;
        public static string Mes_InRoomStminus;
        public static string Mes_InRoomManzoku;
        public static string Mes_InRoomWeather;
        public static string Mes_InRoomNoroi;

        public static string Mes_KanbanAddKagu;
        public static string Mes_KanbanAddMonster;

        /// <summary>
        /// These label strings stay null until they are assigned, and concatenating a null string
        /// in C# yields the other operand rather than throwing.
        /// </summary>
        public static string Win_Hp;
        public static string Win_Gold;
        public static string Win_Yatin;
        public static string Win_Mood;
        public static string Win_MyGold;
        public static string Win_Nin;
        public static string Win_Hiki;
        public static string Win_Ko;
        public static string Win_Time;

        public static string Heya;
        public static string MaouBeya;

        public static string Mes_KanbanTassei;
        public static string Mes_KanbanTasseiInFight;


        public static string Mes_controlJoin;
        public static string Mes_controlReject;
        public static string Mes_controlCheck;
        public static string Mes_controlEscape;
        public static string Mes_controlCannotEscape;
        public static string Mes_controlFight;
        public static string Mes_controlKnock;
        public static string Mes_controlMod;
        public static string Mes_controlYatin;
        public static string Mes_controlChange;
        public static string Mes_controlChangeOk;
        public static string Mes_controlLockOn;
        public static string Mes_controlLockOff;
        public static string Mes_controlPageChange;
        public static string Mes_controlScroll;
        public static string Mes_controlOut;
        public static string Mes_controlMaouRoomIn;
        public static string Mes_controlKanban;

        public static string Mes_controlInRoomBack;
        public static string Mes_controlInRoomGoOut;
        public static string Mes_controlInRoomBuy;
        public static string Mes_controlInRoomBuyOther;
        public static string Mes_controlInRoomBuySelect;
        public static string Mes_controlInRoomSell;

        public static string Mes_controlOK;
        public static string Mes_controlNG;
        public static string Mes_controlNext;


        public static string Mes_MaouRoomDesc;
        public static string Mes_InRoomSell;
        public static string Mes_InRoomBuy;
        public static string Mes_InRoomNedanVal;
        public static string Mes_InRoomKaguHelp;

        /// <summary>
        /// These are seven single strings, one per entry, and no array holds them, so code that
        /// lists them in order must name each field itself.
        /// </summary>
        public static string Sel_return;
        public static string Sel_save;
        public static string Sel_load;
        public static string Sel_autosave;
        public static string Sel_option;
        public static string Sel_control;
        public static string Sel_quit;

        public static string[] Mes_InRoomMaouSel;
        public static string[] Mes_InRoomMaouDesc;

        public static string Mes_controlMaouRoomZoutiku;

        public static string[] Mes_ZouchikuMes;

        public static string[] Mes_ZouchikuMesAdd;
        #endregion


        #region dialogues
        /// <summary>
        /// The dialogue texts are plain strings, so a caller that formats them with arguments
        /// relies on placeholders inside the assigned text.
        /// </summary>
        public static string ChangeEventDialogue;
        public static string QuitDialogue;
        public static string TitleDialogue;
        public static string SavedDialogue;
        public static string OnSaveDialogue;
        #endregion



        public static string[] Mes_InRoomMaouEnemy;
        public static string[] Mes_AttackKyori;
        public static string[] Mes_AttackType;


        public static string Mes_Hatena;
        public static string Mes_Rank;
        public static string TimeHyouji;

        public static string Mes_MaouLove;
        public static string[] Mes_MaouLoveRank;



        public static string Mes_MonsterVersus;


        public static string[] Mes_MaouRecord;


        #region credit

        public static string CreditMes;


        #endregion

        #region tutorial

        public static string[] TutorialMenuMes;
        public static string[] Tutorial;

        #endregion


        #region Monster

        public static Vocation[] MonsterVocation;
        public static string[] ShuzokuName;

        /// <summary>
        /// Allocating an int[] with new sets every element to 0, but these fields are still null
        /// until an array is assigned. Because the three arrays are independent, a shared index
        /// must be checked against each one.
        /// </summary>
        public static int[] MonsterVersus;
        public static int[] MonsterMoodPlus;
        public static int[] MonsterMoodMinus;
        public static string[] ShuzokuDescription;

        public static string[] MonsterTypeName;
        /// <summary>
        /// Each field is an array of lists. Allocating the array leaves every slot null, so each
        /// List&lt;string&gt; must be created before Add or a lookup. An empty list has Count 0,
        /// and indexing it throws ArgumentOutOfRangeException, so picking a random entry needs at
        /// least one string in the chosen list.
        /// </summary>
        public static List<string>[] MonsterNameHead;
        public static List<string>[] MonsterNameLast;
        public static List<string>[] MonsterNameLastF ;
        public static List<string>[] MonsterGobi;

        public static string[] MonsterDescription;
        public static string[] MonsterDesc2;
        #endregion




        #region Hero

        public static string[] HeroTypeName;

        /// <summary>
        /// These use the same array-of-lists shape as the monster name parts, with the same rule
        /// that each slot's list must exist and be non-empty before an entry is picked from it.
        /// </summary>
        public static List<string>[] HeroNameHead;
        public static List<string>[] HeroNameLast;
        #endregion

        #region HeroLevelName

        public static string[] HeroLevelName;
        #endregion



        #region HeroDescription
        public static string[] HeroDescription;
        #endregion




        #region defaultParty
        /// <summary>
        /// This single field holds one party at a time, and assigning it replaces the value for
        /// every reader.
        /// </summary>
        public static EnemyParty defaultParty;
        #endregion

        #region KanbanEvent
        /// <summary>
        /// This array's length is set only when it is assigned. Code looping over it should use
        /// Length rather than a fixed count.
        /// </summary>
        public static KanbanEvent[] kanbanEvent;
        #endregion

        #region furniture
        /// <summary>
        /// Nothing ties the lengths of these three arrays together, so any index used across them
        /// has to be valid for each one.
        /// </summary>
        public static string[] FurnitureTypeName;
        public static string[] FurnitureTypeDescription;
        public static Furniture[] furniture;
        #endregion
    }
}
