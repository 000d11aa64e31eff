/*
 * Holds a message string and an integer type, which SetMsg fills in together.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    public class EventScreen
    {
        public string msg;
        public int type;

        public EventScreen()
        {
        }

        public void SetMsg(string tMsg, int tType)
        {
            this.msg = tMsg;
            this.type = tType;
        }
    }
}
