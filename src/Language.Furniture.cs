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
            public Func<AgentState, string> Mes;
            public Func<AgentState, float> Select;
            public Action<AgentState> Start;
            public Action<AgentState, double> Update;
        }

        private static Use U(Func<AgentState, string> mes, Func<AgentState, float> select, Action<AgentState> start, Action<AgentState, double> update)
        {
            return new Use { Mes = mes, Select = select, Start = start, Update = update };
        }

        private static Furniture K(int id, string name, int nedan, string description, Func<AgentState, float> weight, params Use[] uses)
        {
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
            FurnitureTypeName = new string[] {
                "Wallpaper", "Bed", "Kitchen", "Bath", "Climate", "Music", "TV", "Desk", "Computer",
                "Exercise", "Books", "Dressing", "Garden", "Altar", "Hobby", "Totem", "Goods",
                "", "", "", "", "", "", "", "", "", "", "", "", "Daily life", "Others" };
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

                K(201, "Futon", 300, "A thin futon on the floor.", labi_neet, U(futonSleepText, futonSleepPower, futonSleepEnter, futonSleepUpdate), U(futonLoveText, futonLovePower, futonLoveEnter, labi_ainzin)),
                K(202, "Bed", 800, "A plain single bed.", labi_good_bed, U(lget_normal, lget_useValu, lsys_normal, doNomal), U(lget_servla, lget_loveValu, lsys_love, doLove), U(lget_abolva, lget_abonValu, lsys_lovepnct, doAbol)),
                K(203, "Hammock", 1200, "Sways gently.\nLovers like it too.", labi_loverend, U(lsys_hammonc, lbyp_efuNomal, lbyp_doelNomal, lsys_donslp), U(lbyp_hammloc, lpyv_efuLover, lpyv_doel_love, lpyv_doel_love)),
                K(204, "Double bed", 2500, "Room for two.", ldup_gdsleep, U(ldup_normal, ldup_efuNomal, ldup_doelNomal, ldup_donNomal), U(ldup_cmplsv, ldup_efuLover, ldup_doel_love, ldup_donLove), U(ldup_abolsv, ldup_efuAbol, ldup_doel_abol, ldup_donAbol)),
                K(205, "Swivel bed", 6000, "It turns round and round.", lswv_swvbd, U(lswv_obj_kegai, lswv_efuNomal, lswv_doelNomal, lswv_donNomal), U(lswv_obj_plvln, lswv_efuLover, lswv_doelLover, lswv_donLover), U(lswv_obj_ainzn, lswv_efuAinin, lswv_doelAinin, lswv_donAinin)),
                K(206, "Recovery pod", 12000, "Heals wounds in its sleeper.", lrp_rdp, U(lrp_obj_ryokai, lrp_efu, lrp_doe, lrp_don)),
                K(207, "King bed", 20000, "Sleep like a king.", lkst_gdeat, U(lkst_obj_kegai, lkst_efuNomal, lkst_doelNomal, lkst_donNomal), U(lkst_obj_plvln, lkst_efuLover, lkst_doelLover, lkst_donLover), U(lkst_obj_ainzn, lkst_efuAinin, lkst_doelAinin, lkst_donAinin)),

                K(301, "Old freezer", 300, "Freezer-burned meals\nand lukewarm cola.", lcl_stingy, U(lmct_eep, lmct_efeep, lmct_doleep, lfct_doneat), U(lrp_drink, lmct_efdrink, lct_doedrink, lfct_doedrink)),
                K(302, "Fruit basket", 900, "Fresh fruit and bread.", lrp_sweet, U(lmct_fruts, lmct_feFruts, lmct_doFruts, lct_donFruts), U(lrp_bread, lmct_feBread, lmct_doBread, lct_donBread)),
                K(303, "Grill", 2500, "Meat, veggies and cold beer.", lmdt_fullst, U(lmdt_grlmht, lmdt_feGrlmht, lmdt_doGrlmht, lmdt_donGrlmht), U(lmdt_grlveg, lmdt_feGrlveg, lmdt_doGrlveg, lmdt_donGrlveg), U(lmdt_bragbu, lmdt_feBragbu, lmdt_doBragbu, lmdt_donBragbu)),
                K(304, "Fine kitchen", 7000, "Dishes from all over the world.", lmrey_goodMl, U(lmrey_zrnJpn, lmrey_feJpn, lmrey_doJpn, lmrey_donJpn), U(lmrey_pttMsd, lmrey_fePtt, lmrey_doPtt, lmrey_donPtt), U(lmrey_zrnChn, lmrey_feChn, lmrey_doChn, lmrey_donChn), U(lmrey_ktnCke, lmrey_feKtn, lmrey_doKtn, lmrey_donKtn)),
                K(305, "Golden feast", 20000, "Food fit for the gods.", lgzh_eclass, U(lgzh_g_aple, lgzh_efGaple, lgzh_doGaple, lgzh_donGaple), U(lgzh_ambsr, lgzh_efAmbsr, lgzh_doAmbsr, lgzh_donAmbsr), U(lgzh_dryum, lgzh_efDryum, lgzh_doDryum, lgzh_donDryum)),

                K(401, "Washstand", 300, "A sink and a towel.", cleanupWeight, U(lwa_wasing, lwa_gdWs, lwa_doWs, cleanupFinish)),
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
                K(903, "Laptop", 4000, "Blogs, email and more.", dfb, U(blogName, blogScore, blogEffect, dex), U(imagesName, imagesScore, imagesEffect, dey), U(emailName, emailScore, emailEffect, dez), U(virusScanName, virusScanScore, dew, dfa)),
                K(904, "Gaming PC", 9000, "Games, forums and photos.", dfw, U(dfc, dfh, dfm, dfr), U(dfd, dfi, dfn, dfs), U(dfe, dfj, dfo, dft), U(dff, dfk, dfp, dfu), U(dfg, dfl, dfq, dfv)),
                K(905, "Supercomputer", 30000, "It can simulate the universe.", dgn, U(dfx, dgb, dgf, dgj), U(dfy, dgc, dgg, dgk), U(dfz, dgd, dgh, dgl), U(dga, dge, dgi, dgm)),

                K(1001, "Jump rope", 200, "Builds stamina.", dgs, U(dgo, dgp, dgq, dgr)),
                K(1002, "Dumbbells", 800, "Builds muscle.", dgx, U(dgt, dgu, dgv, dgw)),
                K(1003, "Yoga mat", 1500, "Toughens the body.", dhc, U(dgy, dgz, dha, dhb)),
                K(1004, "Punching bag", 3000, "Builds a mean punch.", dhh, U(dhd, dhe, dhf, dhg)),
                K(1005, "Bench press", 6000, "For serious lifters.", dhm, U(dhi, dhj, dhk, dhl)),
                K(1006, "Treadmill", 10000, "Run and run and run.", dhr, U(dhn, dho, dhp, dhq)),

                K(1101, "Small shelf", 300, "Comics and such.", dia, U(dhs, dhu, dhw, dhy), U(dht, dhv, dhx, dhz)),
                K(1102, "Bookshelf", 1000, "Comics and a spell book.", din, U(dib, die, dih, dik), U(dic, dif, dii, dil), U(did, dig, dij, dim)),
                K(1103, "Fine bookshelf", 3000, "Novels, magazines\nand a spell book.", djb, U(dio, dis, div, diy), U(dip, dit, diw, diz), U(diq, diu, dix, dja)),
                K(1104, "Library shelf", 6000, "Romance, fairy tales,\nbotany and wards.", djs, U(djc, djg, djk, djo), U(djd, djh, djl, djp), U(dje, dji, djm, djq), U(djf, djj, djn, djr)),
                K(1105, "Forbidden shelf", 15000, "Books nobody should read.", dkn, U(djt, djy, dkd, dki), U(dju, djz, dke, dkj), U(djv, dka, dkf, dkk), U(djw, dkb, dkg, dkl), U(djx, dkc, dkh, dkm)),

                K(1201, "Mirror", 300, "Who is the fairest of them all?", dks, U(dko, dkp, dkq, dkr)),
                K(1202, "Clothes rack", 800, "A change of clothes.", dkx, U(dkt, dku, dkv, dkw)),
                K(1203, "Perfume stand", 2000, "A spray for the plain.", dlc, U(dky, dkz, dla, dlb)),
                K(1204, "Wardrobe", 5000, "Something for every day.", dlh, U(dld, dle, dlf, dlg)),

                K(1301, "Potted tree", 400, "A little green.", dlm, U(dli, dlj, dlk, dll)),
                K(1302, "Sunshine doll", 600, "Pray to it for fine weather.", dlr, U(dln, dlo, dlp, dlq)),
                K(1303, "Rain drum", 600, "Drum for the rain.", dlw, U(dls, dlt, dlu, dlv)),
                K(1304, "Vegetable patch", 2000, "Grow your own food.", dmf, U(dlx, dlz, dmb, dmd), U(dly, dma, dmc, dme)),
                K(1305, "Torch flower", 3000, "A flower that burns.\nFire lovers adore it.", dmk, U(dmg, dmh, dmi, dmj)),
                K(1306, "Biotope", 5000, "A pond with goldfish.", dmt, U(dml, dmn, dmp, dmr), U(dmm, dmo, dmq, dms)),
                K(1307, "Cage", 1000, "Whoever lives in it\nis miserable.", dmy, U(dmu, dmv, dmw, dmx)),
                K(1308, "Flower garden", 8000, "Flowers and a tea table.", dnh, U(dmz, dnb, dnd, dnf), U(dna, dnc, dne, dng)),
                K(1309, "Fountain", 15000, "The sound of running water.", dnm, U(dni, dnj, dnk, dnl)),

                K(1401, "Idol of the Old Ones", 1000, "A small idol from the deep.", dnr, U(dnn, dno, dnp, dnq)),
                K(1402, "Shrine of the Old Ones", 3000, "A bigger idol from the deep.", dnw, U(dns, dnt, dnu, dnv)),
                K(1403, "Colorful altar", 8000, "Gaudy, and very holy.", dob, U(dnx, dny, dnz, doa)),
                K(1404, "Altar of the Abyss", 20000, "It wants blood.", dog, U(doc, dod, doe, dof)),

                K(1501, "Crayons", 200, "For the children.", dol, U(doh, doi, doj, dok)),
                K(1502, "Card table", 800, "Poker night.", doq, U(dom, don, doo, dop)),
                K(1503, "Stuffed toy", 500, "For the children.", dov, U(dor, dos, dot, dou)),
                K(1504, "Portable game", 1500, "Play anywhere.", dpa, U(dow, dox, doy, doz)),
                K(1505, "Easel", 3000, "Oil painting for grown-ups.", dpf, U(dpb, dpc, dpd, dpe)),
                K(1506, "Electric guitar", 5000, "Rock and roll.", dpk, U(dpg, dph, dpi, dpj)),
                K(1507, "Game console", 6000, "The latest games.", dpp, U(dpl, dpm, dpn, dpo)),
                K(1508, "New game console", 10000, "Even later games.", dpu, U(dpq, dpr, dps, dpt)),
                K(1509, "Grand piano", 20000, "Makes its player charming.", dpz, U(dpv, dpw, dpx, dpy)),

                K(1601, "Totem of the Piyo", 5000, "Piyo come more often.", dqa),
                K(1602, "Totem of the Undead", 5000, "Undead come more often.", dqb),
                K(1603, "Totem of the Elements", 5000, "Elementals come more often.", dqc),
                K(1604, "Totem of the Deep", 5000, "Deep ones come more often.", dqd),
                K(1605, "Totem of the Demi", 5000, "Demi-humans come more often.", dqe),
                K(1606, "Totem of the Demons", 5000, "Demons come more often.", dqf),
                K(1607, "Totem of the Beasts", 5000, "Beasts come more often.", dqg),

                K(1701, "Vitamin drink", 300, "Restores a little health.", dql, U(dqh, dqi, dqj, dqk)),
                K(1702, "Love charm", 2000, "A lonely tenant here\nfinds love. Used up then.", dqq, U(dqm, dqn, dqo, dqp)),
                K(1703, "Potion", 800, "Restores health.", dqw, U(dqs, dqt, dqu, dqv)),
                K(1704, "Cupid's arrow", 5000, "A lonely tenant here\nfinds love. Used up then.", drb, U(dqx, dqy, dqz, dra)),
                K(1705, "Love charm+", 8000, "A lonely tenant here\nfinds love. Used up then.", drg, U(drc, drd, dre, drf)),
                K(1706, "Herb-Elix", 3000, "Restores all health\nand strengthens.", drm, U(dri, drj, drk, drl)),
                K(1707, "Love charm EX", 15000, "A lonely tenant here\nfinds love. Used up then.", drr, U(drn, dro, drp, drq)),
                K(1708, "\"Flower\"", 0, "Don't look at it.", drx, U(drt, dru, drv, drw)),

                K(3001, "Daily life", 0, "", dtn, U(dsh, dsp, dsx, dtf), U(dsi, dsq, dsy, dtg), U(dsj, dsr, dsz, dth), U(dsk, dss, dta, dti), U(dsl, dst, dtb, dtj), U(dsm, dsu, dtc, dtk), U(dsn, dsv, dtd, dtl), U(dso, dsw, dte, dtm)),

                K(3101, "Exercise", 0, "Keeps tenants strong.", drz),
                K(3102, "Books", 0, "Something to read.", dsa),
                K(3103, "Dressing", 0, "Makes tenants charming.", dsb),
                K(3104, "Garden", 0, "A bit of nature indoors.", dsc),
                K(3105, "Altar", 0, "Only the deep ones know\nwhat these are for.", dsd),
                K(3106, "Hobby", 0, "Something to play with.", dse),
                K(3107, "Totem", 0, "Draws one race of monsters\nto the mansion.", dsf),
                K(3108, "Goods", 0, "Drinks and charms.", dsg),
            };

            foreach (Furniture f in furniture)
            {
                // The charms guarantee a couple and are used up by it. Each works in its own
                // mansion type.
                if (f.id == 1702 || f.id == 1704 || f.id == 1705 || f.id == 1707)
                    f.loveFlag = 1;
                if (f.id == 1702) f.CanSelect = dqr;
                if (f.id == 1705) f.CanSelect = drh;
                if (f.id == 1707) f.CanSelect = drs;
                if (f.id == 1708) f.CanSelect = dry;
            }
        }
    }
}
