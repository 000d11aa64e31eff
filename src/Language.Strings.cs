/*
 * Fills Language's English text tables the first time the class is used. The static constructor
 * runs each Init step once, in a fixed order. InitStrings assigns the fixed messages, option and
 * menu labels, record names and tutorial pages. Most entries are plain literals, but the
 * screen-size labels, the love-rank table and the tutorial pages are built by code from other
 * arrays. Texts carry "#" and "%" marks, leading spaces and line breaks so they can be joined to
 * other text. Every array is read by index, so its order is part of its meaning.
 */
using System;

namespace Maison
{
    public static partial class Language
    {
        /// <summary>
        /// Fills every table before anything reads it. Maison's static fields read these tables
        /// while they are built, so nothing here may touch Maison.
        /// </summary>
        static Language()
        {
            // This runs before any static member of Language is read, so callers never see a null
            // table; an exception in any Init step would leave the whole class unusable.
            InitStrings();
            InitNames();
            InitVocations();
            InitFurniture();
            InitQuests();
        }

        /// <summary>
        /// In the texts below "#" and "%" are put in by the callers: a name, a number or a
        /// tenant's way of ending a sentence.
        /// </summary>
        private static void InitStrings()
        {
            // These are hero-raid messages; in the two reward texts, "#" is where the caller puts
            // the name of what was unlocked.
            EnemySpawn = "Heroes have come to the mansion!";
            EnemyKilled = "The heroes were driven off!";
            EnemyBossKilled = "The boss has fallen!\nThe mansion can now be expanded.";
            EnemyFreewillGet = "Tenants may now act of their own free will.\nTurn it on in the options.";
            EnemyYushaKilled = "The great hero has fallen!\nThe mansion can now be expanded.";
            // Arrays here are read by position, so reordering or dropping an entry changes what
            // every later index shows.
            EnemyYushaSpawn = new string[] { "A hero is here!", "A famous hero is here!", "A legendary hero is here!" };
            EnemyLoversInMaouRoom = new string[] { "The lovers made it to The Devil's room!", "The lovers won't leave The Devil's room!" };
            EnemyGetKagu = "Reward: # can now be bought!";
            EnemyGetMonster = "Reward: # may now move in!";
            EnemyGone = "The heroes have gone home.";
            EnemyRobbed = "The heroes robbed the mansion!";

            // These begin with a space because a name is set in front of them, so once "#" is
            // filled this one reads as a whole sentence with the parent's name first and the
            // child's name after the comma.
            Mes_eventChildBorn = " had a baby, #!";
            Mes_eventChildBornMiss = " wanted a baby, but no room was free.";
            Mes_eventGrow = " has grown up!";
            Mes_eventLove = " fell in love with #!";
            Mes_eventDoukyo = " and # now live together!";
            Mes_eventDead = " has passed away...";
            Mes_eventBakushi = " was blown away in battle...";
            // Unlike their neighbours, this and the two texts after the next one have no leading
            // space: they are whole sentences that take only the "#" fill-in.
            Mes_eventEndDay = "Rent day! # was paid.";
            Mes_eventTainou = " could not pay the rent.";
            Mes_eventGoOut = "The tenants of # moved out.";
            Mes_eventYonige = "The tenants of # skipped out at night!";
            Mes_eventIll = " fell ill.";
            Mes_eventNewMonster = " moved into #!";

            // These follow the same pattern as the event texts: the tenant's name goes in front
            // and the job name at "#".
            Mes_vocChangedFromNone = " found a job as a #!";
            Mes_vocChanged = " changed jobs and is now a #!";

            Mes_ChangePlace = new string[] { " moved to #.", " moved in with #." };

            Mes_addQuest = "A new quest is on the signboard!";
            Mes_tutorialQuestMiss = "The heroes got away... but the lesson goes on.";
            Mes_tutorialQuestBossMiss = "The heroes won this time.\nPut stronger tenants in and try again!";

            // These are six opening pages in reading order, and "\n" splits each page into two
            // lines.
            Mes_Opening = new string[] {
                "Welcome, Devil.\nThis run-down mansion is your castle now.",
                "Monsters will rent its rooms.\nThe rent pays for your conquest.",
                "Click a room to look inside.\nBuy furniture to make tenants happy.",
                "Heroes will come to fight you.\nYour tenants will fight them off.",
                "Take quests from the signboard\nfor rewards and new tenants.",
                "Good luck, Devil!" };

            // These are labels for how a tenant's stay ended; Erase_Seizon holds three labels for
            // a tenant still alive.
            Erase_Fight = "Fell in battle";
            Erase_Kyosei = "Evicted";
            Erase_Taikyo = "Moved out";
            Erase_Yonige = "Skipped out";
            Erase_Byoshi = "Died of illness";
            Erase_NazoDead = "Vanished";
            Erase_Seizon = new string[] { "Living", "Living here", "Living elsewhere" };
            Erase_Maou = "The Devil";

            Ending_Start = "The Devil sets out to conquer the world!";
            Ending_Last = "And the world belonged to The Devil.\nThe End.";
            Ending_Speedup = "Fast forward";

            Opt_stopAtEnemy = "Stop when heroes come";
            Opt_stopAtAllEvent = "Stop at every event";
            Opt_tutorial = "Tutorials";
            Opt_bgmVolume = "Music volume";
            Opt_seVolume = "Sound volume";
            Opt_fullScreen = "Full screen";
            Opt_screenMode = "Window size";
            Opt_freewill = "Free will";
            Opt_On = "On";
            Opt_Off = "Off";
            Opt_Change = "Change";
            // There is one label per entry of Setting.ScreenSetting, in the same order, so index i
            // here names entry i there; a 1280 by 720 entry reads "1280 x 720".
            Opt_screenType = Array.ConvertAll(Setting.ScreenSetting, r => r.Width + " x " + r.Height);

            MoodLevelMes = new string[] { "Miserable", "Unhappy", "So-so", "Happy", "Very happy", "Blissful" };
            MoodRateMes = new string[] {
                "I hate it here#", "This place is getting me down#", "It's all right here#",
                "I like it here#", "I love this place#" };

            // "%" takes a furniture name and "#" the sentence ending; the trailing or leading "\n"
            // lets these lines be joined into one speech without running together.
            Mes_InRoomNoFurnitureVoc = "I need a % for my job#\n";
            Mes_InRoomNoFurniture = "There's no %#\n";
            Mes_InRoomWantFurniture = "\nI'd love a %#";
            Mes_InRoomNoWord = "...#";
            Mes_InRoomTempHot = "It's too hot in here#";
            Mes_InRoomTempCold = "It's too cold in here#";
            Mes_InRoomShuzokuBad = "I can't stand living with %#";
            Mes_InRoomIll = "I feel sick#";
            Mes_InRoomTainou = "I'm behind on the rent#";
            Mes_InRoomLowKati = "This room is beneath me#";
            Mes_InRoomTainouYaba = "I can't pay... I'll have to run#";
            Mes_InRoomStplus = "+ ";
            Mes_InRoomStminus = "- ";
            Mes_InRoomManzoku = "Room mood";
            Mes_InRoomWeather = "Weather";
            Mes_InRoomNoroi = "The Devil's curse";

            Mes_KanbanAddKagu = "Reward: furniture";
            Mes_KanbanAddMonster = "Reward: new tenant";

            Win_Hp = "HP";
            Win_Gold = "G";
            Win_Yatin = "Rent";
            Win_Mood = "Mood";
            Win_MyGold = "Money";
            Win_Nin = "";
            Win_Hiki = "";
            Win_Ko = "";
            // Hours are written in front of the leading "h", and "#" and "%" take the next two
            // fields.
            Win_Time = "h #m %s";

            // Room's constructor fills "#" with the floor and a two-digit room number. With
            // MaxRoomPerFloor at 10, room index 12 gives floor 12/10+1 = 2 and number 12%10+1 = 3,
            // so it reads "Room 203".
            Heya = "Room #";
            MaouBeya = "The Devil's room";

            Mes_KanbanTassei = "Quest complete!";
            Mes_KanbanTasseiInFight = "Quest complete! The heroes flee!";

            Mes_controlJoin = "Let in";
            Mes_controlReject = "Turn away";
            Mes_controlCheck = "Check";
            Mes_controlEscape = "Escape";
            Mes_controlCannotEscape = "No escape!";
            Mes_controlFight = "Fight";
            Mes_controlKnock = "Knock";
            Mes_controlMod = "Back";
            Mes_controlYatin = "Rent";
            Mes_controlChange = "Change";
            Mes_controlChangeOk = "Changed";
            Mes_controlLockOn = "Lock on";
            Mes_controlLockOff = "Lock off";
            Mes_controlPageChange = "Page";
            Mes_controlScroll = "Scroll";
            Mes_controlOut = "Evict #?";
            Mes_controlMaouRoomIn = "The Devil's room";
            Mes_controlKanban = "Signboard";
            Mes_controlInRoomBack = "Back";
            Mes_controlInRoomGoOut = "Evict";
            Mes_controlInRoomBuy = "Buy";
            Mes_controlInRoomBuyOther = "Replace";
            Mes_controlInRoomBuySelect = "Select";
            Mes_controlInRoomSell = "Sell";
            Mes_controlOK = "OK";
            Mes_controlNG = "Cancel";
            Mes_controlNext = "Next";

            Mes_MaouRoomDesc = "The Devil's own room.";
            Mes_InRoomSell = "Sell for";
            Mes_InRoomBuy = "Cost";
            Mes_InRoomNedanVal = "Price: ---";
            Mes_InRoomKaguHelp = "Choose a slot to buy furniture.";

            Sel_return = "Return";
            Sel_save = "Save";
            Sel_load = "Load";
            Sel_autosave = " (auto)";
            Sel_option = "Options";
            Sel_control = "Controls";
            Sel_quit = "Quit";

            // There are seven options and seven descriptions in the same order, so index i of one
            // explains index i of the other.
            Mes_InRoomMaouSel = new string[] { "Expand", "Monster book", "Records", "Save", "Load", "Options", "Help" };
            Mes_InRoomMaouDesc = new string[] {
                "Build more floors onto the mansion.", "See the monsters and heroes you have met.",
                "See how your reign is going.", "Save the game.", "Load a saved game.",
                "Change the settings.", "Read the help." };

            Mes_controlMaouRoomZoutiku = "Expand";
            // These are five texts for the expand dialog; "%" takes the foe to beat first and "#"
            // the cost in gold.
            Mes_ZouchikuMes = new string[] {
                "The mansion can't get any bigger.",
                "Construction is under way.",
                "Defeat % first!\nThen the mansion can be expanded.",
                "Expanding costs #G.\nYou don't have enough money.",
                "Expand the mansion for #G?" };
            Mes_ZouchikuMesAdd = new string[] { "", "\nMore floors, more rooms, more tenants!" };

            ChangeEventDialogue = "Give up the current quest?";
            QuitDialogue = "Quit the game?";
            TitleDialogue = "Back to the title screen?\nUnsaved progress will be lost.";
            SavedDialogue = "Saved.";
            OnSaveDialogue = "Save here?";

            // The attack-type texts begin with " / " so they can follow a range label, as in
            // "Melee / Magic".
            Mes_InRoomMaouEnemy = new string[] { "Hero", "Rare", "Boss" };
            Mes_AttackKyori = new string[] { "Melee", "Short range", "Mid range", "Long range" };
            Mes_AttackType = new string[] { " / Physical", " / Magic" };

            Mes_Hatena = "?";
            // There is one letter per rank, from S at index 0 to E at index 5.
            Mes_Rank = "SABCDE";
            TimeHyouji = "Day # %:00";

            Mes_MaouLove = "How the races feel about you";
            // Twenty ranks share ten texts, two ranks per text through i / 2. Ranks 0 and 1 read
            // "The # hate you.", and rank 19 reads love[9], "The # worship you."; "#" takes a race
            // name.
            Mes_MaouLoveRank = new string[20];
            string[] love = { "The # hate you.", "The # dislike you.", "The # don't trust you.", "The # are wary of you.",
                "The # don't care.", "The # are warming to you.", "The # like you.", "The # like you a lot.",
                "The # adore you.", "The # worship you." };
            for (int i = 0; i < Mes_MaouLoveRank.Length; i++)
                Mes_MaouLoveRank[i] = love[i / 2];

            Mes_MonsterVersus = "Can't stand: #";

            Mes_MaouRecord = new string[] {
                "Play time", "Tenants moved in", "Tenants killed", "Children born", "Tenants evicted",
                "Tenants moved out", "Tenants skipped out", "Heroes killed", "Heroes escaped",
                "Most money", "Rent collected", "Won from heroes", "Paid to heroes", "Rent unpaid",
                "Furniture bought" };

            CreditMes = "Maison\n\nPlanning, program, art and music\nThe Maison team\n\nThank you for playing!";

            TutorialMenuMes = new string[] {
                "The mansion", "Tenants", "Rent", "Furniture", "The Devil's room", "Rooms",
                "Heroes", "Quests", "Jobs", "Love and children", "Illness", "Expanding" };
            // There are 37 tutorial slots but only twelve pages, the same count as the twelve
            // TutorialMenuMes titles. Slots 0 to 11 take the pages in order, and slots 12 to 36
            // start as empty strings rather than null. Four of those slots then get their own
            // text.
            Tutorial = new string[37];
            string[] pages = {
                "Monsters rent the rooms of your mansion.\nTheir rent is your money.",
                "Happy tenants pay well and stay long.\nUnhappy ones leave, or skip out at night.",
                "Set the rent of each room with Q and E.\nHigh rent makes tenants unhappy.",
                "Every tenant needs a bed and a kitchen.\nBetter furniture makes them happier.",
                "In your own room you can expand the mansion,\nsave, load and read about your foes.",
                "Choose a room to see its tenants.\nBuy furniture in the slots below.",
                "Heroes come now and then.\nYour tenants fight them. Winning pays.",
                "Take quests from the signboard.\nClearing them brings rewards.",
                "Tenants work and bring money home.\nSome jobs need furniture.",
                "Tenants fall in love, move in together\nand have children.",
                "The wrong heating makes tenants ill.\nGive them a climate unit that suits them.",
                "Beat the boss of each mansion\nto build more floors." };
            for (int i = 0; i < Tutorial.Length; i++)
                Tutorial[i] = i < pages.Length ? pages[i] : "";
            // These overwrite slots past the pages, so they must come after the fill loop, which
            // would otherwise reset them.
            Tutorial[13] = "Heroes beaten! Each one you beat pays a bounty.";
            Tutorial[33] = "Quest cleared! Check the signboard for more.";
            Tutorial[35] = "That's the end of the tutorial.\nThe mansion is yours, Devil!";
            Tutorial[36] = "Quests now open as your mansion grows.\nTurn tutorials off in the options.";
        }
    }
}
