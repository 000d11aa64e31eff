/*
 * Builds the MonsterVocation table from four hand-set jobs and a run of "|"-separated rows. A
 * row's block position gives the job type, and its rank column gives the pay. Hours come from the
 * per-type arrays, pay comes from the per-rank array with a bonus for two types, and charm comes
 * from the type alone, so the rows only hold what differs between jobs. Rows fill slots in order
 * from 1 and step over slot 27, which is kept for the hand-set Student.
 */
using System;

namespace Maison
{
    public static partial class Language
    {
        /// <summary>
        /// Each row: name, what the work looks like, rank, in the room (1) or not (0), and the
        /// furniture type or serial the work needs (0 for none). Rows follow VocType in blocks of
        /// seven, lowest rank first; hours, pay and charm go by type and rank.
        /// </summary>
        private static readonly string[] vocationRows = {
            "Balloon seller|selling balloons|0|0|0", "Game tester|testing games|1|1|9", "Clown|juggling for kids|1|0|0", "Card dealer|dealing cards|2|0|0", "Magician|pulling rabbits out of hats|3|0|0", "Park star|waving at the crowds|4|0|0", "Game designer|designing games|5|1|904",
            "Paperboy|delivering papers|0|0|0", "Cashier|working the register|0|0|0", "Courier|running deliveries|1|0|0", "Waiter|waiting tables|1|0|0", "Night guard|guarding a warehouse|2|0|0", "Shift leader|running the shift|3|0|0", "Store manager|running the store|4|0|0",
            "Weed puller|pulling weeds|0|0|0", "Farmhand|working the fields|1|0|0", "Fisher|casting nets|1|0|0", "Gardener|trimming hedges|2|0|0", "Forester|tending the forest|3|0|0", "Rancher|herding cattle|4|0|0", "Great farmer|farming the land|5|0|0",
            "Library aide|shelving books|0|0|0", "Tutor|teaching a student|1|1|8", "Translator|translating a book|1|1|11", "Researcher|doing research|2|1|8", "Professor|giving a lecture|3|0|0", "Sage|pondering the world|4|1|11", "Great sage|writing the great tome|5|1|1105",
            "Office temp|filing papers|0|0|0", "Clerk|filling out forms|1|0|0", "Salesman|making sales calls|1|0|0", "Section chief|scolding the staff|2|0|0", "Manager|managing the office|3|0|0", "Director|in a board meeting|4|0|0", "President|running the company|5|0|0",
            "Home worker|folding envelopes|0|1|0", "Typist|typing up papers|1|1|9", "Programmer|writing code|1|1|9", "Web designer|building a website|2|1|9", "Writer|writing articles|3|1|8", "Novelist|writing a novel|4|1|804", "Day trader|trading stocks|5|1|905",
            "Ball boy|chasing balls|0|0|0", "Sparring partner|taking punches|1|0|0", "Referee|blowing the whistle|1|0|0", "Athlete|training hard|2|0|10", "Coach|coaching the team|3|0|0", "Champion|defending the title|4|0|10", "Sports legend|signing autographs|5|0|0",
            "Fortune teller|reading palms|0|1|0", "Shrine keeper|sweeping the shrine|1|0|0", "Exorcist|chasing out ghosts|1|0|0", "Oracle|hearing the gods|2|1|14", "Alchemist|brewing potions|3|1|0", "Archmage|casting great spells|4|0|0", "Demigod|granting wishes|5|0|0",
            "Sketch artist|sketching faces|0|0|0", "Street musician|singing on the street|1|0|0", "Potter|making pots|1|1|0", "Painter|painting a picture|2|1|1505", "Composer|writing a song|3|1|6", "Sculptor|carving a statue|4|1|0", "Master artist|making a masterpiece|5|1|15",
            "Extra|standing in the background|0|0|0", "Model|posing for photos|1|0|12", "Idol|singing and dancing|1|0|0", "Actor|acting in a play|2|0|0", "TV host|hosting a show|3|0|0", "Star|starring in a film|4|0|0", "Superstar|on a world tour|5|0|0",
            "Orderly|pushing a gurney|0|0|0", "Nurse aide|changing sheets|1|0|0", "Nurse|caring for patients|1|0|0", "Pharmacist|mixing medicine|2|0|0", "Doctor|seeing patients|3|0|0", "Surgeon|operating|4|0|0", "Chief surgeon|saving lives|5|0|0",
            "Dishwasher|washing dishes|0|0|0", "Line cook|flipping burgers|1|0|0", "Baker|baking bread|1|0|0", "Cook|cooking lunch|2|0|0", "Sushi chef|making sushi|3|0|0", "Chef|running the kitchen|4|0|0", "Master chef|cooking a feast|5|0|0",
            "Pickpocket|picking pockets|0|0|0", "Lookout|keeping watch|1|0|0", "Smuggler|smuggling goods|1|0|0", "Con artist|running a scam|2|0|0", "Thief|robbing a house|3|0|0", "Gang boss|bossing the gang|4|0|0", "Crime lord|plotting crimes|5|0|0",
            "Bouncer|guarding the door|0|0|0", "Bartender|mixing drinks|1|0|0", "Host|charming guests|1|0|0", "Night dancer|dancing all night|2|0|0", "Club DJ|spinning records|3|0|0", "Club owner|running the club|4|0|0", "Night king|ruling the night|5|0|0",
            "Haunter|haunting a hallway|0|1|0", "Poltergeist|throwing plates|1|1|0", "Grave keeper|keeping the graves|1|0|0", "Curse maker|making curses|2|1|0", "Medium|talking to the dead|3|1|0", "Wraith lord|ruling the wraiths|4|0|0", "Lord of the dead|ruling the dead|5|0|0",
            "Banshee|wailing at the moon|2|0|0",
        };

        /// <summary>
        /// Work hours of each VocType; an end below the start runs past midnight.
        /// </summary>
        private static readonly int[] vocationStart = { 12, 8, 6, 9, 9, 10, 8, 18, 11, 10, 8, 10, 22, 20, 0 };
        /// <summary>
        /// Types 12 and 13 run past midnight (22 to 5 and 20 to 4), type 14 runs from 0 to 5, and
        /// type 7 ends at 24.
        /// </summary>
        private static readonly int[] vocationEnd = { 20, 16, 14, 17, 18, 18, 16, 24, 19, 20, 17, 22, 5, 4, 5 };
        /// <summary>
        /// This is base pay by rank, indexes 0 to 5, matching the 0 to 5 values of the rows' rank
        /// column.
        /// </summary>
        private static readonly int[] vocationPay = { 20, 40, 70, 110, 160, 250 };

        /// <summary>
        /// 0 has no work and may find a job when its day ends, 27 goes to school, 108 is The
        /// Devil's and 109 is kept as a pet. The rest come from vocationRows.
        /// </summary>
        private static void InitVocations()
        {
            // There are 110 slots: the 106 rows fill 1 to 26 and 28 to 107, and the four hand-set
            // jobs take 0, 27, 108 and 109, so no slot is left null.
            MonsterVocation = new Vocation[110];
            MonsterVocation[0] = new Vocation { Name = "Jobless", WorkMes1 = "looking for work", WorkMes2 = "reading the want ads", WorkMes3 = "giving up on work", IsOut = true, StartTime = 10, EndTime = 16, Type = VocType.Play, DoatFinish = tutorialVocationEasy };
            MonsterVocation[27] = new Vocation { Name = "Student", WorkMes1 = "studying at school", WorkMes2 = "in class", WorkMes3 = "napping in class", IsOut = true, StartTime = 8, EndTime = 15, Type = VocType.Know };
            // The Devil and the pet start and end at 0 and leave GetMoney unset; among the
            // hand-set jobs, only the Devil is given a rank.
            MonsterVocation[108] = new Vocation { Name = "The Devil", WorkMes1 = "plotting world conquest", WorkMes2 = "plotting", WorkMes3 = "sulking", StartTime = 0, EndTime = 0, Rank = 5, Type = VocType.King };
            MonsterVocation[109] = new Vocation { Name = "Pet", WorkMes1 = "being adorable", WorkMes2 = "begging for food", WorkMes3 = "sleeping", StartTime = 0, EndTime = 0, Type = VocType.Pig };
            for (int i = 0, v = 1; i < vocationRows.Length; i++, v++)
            {
                // This steps over slot 27 once, so from row 26 on, each row lands one slot later:
                // row 26, "Great sage", goes to slot 28.
                if (v == 27) v++;
                // The columns are 0 name, 1 work text, 2 rank, 3 in-room flag and 4 needed
                // furniture. A short row or a non-number column throws while parsing, which fails
                // Language's static constructor.
                string[] r = vocationRows[i].Split('|');
                // There are seven rows per type, so row 15, Farmhand, is 15/7 = type 2. The lone
                // last row, Banshee at 105, would give type 15 and is clamped to VocType.Ghost,
                // taking that type's hours.
                int type = Math.Min(i / 7, (int)VocType.Ghost);
                // Rank indexes vocationPay, so it must be 0 to 5. A rank 3 Celeb or Crime job
                // earns 110 + 110/2 = 165, and any other rank 3 job earns 110.
                int rank = int.Parse(r[2]);
                // The work texts grow from column 1: "testing games" gives "testing games with
                // gusto", "testing games" and "slacking off instead of testing games". A "1" in
                // column 3 makes IsOut false. In NeedObject, 0 means no furniture, and values such
                // as 904 have Room.furnitures' type*100+variant form (type 9, variant 4).
                MonsterVocation[v] = new Vocation
                {
                    Name = r[0],
                    WorkMes1 = r[1] + " with gusto",
                    WorkMes2 = r[1],
                    WorkMes3 = "slacking off instead of " + r[1],
                    IsOut = r[3] == "0",
                    StartTime = vocationStart[type],
                    EndTime = vocationEnd[type],
                    GetMoney = vocationPay[rank] + (type == (int)VocType.Celeb || type == (int)VocType.Crime ? vocationPay[rank] / 2 : 0),
                    NeedObject = int.Parse(r[4]),
                    Atr_Charm = type == (int)VocType.Celeb ? 0.2f : type == (int)VocType.Night || type == (int)VocType.Art ? 0.1f : 0f,
                    Rank = rank,
                    Type = (VocType)type,
                };
            }
        }
    }
}
