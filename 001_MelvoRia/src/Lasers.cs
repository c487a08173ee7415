/*
 * Keeps the list of attached laser devices, keyed by a serial parsed from each USB symbolic name,
 * and keeps it current as devices are plugged and unplugged. The constructor takes the initial
 * snapshot. StartScan subscribes to USB change notifications; each notification recounts matching
 * devices, adds or removes entries, then raises LaserFound or LaserRemoved. Two arrays hold the
 * same entries: liste_complete is fixed-capacity storage whose first count slots are live, and
 * liste is a freshly sized copy rebuilt after each change. Callers holding an old List array
 * therefore do not see later changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using LibUsbDotNet.DeviceNotify;

namespace MelvoRia
{
    public class Lasers
    {
        #region"Fonction privee"
        #region"UsbRegiter"
        static UsbDeviceFinder MyUsbFinder = new UsbDeviceFinder(0x0403, (int)(0x90D9));
        #endregion
        #region"Liste des registres"
        UsbRegDeviceList BoxxList;
        #endregion
        #region"Fonction pour recuperer le serial"
        /// <summary>
        /// Upper-cases the symbolic name, splits it on '#' and returns the third piece. A name with
        /// fewer than two '#' characters throws IndexOutOfRangeException.
        /// </summary>
        private string get_serial(UsbRegistry R)
        {
            string sn="";
            sn = R.SymbolicName.ToString().ToUpper(); 
            string[] X = sn.Split('#');
            sn = X[2];
            return sn;
        }
        #endregion
        #endregion
        #region"Liste"
        #region"Variables"
        int count;
        /// <summary>
        /// Fixed capacity of 50 entries; only the first count slots are meaningful.
        /// </summary>
        LaserBoxx[] liste_complete = new LaserBoxx[50];
        LaserBoxx[] liste;
        #endregion
        #region"Constructeur"
        public Lasers()
        {
            BoxxList = UsbDevice.AllDevices.FindAll(MyUsbFinder);
            count = BoxxList.Count;
            liste = new LaserBoxx[count];
            // i counts skipped entries and count drops with each skip, so count + i stays the
            // original device count and j visits every device. Kept devices are packed at slot j -
            // i. Example with three devices where the second has an empty serial: j=0 goes to slot
            // 0, j=1 is skipped (i=1, count=2), j=2 goes to slot 1, and the loop stops at j=3.
            for (int i = 0, j = 0; j < count + i; j++)
            {
                string serial = get_serial(BoxxList[j]);
                if (serial != "")
                {
                    liste_complete[j - i] = new LaserBoxx(BoxxList[j],serial);
                    liste[j - i] = liste_complete[j-i];
                }
                else
                {
                    i = i + 1;
                    count = count - 1;
                }                
            }

            // Trims liste to the number of devices actually kept.
            Array.Resize(ref liste, count);
        }
        #endregion
        #region"Count"
        public int Count
        {
            get { 
                return count;
            }
        }
        #endregion
        #region"Fonction pour retourner la liste"
        public LaserBoxx[] List
        {
            get
            {
                return liste;
            }
        }
        #endregion
        #region"Index"
        /// <summary>
        /// Linear search by serial over the live entries; returns -1 when none matches.
        /// </summary>
        public int index(string Serial)
        {
            int i;
            for (i = 0; i < count; i++)
            {
                if (liste[i].Serial == Serial)
                {
                    return i;
                }
            } 
            return -1;
        }
        #endregion
        #endregion
        #region"Detection des boitiers"
        #region"Initialisation"
        private IDeviceNotifier devNotifier;
        /// <summary>
        /// Must be called after construction for the list to follow plug and unplug events; each
        /// call opens a new notifier.
        /// </summary>
        public void StartScan()
        {

            #region"Mode d'ecoute branchement boxx"
            devNotifier = DeviceNotifier.OpenDeviceNotifier();
            devNotifier.OnDeviceNotify +=
              new EventHandler<DeviceNotifyEventArgs>(onDevNotify);
            devNotifier.Enabled = true;
            #endregion
        }
        #endregion
        #region"Onbranchement"
        /// <summary>
        /// Checks the exposed liste, which is rebuilt from the live slots of liste_complete after
        /// each change.
        /// </summary>
        private bool appartient(String serial)
        {
            foreach (LaserBoxx L in liste)
            {
                if (L.Serial == serial)
                {
                    return true;
                }
            }
            return false;    

        }
        /// <summary>
        /// Removing any existing entry with the same serial first keeps serials unique, and the
        /// placeholder serial is never stored. The new entry is a copy of the argument, appended
        /// after the live slots, and liste is rebuilt to the new count.
        /// </summary>
        private void add(LaserBoxx l)
        {

            del(l.Serial);
            if (l.Serial!="LAS-XXXXX")
            {
                liste = new LaserBoxx[count + 1];
                liste_complete[count] = new LaserBoxx(l);
                count = count + 1;
                for (int i = 0; i < count; i++)
                {
                    liste[i] = liste_complete[i];
                }
            }
        }
        /// <summary>
        /// Removes the entry with the same serial by shifting later slots one to the left,
        /// decrementing count and rebuilding liste. Does nothing if the serial is not listed.
        /// </summary>
        private void del(LaserBoxx l)
        {
            int i = 0;
            if (appartient(l.Serial))
            {
                liste = new LaserBoxx[count - 1];
                while (l.Serial != liste_complete[i].Serial)
                {
                    i = i + 1;
                    if (i >= count - 1)
                    {
                        break;
                    }
                }
                while (i < count - 1)
                {
                    liste_complete[i] = liste_complete[i + 1];
                    i = i + 1;
                }
                count = count - 1;

                i = 0;
                for (; i < count; i++)
                {
                    liste[i] = liste_complete[i];
                }
            }
        }
        /// <summary>
        /// Same removal as the overload above, matched by serial string.
        /// </summary>
        private void del(String serial)
        {
            int i = 0;
            if (appartient(serial))
            {
                liste = new LaserBoxx[count - 1];
                while (serial != liste_complete[i].Serial)
                {
                    i = i + 1;
                    if (i >= count - 1)
                    {
                        break;
                    }
                }
                while (i < count - 1)
                {
                    liste_complete[i] = liste_complete[i + 1];
                    i = i + 1;
                }
                count = count - 1;

                i = 0;
                for (; i < count; i++)
                {
                    liste[i] = liste_complete[i];
                }
            }
        }
        #endregion
        #region"Changement"
        /// <summary>
        /// Decides only from the number of matching devices: more than count means arrival, fewer
        /// means removal, and equal means nothing is done. serial starts as a placeholder so an
        /// event is raised only when an entry actually changed.
        /// </summary>
        void onDevNotify(object sender, DeviceNotifyEventArgs e)
        {
            UsbRegDeviceList liste_temp = UsbDevice.AllDevices.FindAll(MyUsbFinder);
            string serial = "LAS-XXXXX";
            if (count < liste_temp.Count)
            {
                for (int i = 0; i < liste_temp.Count; i++)
                {
                    String sn = get_serial(liste_temp[i]);
                    // Adds every device with a nonempty serial that is not yet listed. If several
                    // arrive at once, LaserFound fires once with the last one's serial.
                    if ((sn != "") && !(appartient(sn)))
                    {
                        serial = sn;
                        add(new LaserBoxx(liste_temp[i],sn));
                        
                    }
                }
                if (serial!="LAS-XXXXX")
                {
                    onLaserFound(new LaserNotifier(serial));
                }                
            }
            else if (count > liste_temp.Count)
            {
                // This local array shadows the field; this.liste below is the tracked list.
                LaserBoxx[] liste = new LaserBoxx[liste_temp.Count];
                for (int i = 0; i < liste_temp.Count; i++)
                {
                    String sn = get_serial(liste_temp[i]);
                    liste[i] = new LaserBoxx(liste_temp[i],sn);
                }
                // Count is read on each pass because del lowers it. After a removal, i steps back
                // because del shifts the next entry into slot i. If several devices are gone,
                // LaserRemoved fires once with the last removed serial.
                for (int i = 0; i < Count; i++)
                {
                    Boolean dedans = false;
                    for (int j = 0; j < liste_temp.Count; j++)
                    {
                        if (this.liste[i].Serial == liste[j].Serial)
                        {
                            dedans = true;
                        }
                    }
                    if (!(dedans))
                    {
                        serial = this.liste[i].Serial;
                        del(this.liste[i]);
                        i = i - 1;
                    }
                }
                if (serial!="LAS-XXXXX")
                {
                    onLaserRemoved(new LaserNotifier(serial));
                    
                }
            }
        }
        #endregion
        #region"Event"
        #region"Event csharp"
        public event LaserFoundHandler LaserFound;
        public event LaserRemovedHandler LaserRemoved;
        #endregion
        #region"Appellant les events"
        /// <summary>
        /// Raises LaserFound only when a handler is attached; onLaserRemoved does the same for
        /// LaserRemoved.
        /// </summary>
        public void onLaserFound(LaserNotifier laser)
        {
            if (LaserFound != null)
            {
                LaserFound(this,laser);
            }
        }
        public void onLaserRemoved(LaserNotifier laser)
        {
            if (LaserRemoved != null)
            {
                LaserRemoved(this, laser);
            }
        }
        #endregion
        #endregion
        #endregion

    }
}
