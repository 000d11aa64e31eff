/*
 * Fills the race, monster and hero name tables. Per-race data sits in small jagged arrays indexed
 * by Shuzoku. A loop over AgentDatas.MonsterData copies each monster's race rows into lists of its
 * own, and gives any Shuzoku from 7 up the fixed Devil lists instead. MonsterDesc2 is then built
 * from ShuzokuName through the same Shuzoku values, so ShuzokuName has to be set first. All hero
 * types share one pair of name lists.
 */
using System.Collections.Generic;

namespace Maison
{
    public static partial class Language
    {
        /// <summary>
        /// Race tables are indexed by Shuzoku (0 to 6, and 10 for The Devil); monster and hero
        /// tables by their place in AgentDatas. A tenant's name is a head plus a last part, the
        /// female one for a girl, and MonsterGobi[id][sex] is how it ends a sentence.
        /// HeroLevelName has one title for each ten levels.
        /// </summary>
        private static void InitNames()
        {
            // Eleven entries so that index 10, The Devil's Shuzoku, is valid, with 7 to 9 left
            // empty; ShuzokuDescription uses the same layout.
            ShuzokuName = new string[] { "Piyo", "Undead", "Elemental", "Deep one", "Demi-human", "Demon", "Beast", "", "", "", "Devil" };
            ShuzokuDescription = new string[] {
                "Little birds. Cheerful and easy to please.", "The walking dead. Quiet, and never in a hurry.",
                "Spirits of water, wood, fire and stone.\nPicky about heat.", "Things from the deep sea.\nThey pray to strange gods.",
                "Half human, half something else.\nThey like a good life.", "Creatures of the dark.\nStrong, proud and fond of night.",
                "Furry and wild.\nThey love to move around.", "", "", "", "The ruler of this mansion." };
            // All three tables use the same eleven-slot Shuzoku layout, with -1 in slots 7 to 10
            // and also in slot 4 of MonsterVersus. MonsterVersus and MonsterMoodMinus agree
            // everywhere except slot 4, where MonsterMoodMinus has 3.
            MonsterVersus = new int[] { 6, 2, 1, 5, -1, 3, 0, -1, -1, -1, -1 };
            MonsterMoodPlus = new int[] { 4, 5, 3, 2, 0, 1, 4, -1, -1, -1, -1 };
            MonsterMoodMinus = new int[] { 6, 2, 1, 5, 3, 3, 0, -1, -1, -1, -1 };

            // One row per Shuzoku 0 to 6, in ShuzokuName order: head has four choices per race,
            // last and lastF three each. For Shuzoku 0, "Po" + "ko" gives "Poko" and, with the
            // female part, "Po" + "mi" gives "Pomi".
            string[][] head = {
                new string[] { "Pi", "Po", "Pu", "Pe" }, new string[] { "Bon", "Grav", "Mor", "Skel" },
                new string[] { "Aq", "Syl", "Ign", "Ter" }, new string[] { "Dag", "Glu", "Ble", "Shog" },
                new string[] { "Ken", "Yu", "Kai", "Cu" }, new string[] { "Mal", "Baz", "Lil", "Az" },
                new string[] { "Wol", "Ko", "Nya", "Bru" } };
            string[][] last = {
                new string[] { "yo", "ko", "ta" }, new string[] { "ez", "tor", "rick" }, new string[] { "uos", "an", "is" },
                new string[] { "on", "ub", "oth" }, new string[] { "taro", "ji", "ron" }, new string[] { "phas", "ul", "oth" },
                new string[] { "f", "n", "no" } };
            string[][] lastF = {
                new string[] { "yoko", "mi", "ppi" }, new string[] { "ina", "ella", "ette" }, new string[] { "ua", "phie", "ia" },
                new string[] { "ua", "ula", "ine" }, new string[] { "ki", "na", "pia" }, new string[] { "ith", "ia", "ara" },
                new string[] { "fie", "na", "ko" } };
            // Each row holds two endings, one per sex, to match MonsterGobi[id][sex].
            string[][] gobi = {
                new string[] { ", peep!", ", peep~" }, new string[] { "... grr.", "... sigh." },
                new string[] { ", whoosh.", ", whoosh~" }, new string[] { ", blub.", ", blub~" },
                new string[] { ", y'know.", ", you know?" }, new string[] { ", heh.", ", fufu." },
                new string[] { ", grrr!", ", purr~" } };

            // These arrays are sized by MonsterData, not by MonsterTypeName, and slot i belongs to
            // the monster at MonsterData[i].
            int monsters = AgentDatas.MonsterData.Length;
            MonsterNameHead = new List<string>[monsters];
            MonsterNameLast = new List<string>[monsters];
            MonsterNameLastF = new List<string>[monsters];
            MonsterGobi = new List<string>[monsters];
            for (int i = 0; i < monsters; i++)
            {
                int s = AgentDatas.MonsterData[i].Shuzoku;
                // head.Length is 7, so Shuzoku 0 to 6 take their race's rows. new List copies each
                // row, so every monster gets lists of its own, and a change to one doesn't reach
                // other monsters of the same race.
                if (s < head.Length)
                {
                    MonsterNameHead[i] = new List<string>(head[s]);
                    MonsterNameLast[i] = new List<string>(last[s]);
                    MonsterNameLastF[i] = new List<string>(lastF[s]);
                    MonsterGobi[i] = new List<string>(gobi[s]);
                }
                else
                {
                    // Any Shuzoku of 7 or more lands here. One-entry lists give "The " + "Devil" =
                    // "The Devil" for either sex, matching the last MonsterTypeName, and the two
                    // "." endings keep both sex indexes valid.
                    MonsterNameHead[i] = new List<string> { "The " };
                    MonsterNameLast[i] = new List<string> { "Devil" };
                    MonsterNameLastF[i] = new List<string> { "Devil" };
                    MonsterGobi[i] = new List<string> { ".", "." };
                }
            }

            MonsterTypeName = new string[] {
                "Piyo", "Scholar Piyo", "Knight Piyo", "Star Piyo",
                "Skeleton", "Zombie", "Ghost Warrior", "Phantom",
                "Water Sprite", "Wood Sprite", "Fire Sprite", "Stone Sprite",
                "Centaur", "Sumo Ogre", "Snow Maiden", "Cupid",
                "Wolf", "Fox Dancer", "Cat Folk", "Bear",
                "Deep One", "Slime", "Fishman", "Deep Master",
                "Magus", "Succubus", "Gargoyle", "Dragon",
                "The Devil" };
            MonsterDescription = new string[] {
                "A little bird. Easy to please.", "A bookish little bird.", "A little bird with a big sword.", "A little bird that sparkles.",
                "Rattling bones.", "Slow and smelly.", "An old warrior who won't rest.", "A ghost who haunts at night.",
                "A sprite of water.\nHates the heat.", "A sprite of the woods.", "A sprite of fire.\nLoves the heat.", "A sprite of stone.",
                "Half man, half horse.", "Big, strong and hungry.", "A maiden of the snow.\nHates the heat.", "Shoots arrows of love.",
                "A lone wolf.", "A fox who loves to dance.", "Part cat, all attitude.", "Big and sleepy.",
                "It came up from the deep.", "Gooey.", "A fish with legs.", "The master of the deep.",
                "A demon versed in magic.", "A charming demon of the night.", "A stone demon.", "The mightiest of the demons.",
                "The ruler of this mansion." };
            // Sized by MonsterTypeName's 29 entries but read through MonsterData[i], so
            // MonsterData needs at least 29 entries, each with a Shuzoku from 0 to 10. Shuzoku 3
            // gives "\nRace: Deep one", and 10 gives "\nRace: Devil".
            MonsterDesc2 = new string[MonsterTypeName.Length];
            for (int i = 0; i < MonsterDesc2.Length; i++)
                MonsterDesc2[i] = "\nRace: " + ShuzokuName[AgentDatas.MonsterData[i].Shuzoku];

            HeroTypeName = new string[] {
                "Villager", "Thug", "Blue Wizard", "Hero", "Thief", "Archer", "Red Wizard", "Doctor",
                "Swordsman", "Monk", "Black Wizard", "Cannoneer", "Pirate", "Ninja", "Rune Knight", "Merchant",
                "Bad Master", "Brave Master", "Princess", "Magic Robot", "Bomb Golem", "Royal Horse", "King" };
            HeroDescription = new string[] {
                "A villager with a pitchfork.", "Picks fights for fun.", "Casts ice from afar.", "Thinks he is the chosen one.",
                "Fast hands, fast feet.", "Shoots from a distance.", "Casts fire from afar.", "Heals the other heroes.",
                "A master of the blade.", "Fights with bare fists.", "Casts dark magic.", "Fires big cannon balls.",
                "A scourge of the seas.", "Strikes from the shadows.", "A knight of magic runes.", "Sells things. Also fights.",
                "The boss of all thugs.", "The best of all heroes.", "A princess who fights.", "A machine built for war.",
                "Explodes.", "The king's own horse.", "The king himself." };
            HeroLevelName = new string[] { "Rookie", "Novice", "Fighter", "Veteran", "Expert", "Elite", "Master", "Champion", "Hero", "Legend" };
            List<string> heroHead = new List<string> { "Al", "Bert", "Cid", "Dan", "Ed", "Finn", "Gil", "Hal" };
            List<string> heroLast = new List<string> { "bert", "ric", "o", "an", "ley" };
            HeroNameHead = new List<string>[HeroTypeName.Length];
            HeroNameLast = new List<string>[HeroTypeName.Length];
            // Every slot gets the same two List objects rather than copies as the monsters do, so
            // adding a name to HeroNameHead[0] adds it for every hero type.
            for (int i = 0; i < HeroNameHead.Length; i++)
            {
                HeroNameHead[i] = heroHead;
                HeroNameLast[i] = heroLast;
            }
        }
    }
}
