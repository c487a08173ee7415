/*
 * Declares a private bit-flag set inside the partial form class; each member owns one distinct
 * power-of-two bit, so several can be OR-ed into one value and tested individually.
 */
using MelvoRia;
using System;
using System.IO.Ports;
using System.Windows.Forms;
using ZedGraph;
using SelriTix;
using Microsoft.Win32;
using System.Net.Mail;


namespace BelsaTia
{
    public partial class LNCCInterface : Form
    {
        /// <summary>
        /// Flags makes ToString list combined members, e.g. shutter1 | FM1 (value 17) prints
        /// "shutter1, FM1".
        /// </summary>
        [Flags]
        private enum options
        {
            shutter1 = 1,
            shutter2 = 2,
            shutter3 = 4,
            shutter4 = 8,
            FM1 = 16,
            FM2 = 32,
            FM3 = 64,
            FM4 = 128,
            FM5 = 256,
            FM6 = 512,
            GA1 = 1024,
            GA2 = 2048,
            GA3 = 4096,
            GA4 = 8192,
            MDA = 16384,
            MDB = 32768,
            /// <summary>
            /// The analog members take the two highest bits, so all eighteen members fit in the low
            /// 18 bits of an int.
            /// </summary>
            MDA_analog = 65536,
            MDB_analog = 131072
        }
    }
}
