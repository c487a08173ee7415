/*
 * Event data for laser arrival and removal, carrying only the serial of the affected device; both
 * delegate types share one signature.
 */
using System;

namespace MelvoRia
{
    public delegate void LaserFoundHandler(object sender, LaserNotifier e);
    public delegate void LaserRemovedHandler(object sender, LaserNotifier e);
    public class LaserNotifier:EventArgs
    {
        string serial;
        public LaserNotifier(string s)
        {
            serial = s;
        }
        public string Serial
        {
            get
            {
                return serial;
            }
        }
    }

}
