/*
 * Wraps one USB device from the registry so a caller can open it, exchange zero-terminated text
 * commands and replies over two endpoints, and close it. The constructors only store the registry
 * entry and serial. Open must succeed before Send, because Send uses the reader and writer that
 * Open creates. Each Send overwrites the shared 52-byte in and out buffers, so calls on one
 * instance must not overlap.
 */
using System;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using LibUsbDotNet.DeviceNotify;

namespace MelvoRia
{
    public class LaserBoxx
    {
        #region"Variables"
        static UsbDeviceFinder MyUsbFinder = new UsbDeviceFinder(0x0403, (int)(0x90D9));
        /// <summary>
        /// Size of both transfer buffers; a reply is read as at most 52 bytes.
        /// </summary>
        const int DATA_BUFF_SIZE = 52;
        UsbRegistry Boxx;
        byte[] OutBuffer = new byte[DATA_BUFF_SIZE];
        string serial;
        byte[] InBuffer = new byte[DATA_BUFF_SIZE];
        char[] chaine = new char[DATA_BUFF_SIZE];
        UsbDevice MyBoxx;
        UsbEndpointReader reader;
        UsbEndpointWriter writer;
        string reponse_usb;
        bool isopen;
        #endregion
        #region"Constructor"
        public LaserBoxx(UsbRegistry B, string sn)
        {
            Boxx = B;
            serial = sn;
        }
        /// <summary>
        /// Copies only the registry entry and serial, so the new instance starts closed and must be
        /// opened on its own.
        /// </summary>
        public LaserBoxx(LaserBoxx B)
        {
            Boxx = B.Boxx;
            serial = B.Serial;
        }
        #endregion
        #region"Methode"
        #region"Open"
        /// <summary>
        /// Takes the device from the registry entry, then opens endpoint 1 for reading and endpoint
        /// 2 for writing. Any exception in these steps returns false and leaves IsOpen false.
        /// </summary>
        public Boolean Open()
        {
            try
            {
                MyBoxx = Boxx.Device;
                reader = MyBoxx.OpenEndpointReader(ReadEndpointID.Ep01);
                writer = MyBoxx.OpenEndpointWriter(WriteEndpointID.Ep02);
                
            }
            catch
            {
                isopen = false;
                return isopen;
            }

            isopen = true;
            return isopen;
        }
        #endregion
        #region"Close"
        /// <summary>
        /// Closes the underlying device only when it was obtained and is still open. IsOpen becomes
        /// false in every case, so calling this twice or before Open is harmless.
        /// </summary>
        public void Close()
        {
            if (MyBoxx != null)
            {
                if (MyBoxx.IsOpen)
                {
                    MyBoxx.Close();
                }
            }
            isopen = false;
            
        }
        #endregion
        #region"bool IsOpen"
        public bool IsOpen
        {
            get
            {
                return isopen;
            }
        }
        #endregion
        #region"string Send"
        /// <summary>
        /// Sends the command as bytes and returns the text the device answers. It returns a fixed
        /// marker string instead when the transfer throws or the read does not succeed.
        /// </summary>
        public string Send(string command)
        {
            ErrorCode ec = ErrorCode.Success;
            reponse_usb = "attente";
            int i;
            int startstring=0;
            string reponse="";
            #region"Copie de la commande en tampon"
            // Each character is cast to a byte, keeping only its low 8 bits, and a zero byte ends
            // the command on the wire.
            for (i = 0; i < command.Length; i++)
            {
                OutBuffer[i] = (byte)(command.ToCharArray()[i]);
            }
            OutBuffer[command.Length] = 0;
            #endregion
            #region"Ecriture et lecture sur le boitier"
            try
            {
                int transferlength;
                // Writes the command length plus one bytes so the terminating zero is sent,
                // waiting up to 500 ms. The read then waits up to 1000 ms for up to 52 bytes.
                writer.Write(OutBuffer, 0, command.Length + 1, 500, out transferlength);
                ec = reader.Read(InBuffer, 0, DATA_BUFF_SIZE, 1000, out transferlength);
                if (ec != ErrorCode.Success)
                {
                    reponse_usb = "timeou4";
                    return reponse_usb;
                }
            }
            catch
            {
                reponse_usb = "timeou3";
                return reponse_usb;
                
            }
            #endregion
            #region"Recuperation de l'information"
            // Finds the first zero byte in the reply, and the text before it becomes the result.
            // For a reply "OK" followed by zero, startstring is 2 and the result is "OK". If the
            // first byte is zero or no zero byte occurs, startstring stays 0 and the result is
            // empty.
            for (i = 0; i < DATA_BUFF_SIZE; i++)
            {
                chaine[i] = (char)(InBuffer[i]);
                if (startstring == 0)
                {
                    if (chaine[i] == 0)
                    {
                        startstring = i;
                        break;
                    }
                    
                }
            }
            if (command.Length >= 0)
	        {
                reponse = new string(chaine, 0, startstring);		 
	        }
            else
	        {
		          reponse="";
	        }
            reponse_usb = reponse;
            #endregion
            return reponse_usb;
         }
        #endregion
        #region"string Serial"
        public string Serial
        {
            get 
            {
                return serial;
            }
        }
        #endregion
        #region"string Name"
        /// <summary>
        /// Private; gives the device name from the registry entry.
        /// </summary>
        string Name
        {
            get 
            {
                return Boxx.Name;
            }
        }
        #endregion
        #endregion
    }
}
