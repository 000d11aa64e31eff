/*
 * Builds the furniture catalogue: InitFurniture fills the per-type caption and description arrays,
 * then the furniture array, then adjusts a few entries. Each entry comes from K, which takes its
 * Use records from U and splits them into four parallel delegate arrays. Use n of an item
 * therefore has its caption, score, start and update delegates all at index n. An item's Type is
 * derived from its id, so where a row sits in the id scheme decides its type. The last loop sets
 * loveFlag and CanSelect, which K leaves untouched, so it has to run after the array is built.
 */
using System;

namespace Maison
{
    public static partial class Language
    {
        /// <summary>
        /// One use of a piece of furniture: caption, score, start and per-tick update.
        /// </summary>
        private struct Use
        {
            /// <summary>
            /// Each field lands in one of the four arrays K builds, at the use's position in K's
            /// uses list, so the four fields of one Use must all belong to the same use.
            /// </summary>
            public Func<AgentState, string> Mes;
            /// <summary>
            /// Mes and Select read an AgentState and return a value, while Start and Update only
            /// act on it; K copies these four delegate types into the Furniture unchanged.
            /// </summary>
            public Func<AgentState, float> Select;
            public Action<AgentState> Start;
            /// <summary>
            /// Update is the only delegate that takes a second argument, a double, so a start
            /// delegate cannot stand in for it.
            /// </summary>
            public Action<AgentState, double> Update;
        }

        /// <summary>
        /// U only packs its four delegates, in argument order, into a Use and checks nothing, so a
        /// null passes straight into K's arrays. The role is set by position, not by the delegate's
        /// name. The wallpapers pass Text, Power, Enter, Update and the rest pass Name, Score,
        /// Effect, Finish, but in both cases the first becomes Mes, the second Select, the third
        /// Start and the fourth Update. So bedSleepFinish is the Update delegate.
        /// </summary>
        private static Use U(Func<AgentState, string> mes, Func<AgentState, float> select, Action<AgentState> start, Action<AgentState, double> update)
        {
            // Being a struct built by an object initializer, each call returns its own value with
            // all four fields set.
            return new Use { Mes = mes, Select = select, Start = start, Update = update };
        }

        /// <summary>
        /// Turns one catalogue row into a Furniture. Type is id / 100 by integer division, so 1305
        /// gives 13, 3001 gives 30 and 3104 gives 31. The last two digits number the item within
        /// its type and never reach Type, so an item numbered past 99 would fall into the next
        /// type. uses is a params array: a call with no Use, as for the totems and the 31xx rows,
        /// gets an empty array, and all four use arrays come out empty rather than null.
        /// </summary>
        private static Furniture K(int id, string name, int nedan, string description, Func<AgentState, float> weight, params Use[] uses)
        {
            // Array.ConvertAll keeps element order, so the four passes over one uses array stay
            // aligned. For 1102 Bookshelf, index 0 is the fanfic use, 1 the comic use and 2 the
            // spell-book use in UseMes, SelectUse, StartUse and UpdateUse alike. Each call makes
            // new arrays, so no two items share one.
            return new Furniture
            {
                id = id,
                Type = id / 100,
                Name = name,
                Nedan = nedan,
                Description = description,
                Weight = weight,
                UseMes = Array.ConvertAll(uses, u => u.Mes),
                SelectUse = Array.ConvertAll(uses, u => u.Select),
                StartUse = Array.ConvertAll(uses, u => u.Start),
                UpdateUse = Array.ConvertAll(uses, u => u.Update),
            };
        }

        /// <summary>
        /// Types 1 to FurnitureChoiceNum have a slot of their own in every room. The last type,
        /// FurnitureShurui, is the category list: its entry n opens type FurnitureChoiceNum + n.
        /// Type 30 holds the things a tenant does without furniture; 3001 use 5 is being ill.
        /// </summary>
        private static void InitFurniture()
        {
            // The entries line up with Type - 1 rather than Type. Items 101 to 110 have Type 1 and
            // match entry 0, Wallpaper; 3001 has Type 30 and matches entry 29, Daily life; the
            // 31xx rows have Type 31 and match entry 30, Others. The twelve empty strings fill
            // types 18 to 29, which no item uses, so that Daily life and Others land at 29 and 30.
            // Adding or removing one of them shifts both.
            FurnitureTypeName = new string[] {
                "Wallpaper", "Bed", "Kitchen", "Bath", "Climate", "Music", "TV", "Desk", "Computer",
                "Exercise", "Books", "Dressing", "Garden", "Altar", "Hobby", "Totem", "Goods",
                "", "", "", "", "", "", "", "", "", "", "", "", "Daily life", "Others" };
            // Kept parallel to FurnitureTypeName, with the same length, order and twelve empty
            // gaps. Entries 9 to 16 reappear word for word as the descriptions of rows 3101 to
            // 3108, so changing one of those types' texts takes two edits. Each \n starts a new
            // line of the text.
            FurnitureTypeDescription = new string[] {
                "Sets the mood of the room.", "Somewhere to sleep.\nEvery tenant needs one.",
                "Somewhere to eat.\nEvery tenant needs one.", "Somewhere to wash.\nMost tenants need one.",
                "Heats or cools the room.\nThe wrong air makes tenants ill.", "Something to listen to.",
                "Something to watch.", "Somewhere to study.", "Something to tinker with.",
                "Keeps tenants strong.", "Something to read.", "Makes tenants charming.",
                "A bit of nature indoors.", "Only the deep ones know\nwhat these are for.",
                "Something to play with.", "Draws one race of monsters\nto the mansion.",
                "Drinks and charms.",
                "", "", "", "", "", "", "", "", "", "", "", "", "What tenants do on their own.",
                "Choose a category." };

            // Rows run in id order, grouped by Type. An item has as many uses as it has U calls,
            // from none to eight; 202 Bed has three, so sleep, love and jump sit at 0, 1 and 2.
            // The eight uses of 3001 are work, go out, shopping, daydream, leave home, sick, run
            // away and future, which puts sick at index 5; inserting a use before it moves it.
            // Rows 3101 to 3108 carry the captions of types 10 to 17 in order, and totems 1601 to
            // 1607 follow ShuzokuName entries 0 to 6.
            furniture = new Furniture[] {
                K(101, "Dirty wall", 50, "Stained and peeling.\nClean tenants can't stand it.", dirtyWallWeight, U(dirtyWallText, dirtyWallPower, dirtyWallEnter, dirtyWallUpdate)),
                K(102, "Calm wallpaper", 400, "Soft colors for quiet tenants.", calmWeight, U(calmText, calmPower, calmEnter, calmUpdate)),
                K(103, "Playful wallpaper", 400, "Loud patterns for playful tenants.", playfulWeight, U(playfulText, playfulPower, playfulEnter, playfulUpdate)),
                K(104, "Brave wallpaper", 600, "Bold stripes that stir the blood.", braveWeight, U(braveText, bravePower, braveEnter, braveUpdate)),
                K(105, "Clean wallpaper", 600, "Spotless white.\nTidy tenants love it.", cleanWeight, U(cleanText, cleanPower, cleanEnter, cleanUpdate)),
                K(106, "Restful wallpaper", 800, "Easy on the eyes.\nMade for lazy days.", restWeight, U(restText, restPower, restEnter, restUpdate)),
                K(107, "Alluring wallpaper", 800, "A little risque.\nNot for children.", desireWeight, U(desireText, desirePower, desireEnter, desireUpdate)),
                K(108, "Night wallpaper", 1000, "A starry sky for night owls.", nightWeight, U(nightText, nightPower, nightEnter, nightUpdate)),
                K(109, "Serious wallpaper", 1000, "Plain and stern.", seriousWeight, U(seriousText, seriousPower, seriousEnter, seriousUpdate)),
                K(110, "Dragon wallpaper", 2500, "A mighty dragon.\nThe brave can't stop staring.", dragonWallpaperWeight, U(dragonWallpaperText, dragonWallpaperPower, dragonWallpaperEnter, dragonWallpaperUpdate)),

                K(201, "Futon", 300, "A thin futon on the floor.", futonWeight, U(futonSleepText, futonSleepPower, futonSleepEnter, futonSleepUpdate), U(futonLoveText, futonLovePower, futonLoveEnter, futonLoveUpdate)),
                K(202, "Bed", 800, "A plain single bed.", bedWeight, U(bedSleepName, bedSleepScore, bedSleepEffect, bedSleepFinish), U(bedLoveName, bedLoveScore, bedLoveEffect, bedLoveFinish), U(bedJumpName, bedJumpScore, bedJumpEffect, bedJumpFinish)),
                K(203, "Hammock", 1200, "Sways gently.\nLovers like it too.", hammockWeight, U(hammockSleepName, hammockSleepScore, hammockSleepEffect, hammockSleepFinish), U(hammockLoveName, hammockLoveScore, hammockLoveEffect, hammockLoveFinish)),
                K(204, "Double bed", 2500, "Room for two.", doubleBedWeight, U(doubleBedSleepName, doubleBedSleepScore, doubleBedSleepEffect, doubleBedSleepFinish), U(doubleBedLoveName, doubleBedLoveScore, doubleBedLoveEffect, doubleBedLoveFinish), U(doubleBedJumpName, doubleBedJumpScore, doubleBedJumpEffect, doubleBedJumpFinish)),
                K(205, "Swivel bed", 6000, "It turns round and round.", swivelBedWeight, U(swivelBedSleepName, swivelBedSleepScore, swivelBedSleepEffect, swivelBedSleepFinish), U(swivelBedLoveName, swivelBedLoveScore, swivelBedLoveEffect, swivelBedLoveFinish), U(swivelBedSpinName, swivelBedSpinScore, swivelBedSpinEffect, swivelBedSpinFinish)),
                K(206, "Recovery pod", 12000, "Heals wounds in its sleeper.", recoveryPodWeight, U(recoveryPodName, recoveryPodScore, recoveryPodEffect, recoveryPodFinish)),
                K(207, "King bed", 20000, "Sleep like a king.", kingBedWeight, U(kingBedSleepName, kingBedSleepScore, kingBedSleepEffect, kingBedSleepFinish), U(kingBedLoveName, kingBedLoveScore, kingBedLoveEffect, kingBedLoveFinish), U(kingBedJumpName, kingBedJumpScore, kingBedJumpEffect, kingBedJumpFinish)),

                K(301, "Old freezer", 300, "Freezer-burned meals\nand lukewarm cola.", freezerWeight, U(frozenMealName, frozenMealScore, frozenMealEffect, frozenMealFinish), U(lukewarmColaName, lukewarmColaScore, lukewarmColaEffect, lukewarmColaFinish)),
                K(302, "Fruit basket", 900, "Fresh fruit and bread.", fruitBasketWeight, U(fruitName, fruitScore, fruitEffect, fruitFinish), U(breadName, breadScore, breadEffect, breadFinish)),
                K(303, "Grill", 2500, "Meat, veggies and cold beer.", grillWeight, U(grilledMeatName, grilledMeatScore, grilledMeatEffect, grilledMeatFinish), U(grilledVeggiesName, grilledVeggiesScore, grilledVeggiesEffect, grilledVeggiesFinish), U(coldBeerName, coldBeerScore, coldBeerEffect, coldBeerFinish)),
                K(304, "Fine kitchen", 7000, "Dishes from all over the world.", fineKitchenWeight, U(japaneseFoodName, japaneseFoodScore, japaneseFoodEffect, japaneseFoodFinish), U(mashedPotatoesName, mashedPotatoesScore, mashedPotatoesEffect, mashedPotatoesFinish), U(chineseFoodName, chineseFoodScore, chineseFoodEffect, chineseFoodFinish), U(strawberryCakeName, strawberryCakeScore, strawberryCakeEffect, strawberryCakeFinish)),
                K(305, "Golden feast", 20000, "Food fit for the gods.", goldenFeastWeight, U(goldenAppleName, goldenAppleScore, goldenAppleEffect, goldenAppleFinish), U(ambrosiaName, ambrosiaScore, ambrosiaEffect, ambrosiaFinish), U(drumstickName, drumstickScore, drumstickEffect, drumstickFinish)),

                K(401, "Washstand", 300, "A sink and a towel.", cleanupWeight, U(cleanupName, cleanupScore, cleanupEffect, cleanupFinish)),
                K(402, "Shower", 1000, "Hot water on demand.", showerWeight, U(showerName, showerScore, showerEffect, showerFinish)),
                K(403, "Cold spring", 2500, "Icy water for tenants\nwho hate the heat.", springWeight, U(springName, springScore, springEffect, springFinish)),
                K(404, "Bathtub", 2500, "A warm bath for tenants\nwho like the heat.", bathWeight, U(bathName, bathScore, bathEffect, bathFinish)),
                K(405, "Jacuzzi", 8000, "Bubbles make anyone charming.", jacuzziWeight, U(jacuzziName, jacuzziScore, jacuzziEffect, jacuzziFinish)),
                K(406, "Hot spring", 20000, "A real hot spring indoors.", hotSpringWeight, U(hotSpringName, hotSpringScore, hotSpringEffect, hotSpringFinish)),

                K(501, "Fan", 400, "Cools the room a little.", heatStatus1Weight, U(heatStatus1Name, heatStatus1Score, heatStatus1Effect, heatStatus1Finish)),
                K(502, "Stove", 1000, "Keeps the room mild.", heatStatus2Weight, U(heatStatus2Name, heatStatus2Score, heatStatus2Effect, heatStatus2Finish)),
                K(503, "Furnace", 2500, "Scorching. Only fire lovers\nstay well.", heatStatus3Weight, U(heatStatus3Name, heatStatus3Score, heatStatus3Effect, heatStatus3Finish)),
                K(504, "Ice box", 2500, "Freezing. Only the cold-blooded\nstay well.", heatStatus4Weight, U(heatStatus4Name, heatStatus4Score, heatStatus4Effect, heatStatus4Finish)),
                K(505, "Air conditioner", 8000, "Keeps every tenant healthy.", heatStatus5Weight, U(heatStatus5Name, heatStatus5Score, heatStatus5Effect, heatStatus5Finish)),

                K(601, "Music box", 300, "Plays a little ditty.", dittyWeight, U(dittyName, dittyScore, dittyEffect, dittyFinish)),
                K(602, "CD player", 1000, "Plays CDs.", cdWeight, U(cdName, cdScore, cdEffect, cdFinish)),
                K(603, "Stereo", 3000, "Loud enough to dance to.", musicWeight, U(musicListenName, musicListenScore, musicListenEffect, musicListenFinish), U(musicDanceName, musicDanceScore, musicDanceEffect, musicDanceFinish)),
                K(604, "Gramophone", 8000, "Classical records\nfor a slow dance.", classicalWeight, U(classicalListenName, classicalListenScore, classicalListenEffect, classicalListenFinish), U(slowDanceName, slowDanceScore, slowDanceEffect, slowDanceFinish)),

                K(701, "Old TV", 500, "Gets basic cable, for now.", basicTvWeight, U(basicTvName, basicTvScore, basicTvEffect, basicTvFinish)),
                K(702, "HD TV", 2000, "Movies in high definition.", hdTvWeight, U(hdTvName, hdTvScore, hdTvEffect, hdTvFinish)),
                K(703, "3D TV", 5000, "Glasses included.", tv3dWeight, U(tv3dName, tv3dScore, tv3dEffect, tv3dFinish)),
                K(704, "Flatscreen", 9000, "Thin and huge.", flatscreenWeight, U(flatscreenName, flatscreenScore, flatscreenEffect, flatscreenFinish)),
                K(705, "Amazing TV", 20000, "Nobody knows what it shows.", amazingTvWeight, U(amazingTvName, amazingTvScore, amazingTvEffect, amazingTvFinish)),

                K(801, "Low table", 300, "Good for studying slowly.", studySlowlyWeight, U(studySlowlyName, studySlowlyScore, studySlowlyEffect, studySlowlyFinish)),
                K(802, "Study desk", 1000, "Good for studying hard.", studyHardWeight, U(studyHardName, studyHardScore, studyHardEffect, studyHardFinish)),
                K(803, "Bright desk", 2500, "Makes studying fun.", studyHappilyWeight, U(studyHappilyName, studyHappilyScore, studyHappilyEffect, studyHappilyFinish)),
                K(804, "Writing desk", 6000, "For the most diligent.", studyDiligentlyWeight, U(studyDiligentlyName, studyDiligentlyScore, studyDiligentlyEffect, studyDiligentlyFinish)),

                K(901, "Calculator", 200, "It adds numbers. That's all.", calculatorWeight, U(calculatorName, calculatorScore, calculatorEffect, calculatorFinish)),
                K(902, "Old PC", 1500, "Slow, but it gets online.", pcWeight, U(internetName, internetScore, internetEffect, internetFinish), U(typingName, typingScore, typingEffect, typingFinish), U(rebootName, rebootScore, rebootEffect, rebootFinish)),
                K(903, "Laptop", 4000, "Blogs, email and more.", laptopWeight, U(blogName, blogScore, blogEffect, blogFinish), U(imagesName, imagesScore, imagesEffect, imagesFinish), U(emailName, emailScore, emailEffect, emailFinish), U(virusScanName, virusScanScore, virusScanEffect, virusScanFinish)),
                K(904, "Gaming PC", 9000, "Games, forums and photos.", gamingPcWeight, U(gameDevName, gameDevScore, gameDevEffect, gameDevFinish), U(forumName, forumScore, forumEffect, forumFinish), U(pcEmailName, pcEmailScore, pcEmailEffect, pcEmailFinish), U(pcGameName, pcGameScore, pcGameEffect, pcGameFinish), U(photoEditName, photoEditScore, photoEditEffect, photoEditFinish)),
                K(905, "Supercomputer", 30000, "It can simulate the universe.", supercomputerWeight, U(simulateUniverseName, simulateUniverseScore, simulateUniverseEffect, simulateUniverseFinish), U(digitalLifeName, digitalLifeScore, digitalLifeEffect, digitalLifeFinish), U(hackGovernmentName, hackGovernmentScore, hackGovernmentEffect, hackGovernmentFinish), U(supercomputerEmailName, supercomputerEmailScore, supercomputerEmailEffect, supercomputerEmailFinish)),

                K(1001, "Jump rope", 200, "Builds stamina.", jumpRopeWeight, U(jumpRopeName, jumpRopeScore, jumpRopeEffect, jumpRopeFinish)),
                K(1002, "Dumbbells", 800, "Builds muscle.", dumbbellsWeight, U(liftWeightsName, liftWeightsScore, liftWeightsEffect, liftWeightsFinish)),
                K(1003, "Yoga mat", 1500, "Toughens the body.", yogaMatWeight, U(yogaName, yogaScore, yogaEffect, yogaFinish)),
                K(1004, "Punching bag", 3000, "Builds a mean punch.", punchingBagWeight, U(punchName, punchScore, punchEffect, punchFinish)),
                K(1005, "Bench press", 6000, "For serious lifters.", benchPressWeight, U(benchPressName, benchPressScore, benchPressEffect, benchPressFinish)),
                K(1006, "Treadmill", 10000, "Run and run and run.", treadmillWeight, U(treadmillRunName, treadmillRunScore, treadmillRunEffect, treadmillRunFinish)),

                K(1101, "Small shelf", 300, "Comics and such.", smallShelfWeight, U(smallShelfFanficName, smallShelfFanficScore, smallShelfFanficEffect, smallShelfFanficFinish), U(smallShelfComicName, smallShelfComicScore, smallShelfComicEffect, smallShelfComicFinish)),
                K(1102, "Bookshelf", 1000, "Comics and a spell book.", bookshelfWeight, U(bookshelfFanficName, bookshelfFanficScore, bookshelfFanficEffect, bookshelfFanficFinish), U(bookshelfComicName, bookshelfComicScore, bookshelfComicEffect, bookshelfComicFinish), U(bookshelfSpellsName, bookshelfSpellsScore, bookshelfSpellsEffect, bookshelfSpellsFinish)),
                K(1103, "Fine bookshelf", 3000, "Novels, magazines\nand a spell book.", fineBookshelfWeight, U(novelName, novelScore, novelEffect, novelFinish), U(magazineName, magazineScore, magazineEffect, magazineFinish), U(fineBookshelfSpellsName, fineBookshelfSpellsScore, fineBookshelfSpellsEffect, fineBookshelfSpellsFinish)),
                K(1104, "Library shelf", 6000, "Romance, fairy tales,\nbotany and wards.", libraryShelfWeight, U(romanceName, romanceScore, romanceEffect, romanceFinish), U(fairyTaleName, fairyTaleScore, fairyTaleEffect, fairyTaleFinish), U(botanyName, botanyScore, botanyEffect, botanyFinish), U(wardsName, wardsScore, wardsEffect, wardsFinish)),
                K(1105, "Forbidden shelf", 15000, "Books nobody should read.", forbiddenShelfWeight, U(forbiddenShelfFanficName, forbiddenShelfFanficScore, forbiddenShelfFanficEffect, forbiddenShelfFanficFinish), U(historicalFictionName, historicalFictionScore, historicalFictionEffect, historicalFictionFinish), U(necronomiconName, necronomiconScore, necronomiconEffect, necronomiconFinish), U(devilBiographyName, devilBiographyScore, devilBiographyEffect, devilBiographyFinish), U(forbiddenShelfSpellsName, forbiddenShelfSpellsScore, forbiddenShelfSpellsEffect, forbiddenShelfSpellsFinish)),

                K(1201, "Mirror", 300, "Who is the fairest of them all?", mirrorWeight, U(mirrorGazeName, mirrorGazeScore, mirrorGazeEffect, mirrorGazeFinish)),
                K(1202, "Clothes rack", 800, "A change of clothes.", clothesRackWeight, U(changeClothesName, changeClothesScore, changeClothesEffect, changeClothesFinish)),
                K(1203, "Perfume stand", 2000, "A spray for the plain.", perfumeStandWeight, U(perfumeName, perfumeScore, perfumeEffect, perfumeFinish)),
                K(1204, "Wardrobe", 5000, "Something for every day.", wardrobeWeight, U(chooseClothesName, chooseClothesScore, chooseClothesEffect, chooseClothesFinish)),

                K(1301, "Potted tree", 400, "A little green.", pottedTreeWeight, U(treeStareName, treeStareScore, treeStareEffect, treeStareFinish)),
                K(1302, "Sunshine doll", 600, "Pray to it for fine weather.", sunshineDollWeight, U(sunPrayerName, sunPrayerScore, sunPrayerEffect, sunPrayerFinish)),
                K(1303, "Rain drum", 600, "Drum for the rain.", rainDrumWeight, U(rainDanceName, rainDanceScore, rainDanceEffect, rainDanceFinish)),
                K(1304, "Vegetable patch", 2000, "Grow your own food.", vegetablePatchWeight, U(tendGardenName, tendGardenScore, tendGardenEffect, tendGardenFinish), U(harvestName, harvestScore, harvestEffect, harvestFinish)),
                K(1305, "Torch flower", 3000, "A flower that burns.\nFire lovers adore it.", torchFlowerWeight, U(torchFlowerGazeName, torchFlowerGazeScore, torchFlowerGazeEffect, torchFlowerGazeFinish)),
                K(1306, "Biotope", 5000, "A pond with goldfish.", biotopeWeight, U(biotopePeekName, biotopePeekScore, biotopePeekEffect, biotopePeekFinish), U(feedGoldfishName, feedGoldfishScore, feedGoldfishEffect, feedGoldfishFinish)),
                K(1307, "Cage", 1000, "Whoever lives in it\nis miserable.", cageWeight, U(captivityName, captivityScore, captivityEffect, captivityFinish)),
                K(1308, "Flower garden", 8000, "Flowers and a tea table.", flowerGardenWeight, U(admireFlowersName, admireFlowersScore, admireFlowersEffect, admireFlowersFinish), U(teaTimeName, teaTimeScore, teaTimeEffect, teaTimeFinish)),
                K(1309, "Fountain", 15000, "The sound of running water.", fountainWeight, U(fountainRestName, fountainRestScore, fountainRestEffect, fountainRestFinish)),

                K(1401, "Idol of the Old Ones", 1000, "A small idol from the deep.", idolWeight, U(idolPrayerName, idolPrayerScore, idolPrayerEffect, idolPrayerFinish)),
                K(1402, "Shrine of the Old Ones", 3000, "A bigger idol from the deep.", shrineWeight, U(shrinePrayerName, shrinePrayerScore, shrinePrayerEffect, shrinePrayerFinish)),
                K(1403, "Colorful altar", 8000, "Gaudy, and very holy.", colorfulAltarWeight, U(colorfulAltarPrayerName, colorfulAltarPrayerScore, colorfulAltarPrayerEffect, colorfulAltarPrayerFinish)),
                K(1404, "Altar of the Abyss", 20000, "It wants blood.", abyssAltarWeight, U(bloodOfferingName, bloodOfferingScore, bloodOfferingEffect, bloodOfferingFinish)),

                K(1501, "Crayons", 200, "For the children.", crayonsWeight, U(coloringName, coloringScore, coloringEffect, coloringFinish)),
                K(1502, "Card table", 800, "Poker night.", cardTableWeight, U(cardsName, cardsScore, cardsEffect, cardsFinish)),
                K(1503, "Stuffed toy", 500, "For the children.", stuffedToyWeight, U(snuggleName, snuggleScore, snuggleEffect, snuggleFinish)),
                K(1504, "Portable game", 1500, "Play anywhere.", portableGameWeight, U(portableGamePlayName, portableGamePlayScore, portableGamePlayEffect, portableGamePlayFinish)),
                K(1505, "Easel", 3000, "Oil painting for grown-ups.", easelWeight, U(oilPaintingName, oilPaintingScore, oilPaintingEffect, oilPaintingFinish)),
                K(1506, "Electric guitar", 5000, "Rock and roll.", electricGuitarWeight, U(guitarName, guitarScore, guitarEffect, guitarFinish)),
                K(1507, "Game console", 6000, "The latest games.", gameConsoleWeight, U(videoGameName, videoGameScore, videoGameEffect, videoGameFinish)),
                K(1508, "New game console", 10000, "Even later games.", newGameConsoleWeight, U(newVideoGameName, newVideoGameScore, newVideoGameEffect, newVideoGameFinish)),
                K(1509, "Grand piano", 20000, "Makes its player charming.", grandPianoWeight, U(pianoName, pianoScore, pianoEffect, pianoFinish)),

                K(1601, "Totem of the Piyo", 5000, "Piyo come more often.", piyoTotemWeight),
                K(1602, "Totem of the Undead", 5000, "Undead come more often.", undeadTotemWeight),
                K(1603, "Totem of the Elements", 5000, "Elementals come more often.", elementsTotemWeight),
                K(1604, "Totem of the Deep", 5000, "Deep ones come more often.", deepTotemWeight),
                K(1605, "Totem of the Demi", 5000, "Demi-humans come more often.", demiTotemWeight),
                K(1606, "Totem of the Demons", 5000, "Demons come more often.", demonsTotemWeight),
                K(1607, "Totem of the Beasts", 5000, "Beasts come more often.", beastsTotemWeight),

                K(1701, "Vitamin drink", 300, "Restores a little health.", vitaminDrinkWeight, U(vitaminDrinkUseName, vitaminDrinkUseScore, vitaminDrinkUseEffect, vitaminDrinkUseFinish)),
                K(1702, "Love charm", 2000, "A lonely tenant here\nfinds love. Used up then.", loveCharmWeight, U(loveCharmUseName, loveCharmUseScore, loveCharmUseEffect, loveCharmUseFinish)),
                K(1703, "Potion", 800, "Restores health.", potionWeight, U(potionUseName, potionUseScore, potionUseEffect, potionUseFinish)),
                K(1704, "Cupid's arrow", 5000, "A lonely tenant here\nfinds love. Used up then.", cupidsArrowWeight, U(cupidsArrowUseName, cupidsArrowUseScore, cupidsArrowUseEffect, cupidsArrowUseFinish)),
                K(1705, "Love charm+", 8000, "A lonely tenant here\nfinds love. Used up then.", loveCharmPlusWeight, U(loveCharmPlusUseName, loveCharmPlusUseScore, loveCharmPlusUseEffect, loveCharmPlusUseFinish)),
                K(1706, "Herb-Elix", 3000, "Restores all health\nand strengthens.", herbElixWeight, U(herbElixUseName, herbElixUseScore, herbElixUseEffect, herbElixUseFinish)),
                K(1707, "Love charm EX", 15000, "A lonely tenant here\nfinds love. Used up then.", loveCharmExWeight, U(loveCharmExUseName, loveCharmExUseScore, loveCharmExUseEffect, loveCharmExUseFinish)),
                K(1708, "\"Flower\"", 0, "Don't look at it.", flowerWeight, U(flowerUseName, flowerUseScore, flowerUseEffect, flowerUseFinish)),

                K(3001, "Daily life", 0, "", dailyLifeWeight, U(workName, workScore, workEffect, workFinish), U(goOutName, goOutScore, goOutEffect, goOutFinish), U(shoppingName, shoppingScore, shoppingEffect, shoppingFinish), U(daydreamName, daydreamScore, daydreamEffect, daydreamFinish), U(leaveHomeName, leaveHomeScore, leaveHomeEffect, leaveHomeFinish), U(sickName, sickScore, sickEffect, sickFinish), U(runAwayName, runAwayScore, runAwayEffect, runAwayFinish), U(futureName, futureScore, futureEffect, futureFinish)),

                K(3101, "Exercise", 0, "Keeps tenants strong.", exerciseCategoryWeight),
                K(3102, "Books", 0, "Something to read.", booksCategoryWeight),
                K(3103, "Dressing", 0, "Makes tenants charming.", dressingCategoryWeight),
                K(3104, "Garden", 0, "A bit of nature indoors.", gardenCategoryWeight),
                K(3105, "Altar", 0, "Only the deep ones know\nwhat these are for.", altarCategoryWeight),
                K(3106, "Hobby", 0, "Something to play with.", hobbyCategoryWeight),
                K(3107, "Totem", 0, "Draws one race of monsters\nto the mansion.", totemCategoryWeight),
                K(3108, "Goods", 0, "Drinks and charms.", goodsCategoryWeight),
            };

            // K sets neither loveFlag nor CanSelect, so this pass over the finished array is their
            // only source here. Every entry is matched against fixed ids, so if an id is
            // renumbered in the table above it must be renumbered here too, or that item loses its
            // flag without any error.
            foreach (Furniture f in furniture)
            {
                // The charms guarantee a couple and are used up by it. Each works in its own
                // mansion type.
                if (f.id == 1702 || f.id == 1704 || f.id == 1705 || f.id == 1707)
                    f.loveFlag = 1;
                // Only 1702, 1705, 1707 and 1708 get a CanSelect here, each charm with a predicate
                // of its own. Cupid's arrow, 1704, gets loveFlag above but no CanSelect, so like
                // every other item it keeps whatever value a new Furniture starts with.
                if (f.id == 1702) f.CanSelect = loveCharmCanSelect;
                if (f.id == 1705) f.CanSelect = loveCharmPlusCanSelect;
                if (f.id == 1707) f.CanSelect = loveCharmExCanSelect;
                // 1708 is the one entry that gets a CanSelect without also getting loveFlag.
                if (f.id == 1708) f.CanSelect = flowerCanSelect;
            }
        }
    }
}
