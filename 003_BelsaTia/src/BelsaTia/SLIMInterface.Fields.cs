/*
 * Holds the state of a form that talks to a laser unit through a LaserBoxx connection, together
 * with its constructor. The constructor opens the connection and sends a fixed command. It then
 * asks for the product reference and splits it into the type, the wavelength and the maximum
 * power. From the type it picks a query set and, for one type, the UV command table. Next it reads
 * the combiner reference for the window title and the file prefix. Only then does it call
 * interface_init and lecture_params. If any step of the query block throws, the port is closed, a
 * message is shown and a fallback prefix is used.
 */
namespace BelsaTia
{
    #region Using directives

    using System;
    using MelvoRia;
    using System.Windows.Forms;
    using System.Drawing;
    using VerticalProgressBar;
    using System.Globalization;
    using ZedGraph;
    using JCS;
    using System.Linq;
    using System.Drawing.Text;
    #endregion



    #region Classes

    public partial class SLIMInterface : Form
    {


        #region Fields

        /// <summary>Conteneur d'identite</summary>
        public string entete_lncc = string.Empty;

        public string PortRS232 = string.Empty;

        private const string Inconnue = "Inconnue";

        public int vitesse_com = 38400;

        public int log_interval = 1000;

        string lastReply = string.Empty;

        int retryCount = 100;

        bool autoStart = true;

        string lastError = string.Empty;

        double margin = 2.0;

        double stepSize = 0.01;

        int pollDelay = 20;

        public string type = "SLIM";

        /// <summary>
        /// Both extra tables hold 30 entries, and each entry stays null until it is assigned.
        /// </summary>
        public string[] tab_commandes_extra = new string[30];

        public string[] tab_reponses_extra = new string[30];
        #endregion



        #region Constructors

        public SLIMInterface(LaserBoxx boxx)
        {


            InitializeComponent();

            // Small interface
            this.Width = 481;
            // Builds its own LaserBoxx from the one passed in and opens it, because every Send in
            // the try block below needs an open connection.
            Boxx = new LaserBoxx(boxx);
            Boxx.Open();
            IsUSB = true;
            // The channel starts in the BLOCK_ALARME state before any query is made.
            channelState = ChannelState.BLOCK_ALARME;
            resetButton.Visible = false;
            isBusy = false;

            //Determination of the product reference
            string Longueur_onde = "UV";
            string product_ref;
            try
            {
                SendCommand("A9 C9 07 07 CC");
                //recup du product ref
                product_ref = Boxx.Send("r PRODUCT-REF?");
                // A reply that contains "?" skips all parsing, so type stays "SLIM", maxPower
                // stays 100 and the title stays empty.
                if (!product_ref.Contains("?"))
                {
                    // The prefix "SLIM-SH-" is removed and the rest is split on '-'. For example
                    // "SLIM-SH-SB150-488-100" gives type "SB150", wavelength "488" and maxPower
                    // 100, and the title becomes " - 488". A reply with fewer than three parts
                    // throws IndexOutOfRangeException, which lands in the catch below.
                    type = product_ref.Replace("SLIM-SH-", string.Empty).Split('-')[0];
                    this.Text = string.Empty;

                    if (!(int.TryParse(product_ref.Replace("SLIM-SH-", string.Empty).Split('-')[2], out maxPower)))
                    { maxPower = 100; }

                    product_ref = product_ref.Replace("SLIM-SH-", string.Empty).Split('-')[1];
                    Longueur_onde = product_ref;
                    if (product_ref.Length > 2)
                        this.Text = this.Text + " - " + product_ref;
                }

                // Only SB150 and SB100 use the alternate set, which swaps the last query from
                // LEAK-TST to TEC-CS-TST.
                isInitialized = (type == "SB150" || type == "SB100");
                if (isInitialized)
                    commandSetPrimary = commandSetAlternate;

                if (type == "FWhm3nm" && type == "FWhm3nm")
                {
                    interface_uv = true;
                    commandIndex = 10;
                    tab_tx_int = tab_tx_int_uv;
                }

                // determination of the combiner reference
                product_ref = Boxx.Send("r CH-SERIAL-REF?");
                // A serial reference without "LBX-" leaves the title alone and sets the prefix to
                // "UNKNOWN".
                if (product_ref.Contains("LBX-"))
                {
                    this.Text = this.Text + " - " + product_ref;
                    fileNamePrefix = product_ref;
                }
                else
                {
                    fileNamePrefix = "UNKNOWN";
                }
            }
            catch
            {
                // The port is closed only if it is still open, since the exception may have come
                // before or after Open.
                if (Boxx.IsOpen)
                { Boxx.Close(); }

                MessageBox.Show("No COM port found");
                fileNamePrefix = "LBX-UNKNOWN-660";
            
            }




            // This still runs after a failure, using whichever wavelength was set before the
            // exception, or "UV" otherwise.
            interface_init(Longueur_onde, fileNamePrefix, 212);
            lecture_params();
            string version = "3.5.5";
            try
            {
                System.Convert.ToInt32(version.Split('.')[0]);

            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Both query sets hold six commands, matching the six entries of defaultAnswers.
        /// </summary>
        private string[] commandSetPrimary = new string[]
            {
			"r UHP-PREFIX?", "r BASE-PLATE-TST?", "r CLAMP-TST?", "r CASE-TST?", "r INT-TST?", "r LEAK-TST?"
            };


        private string[] commandSetAlternate = new string[]
            {
			"r UHP-PREFIX?", "r BASE-PLATE-TST?", "r CLAMP-TST?", "r CASE-TST?", "r INT-TST?", "r TEC-CS-TST?"
            };

        private string[] defaultAnswers = new string[]
            {"", "", "", "", "", ""
            };

        /// <summary>Tableau des commandes du mode interne</summary>
        public string[] tab_tx_int = new string[]
            {
			"r PWR-MODE=AUTO","r CW-PWR-MODE=AUTO", "r CCDRIVE=UNLOCK", "r PWR-MODE=ANALOG","r CW-PWR-MODE=ANALOG","r ANABLANK=UNLOCK","r CCDRIVE=UNLOCK","r ANABLANK=UNLOCK", "r PWR-MODE=DIGITAL", "r CW-PWR-MODE=DIGITAL","r DIGBLANK=UNLOCK","r DIGBLANK=UNLOCK","r PWR-MODE=PPG","r CCDRIVE=UNLOCK"
            };

        /// <summary>Tableau des commandes du mode interne 355nm</summary>
        public string[] tab_tx_int_uv = new string[]
            {
			"r PWR-MODE=AUTO","r CW-PWR-MODE=AUTO", "r CCDRIVE=UNLOCK", "r PULSE-PWR-MODE=ANALOG","r CW-PWR-MODE=ANALOG","r ANABLANK=UNLOCK","r CCDRIVE=UNLOCK","r ANABLANK=UNLOCK", "r PULSE-PWR-MODE=DIGITAL", "r CW-PWR-MODE=DIGITAL","r DIGBLANK=UNLOCK","r DIGBLANK=UNLOCK","r PULSE-PWR-MODE=PPG","r CCDRIVE=UNLOCK"
            };

        /// <summary>Tableau des réponses du mode interne</summary>
        public string[] tab_rx_int = new string[]
            {"", "", "", "", "", "", "", "", "", "", "", "", "", ""
            };

        /// <summary>
        /// Fixed en-US number formatting, so the decimal separator is '.' whatever the machine
        /// culture.
        /// </summary>
        private NumberFormatInfo numberFormat = new CultureInfo("en-US", false).NumberFormat;

        private string statusCommand = "A9C9070800000601MMMM22";

        private string[] memoryWords = new string[]
            {
			"22200909.LENG", "22201012.Exemple C# 1 - Erreur 1010", "22201113.Erreur.Erreur.INFO", "22201216.Erreur INFO 1010", "22201317.Erreur code 1010.Erreur INFO", "22200910.Exemple C# 1 - Erreur 0001", "22201114.Erreur.Erreur.AVERTISSEMENT", "22201217.Erreur AVERTISSEMENT 0001", "22201318.Erreur code 0001.Erreur AVERTISSEMENT", "22200911.Exemple C# 1 - Erreur 0011", "22201115.Erreur.Erreur.ALARME", "22201218.Erreur ALARME 0011", "22201319.Erreur code 0011.Erreur ALARME", "22200912.Exemple C# 1 - Erreur 0111", "22201216.Erreur.Erreur.ALARME_DEFINITIVE", "22201219.Erreur ALARME_DEFINITIVE 0111", "22201320.Erreur code 0111.Erreur ALARME_DEFINITIVE", "22200913.Exemple C# 1 - Erreur 0101", "22201317.Erreur.Erreur.INFO_ALARME", "22201220.Erreur INFO_ALARME 0101", "22201321.Depart erreur.LENG.Erreur code 0101.Erreur INFO_ALARME", "22200914.Exemple C# 1 - Erreur 0110", "22201418.Erreur.Erreur.AVERTISSEMENT_ALARME_DEFINITIVE", "22201321.Erreur AVERTISSEMENT_ALARME_DEFINITIVE 0110", "22201422.Erreur code 0110.Erreur AVERTISSEMENT_ALARME_DEFINITIVE"
            };

        private Color accentColor = Color.Aquamarine;

        /// <summary>Police des fonts</summary>
        private PrivateFontCollection fontCollection = new PrivateFontCollection();

        /// <summary>Verouillage d'epingle</summary>
        public bool epingle = true;

        /// <summary>
        /// Defaults to 100 and is overwritten only when the third part of the product reference
        /// parses as an int.
        /// </summary>
        private int maxPower = 100;

        /// <summary>
        /// Three reply slots, all starting empty.
        /// </summary>
        private string[] pendingReplies = new string[]
                        {
                           string.Empty, string.Empty, string.Empty
                        };
    }
    #endregion
}
