namespace Maison
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Session state kept together for XML serialization. ClearData empties every collection but
    /// keeps the same instances.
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
