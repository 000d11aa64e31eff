namespace Maison
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Session state kept together for XML serialization. ClearData empties every collection but
    /// keeps the same instances, and puts the ruler back among the agents.
    /// </summary>
    public class GameData
    {
        public GameData()
        {
        }

        public void ClearData()
        {
            this.mansion.Clear();
            this.maouData.Clear();
            this.agents.Clear();
            this.addAgents.Clear();
            this.eventLog.Clear();
            this.eventDatas.Clear();
            this.InGameErasedMonster.Clear();
            // The ruler, in his room; saves keep him among the agents.
            MonsterAgent maou = new MonsterAgent(AgentDatas.MonsterData.Length - 1);
            maou.State.vocation = 108;
            maou.State.personalName = Language.Erase_Maou;
            maou.State.field = AgentField.In;
            maou.State.move = AgentMove.Wait;
            maou.State.target = AgentTarget.None;
            maou.State.position = AgentControl.MaouRoomPos;
            this.agents.Add(maou);
        }

        /// <summary>
        /// XmlArrayItem names each concrete Agent subtype so XmlSerializer can write and read the
        /// derived types held in these base-typed lists.
        /// </summary>
        [XmlArrayItem(Type=typeof(HeroAgent))]
        [XmlArrayItem(Type=typeof(MonsterAgent))]
        [XmlArrayItem(Type=typeof(EffectAgent))]
        public List<Agent> agents = new List<Agent>();
        [XmlArrayItem(Type=typeof(EffectAgent))]
        [XmlArrayItem(Type=typeof(HeroAgent))]
        [XmlArrayItem(Type=typeof(MonsterAgent))]
        public List<Agent> addAgents = new List<Agent>();
        public List<EventScreen> eventLog = new List<EventScreen>();
        public List<EventScreen> eventDatas = new List<EventScreen>();
        public List<ErasedMonster> InGameErasedMonster = new List<ErasedMonster>();
        public Mansion mansion = new Mansion();
        public MaouData maouData = new MaouData();
    }
}
