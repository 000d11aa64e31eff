using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Maison
{
    /// <summary>
    /// A point the cursor can rest on, with the serial the screen gave it.
    /// </summary>
    public class PointList
    {
        public Vector2 point;
        public int serial;

        public PointList(Vector2 point, int serial)
        {
            this.point = point;
            this.serial = serial;
        }
    }

    /// <summary>
    /// The keyboard cursor. Screens fill pointList each frame and set targetPosition to the held
    /// direction; Update jumps Target to the nearest point that way (again every RepeatMs while
    /// held), glides position to it, and empties pointList.
    /// </summary>
    public class CursorControl
    {
        private const double RepeatMs = 200.0;

        public int Target = -1;
        public List<PointList> pointList = new List<PointList>();
        public Vector2 position;
        public Vector2 targetPosition;
        private double repeat;

        /// <summary>
        /// The serial the cursor is on; screens number their tenants by it.
        /// </summary>
        public int targetSerial { get { return Target; } }

        public void Update(double elapsedMs)
        {
            PointList current = pointList.Find(p => p.serial == Target);
            if (targetPosition == Vector2.Zero)
            {
                repeat = 0;
            }
            else if ((repeat -= elapsedMs) <= 0)
            {
                repeat = RepeatMs;
                Vector2 from = current != null ? current.point : position;
                PointList best = null;
                float bestScore = float.MaxValue;
                foreach (PointList p in pointList)
                {
                    Vector2 d = p.point - from;
                    float along = Vector2.Dot(d, targetPosition);
                    if (p == current || along <= 0)
                        continue;
                    float score = d.Length() + (d - along * targetPosition).Length() * 2;
                    if (score < bestScore)
                    {
                        bestScore = score;
                        best = p;
                    }
                }
                if (best != null)
                {
                    Target = best.serial;
                    current = best;
                    Maison.Sound.PlaySE("CursorMagnet");
                }
            }
            if (current != null)
                position = Vector2.Lerp(position, current.point, (float)System.Math.Min(1.0, elapsedMs / 60.0));
            pointList.Clear();
        }
    }
}
