/*
 * Wraps USB devices that match one vendor and product ID as Combiner objects, each of which sends
 * zero-terminated text commands and reads back a zero-terminated reply. Combiners builds its list
 * from the devices present at construction, skipping any whose serial field is empty. After
 * StartScan, every device-change notification re-enumerates the matching devices, adds or removes
 * entries by serial, and raises one found or removed event carrying a serial. The full array and
 * the exposed List array are rebuilt together so that both hold the first Count entries in the
 * same order.
 */
using System;
using System.Collections.Generic;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using LibUsbDotNet.DeviceNotify;

namespace SelriTix
{
    /// <summary>
    /// Both handlers receive the Combiners instance as sender and a CombinerNotifier holding the
    /// affected serial.
    /// </summary>
    public delegate void CombinerFoundHandler(object sender, CombinerNotifier e);
    public delegate void CombinerRemovedHandler(object sender, CombinerNotifier e);


    public class Combiner
    {
        private const int DATA_BUFF_SIZE = 52;
        /// <summary>
        /// UsbDeviceFinder takes a vendor ID and a product ID; Combiners uses the same pair so both
        /// classes match the same devices.
        /// </summary>
        static UsbDeviceFinder MyUsbFinder = new UsbDeviceFinder(1027, 37082);
        private UsbRegistry Boxx;
        private string serial;
        private UsbDevice MyBoxx;
        private UsbEndpointReader reader;
        private UsbEndpointWriter writer;

        /// <summary>
        /// Command and reply buffers are reused on every Send; 52 bytes caps a command at 51
        /// characters plus its terminating zero.
        /// </summary>
        private byte[] OutBuffer = new byte[DATA_BUFF_SIZE];
        private byte[] InBuffer = new byte[DATA_BUFF_SIZE];
        private char[] chaine = new char[DATA_BUFF_SIZE];

        private string reponse_usb;
        private Boolean isopen;

        public Combiner(UsbRegistry B, string sn)
        {
            this.Boxx = B;
            this.serial = sn;
        }

        /// <summary>
        /// Copies only the registry entry and the serial, so the new instance starts with no
        /// endpoints opened and IsOpen false.
        /// </summary>
        public Combiner(Combiner B)
        {
            this.Boxx = B.Boxx;
            this.serial = B.Serial;
        }

        /// <summary>
        /// Takes the device from its registry entry and opens IN endpoint 1 and OUT endpoint 2; any
        /// exception there leaves the object marked closed and returns false.
        /// </summary>
        public Boolean Open()
        {
            try
            {
                MyBoxx = Boxx.Device;
                reader = MyBoxx.OpenEndpointReader(ReadEndpointID.Ep01); //EndPoint In 1
                writer = MyBoxx.OpenEndpointWriter(WriteEndpointID.Ep02); //EndPoint Out 2
            }
            catch
            {
                this.isopen = false;
                return this.isopen;
            }

            this.isopen = true;
            return this.isopen;
        }

        public void Close()
        {
            if (MyBoxx != null)
                if (MyBoxx.IsOpen) MyBoxx.Close();
            this.isopen = false;
        }

        public Boolean IsOpen
        {
            get { return this.isopen; }
        }

        /// <summary>
        /// Requires a prior successful Open and a command of at most 51 characters. A longer
        /// command makes the copy loop index past OutBuffer, which happens before the try block, so
        /// the exception reaches the caller. Each char is cast to a byte, keeping only its low 8
        /// bits.
        /// </summary>
        public string Send(string command)
        {
            int i;
            Boolean commande_respondu = false;
            this.reponse_usb = "attente";
            int termination = 0;

            for (i = 0; i < command.Length; i++)
            {
                OutBuffer[i] = (byte)command.ToCharArray()[i];
            }
            OutBuffer[command.Length] = (byte)0;

            try
            {
                int bytesWritten;
                // Sends the characters plus the zero byte with a 500 ms timeout, then waits up to
                // 5000 ms for a reply of up to 52 bytes.
                writer.Write(OutBuffer, 0, command.Length + 1, 500, out bytesWritten);
                if (reader.Read(InBuffer, 0, DATA_BUFF_SIZE, 5000, out bytesWritten) != ErrorCode.None) return "timeout";
            }
            catch
            {
                this.reponse_usb = "timeout";
                return this.reponse_usb;
            }

            // Records the position of the first zero byte as the end of the reply. For the bytes
            // 'O','K',0 the termination is 2 and the result is "OK". A reply with no zero byte
            // returns "".
            for (i = 0; i < DATA_BUFF_SIZE; i++)
            {
                chaine[i] = (char)InBuffer[i];
                if (chaine[i] == (byte)0 && !commande_respondu)
                {
                    commande_respondu = true;
                    termination = i;
                }
            }

            string chaine2;
            if ((termination >= 0) & commande_respondu)
            {
                chaine2 = new string(chaine, 0, termination);
            }
            else
            {
                chaine2 = "";
            }

            this.reponse_usb = chaine2;
            return this.reponse_usb;
        }

        public string Serial
        {
            get { return this.serial; }
        }

        private string Name
        {
            get { return this.Boxx.Name; }
        }
    }


    public class Combiners
    {
        static UsbDeviceFinder MyUsbFinder = new UsbDeviceFinder(1027, 37082);
        private UsbRegDeviceList BoxxList;
        private int count;
        private Combiner[] liste;
        private Combiner[] liste_complete = new Combiner[50];

        #region Events
        public event CombinerFoundHandler CombinerFound;
        public event CombinerRemovedHandler CombinerRemoved;

        public void onCombinerFound(CombinerNotifier combiner)
        {
            if (CombinerFound != null) this.CombinerFound(this, combiner);
        }

        public void onCombinerRemoved(CombinerNotifier combiner)
        {
            if (CombinerRemoved != null) this.CombinerRemoved(this, combiner);
        }
        #endregion


        /// <summary>
        /// Upper-cases the registry's symbolic name, splits it on '#' and returns the third field.
        /// A name with fewer than three fields throws IndexOutOfRangeException.
        /// </summary>
        private string get_serial(UsbRegistry R)
        {
            string serial = "";
            serial = R.SymbolicName.ToString().ToUpper();
            string[] chaines;
            char[] separators = { '#' };
            chaines = serial.Split(separators);
            serial = chaines[2];
            return serial;
        }

        /// <summary>
        /// Raising count while diff is lowered keeps the loop bound equal to the original device
        /// count. Each device with an empty serial shifts later entries down one slot through i -
        /// diff, and Array.Resize then trims liste to the kept entries. liste_complete holds at
        /// most 50 entries.
        /// </summary>
        public Combiners()
        {

            BoxxList = UsbDevice.AllDevices.FindAll(MyUsbFinder);
            count = BoxxList.Count;
            liste = new Combiner[count];
            int diff = 0;

            for (int i = 0; i < count + diff; i++)
            {
                string serial = get_serial(BoxxList[i]);
                if (serial != "")
                {
                    this.liste_complete[i - diff] = new Combiner(BoxxList[i], serial);
                    this.liste[i - diff] = this.liste_complete[i - diff];
                }
                else
                {
                    diff++;
                    count--;
                }
            }

            Array.Resize(ref liste, count);
        }

        /// <summary>
        /// Live add and remove tracking only starts once this is called; until then the list
        /// reflects the devices present at construction.
        /// </summary>
        public void StartScan()
        {
            devNotifier = DeviceNotifier.OpenDeviceNotifier();
            devNotifier.OnDeviceNotify += this.onDevNotify;
            devNotifier.Enabled = true;
        }

        private bool appartient(String serial)
        {
            foreach (Combiner c in liste)
            {
                if (c.Serial == serial) return true;
            }
            return false;
        }

        /// <summary>
        /// Removing any entry with the same serial first keeps serials unique. "LNCC-XXXXX" is the
        /// placeholder onDevNotify starts from, so an entry with that serial is never appended.
        /// Otherwise a copy goes at slot count and liste is rebuilt one longer.
        /// </summary>
        private void add(Combiner l)
        {
            this.del(l.Serial);
            if (l.Serial != "LNCC-XXXXX")
            {
                this.liste = new Combiner[count + 1];
                this.liste_complete[count] = new Combiner(l);
                this.count++;
                for (int i = 0; i < count; i++)
                {
                    this.liste[i] = this.liste_complete[i];
                }
            }
        }

        /// <summary>
        /// Finds the entry's slot in liste_complete by serial, shifts the later entries down over
        /// it, lowers count and rebuilds liste from the first count slots. Nothing changes when the
        /// serial is not listed.
        /// </summary>
        private void del(Combiner l)
        {
            int i = 0;
            if (appartient(l.Serial))
            {
                liste = new Combiner[count - 1];
                while ((l.Serial != this.liste_complete[i].Serial) && (i < count - 1)) i++;
                while (i < count - 1)
                {
                    this.liste_complete[i] = this.liste_complete[i + 1];
                    i++;
                }
                --this.count;
                for (i = 0; i < count; i++)
                {
                    this.liste[i] = this.liste_complete[i];
                }
            }
        }

        private void del(string serial)
        {
            int i = 0;
            if (appartient(serial))
            {
                liste = new Combiner[count - 1];
                while ((serial != this.liste_complete[i].Serial) && (i < count - 1)) i++;
                while (i < count - 1)
                {
                    this.liste_complete[i] = this.liste_complete[i + 1];
                    i++;
                }
                --this.count;
                for (i = 0; i < count; i++)
                {
                    this.liste[i] = this.liste_complete[i];
                }
            }
        }

        public int Count
        {
            get { return this.count; }
        }

        public Combiner[] List
        {
            get { return this.liste; }
        }

        // Methodes
        public int index(string Serial)
        {
            for (int i = 0; i < count; i++)
            {
                if (liste[i].Serial == Serial) return i;
            }
            return -1;
        }

        IDeviceNotifier devNotifier;

        /// <summary>
        /// Any notification triggers a full re-enumeration, and only the device total decides what
        /// happens. If the total went up, every unlisted serial is added. If it went down, every
        /// listed serial no longer present is removed. If the totals are equal, nothing changes.
        /// </summary>
        private void onDevNotify(object sender, DeviceNotifyEventArgs e)
        {
            UsbRegDeviceList Dalllist = UsbDevice.AllDevices.FindAll(MyUsbFinder);

            string serial = "LNCC-XXXXX";

            if (Dalllist.Count > this.count)
            {
                int i; // index boucle
                for (i = 0; i < Dalllist.Count; i++)
                {
                    string ser = get_serial(Dalllist[i]);
                    if ((ser != "") && (!appartient(ser)))
                    {
                        serial = ser;
                        this.add(new Combiner(Dalllist[i], ser));
                    }
                }
                // Only one event is raised even when several devices were added, and it carries
                // the last serial added.
                if (serial != "LNCC-XXXXX")
                {
                    this.onCombinerFound(new CombinerNotifier(serial));
                }
            }
            else if (Dalllist.Count < this.count)
            {
                Combiner[] temp;
                temp = new Combiner[Dalllist.Count];

                for (int i = 0; i < Dalllist.Count; i++)
                {
                    string serial2 = get_serial(Dalllist[i]);
                    // temp holds throwaway Combiner wrappers used only to compare serials against
                    // the current list.
                    temp[i] = new Combiner(Dalllist[i], serial2);
                }
                int j; int k;
                bool present = false;
                // this.Count is read again on every pass, and del lowers it while liste is
                // replaced; after a removal j steps back, so the entry shifted into slot j is
                // checked next.
                for (j = 0; j < this.Count; j++)
                {
                    present = false;
                    for (k = 0; k < Dalllist.Count; k++)
                    {
                        if (this.liste[j].Serial == temp[k].Serial) present = true;
                    }
                    if (!present)
                    {
                        serial = this.liste[j].Serial;
                        this.del(this.liste[j]);
                        j--;
                    }
                }
                // Only one removal event is raised, and it carries the serial of the last entry
                // removed in the loop.
                if (serial != "LNCC-XXXXX")
                {
                    this.onCombinerRemoved(new CombinerNotifier(serial));
                }

            }
        }
    }

    /// <summary>
    /// Event data for CombinerFound and CombinerRemoved. Its only content is the affected device's
    /// serial.
    /// </summary>
    public class CombinerNotifier : EventArgs
    {
        private string serial;

        public CombinerNotifier(string s)
        {
            this.serial = s;
        }

        public string Serial
        {
            get { return this.serial; }
        }
    }



}
