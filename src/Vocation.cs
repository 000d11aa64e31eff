/*
 * Settings for one vocation: the three messages workName picks among, whether work is outside, the
 * hours, the pay workFinish adds, required furniture and a charm bonus.
 */
using System;

namespace Maison
{
    public class Vocation
    {
        public string Name;
        public string WorkMes1;
        public string WorkMes2;
        public string WorkMes3;
        public bool IsOut;
        public int StartTime;
        public int EndTime;
        public int GetMoney;
        public int NeedObject;
        public Action<AgentState> DoatFinish = (AgentState state) => { };
        public float Atr_Charm;
        public int Rank;
        public VocType Type;
    }
}
