/*
 * Shows and drives one laser channel through a parent controller object, in a borderless MDI child
 * window. The constructor asks the controller for the channel's maximum setpoint and model, then
 * builds a compact title bar. When the form is first shown it starts its timers, lays out the
 * panels and reads the modulation source, filter position, mode-lock and power setpoint into the
 * controls. Each later user change is sent back as a command built from position_lncc or
 * entete_lncc. Whenever the code sets a control itself, it detaches that control's handler first
 * so the controller is not sent a command in return.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Linq;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;

namespace BelsaTia
{
    public partial class BelnetorInterface : Form
    {
        /// <summary>
        /// Only mode_LNCC is assigned in this class; readValue sends commands only in that mode.
        /// </summary>
        private enum ConnectionKind { mode_USB, mode_LNCC }

        /// <summary>
        /// Chosen from the controller's model reply in the constructor; NONE hides all four option
        /// groups and shortens the expanded height.
        /// </summary>
        private enum PanelMode { NONE, NORMAL, THREE, THREE_TEMP }

        private enum PanelState { IDLE_IMAGE }

        public MelvoRia.LaserBoxx Boxx;
        public LNCCInterface parent_lncc;
        public bool IsUSB;

        private ConnectionKind mode;

	    public string entete_lncc = "";
        public string PortRS232 = "";

        public int log_interval = 1000;  // temps entre chaque enregistrement de log
        public int position_lncc;

        private String log_directory = "";
        private String mesure = "";
        private bool enregistrement;
        private bool loading;
        public bool interface_uv;

	    /// <summary>
	    /// Query strings paired one-to-one with the placeholder values in tab_rep_extra_valeurs
	    /// below.
	    /// </summary>
	    public String[] tab_commandes_extra = {"?TC","?TTEMP2","?LP","?CIMOD", "?CIT","?DPP", "?LD"};
        public String[] tab_reponses_extra = new String[30];

        private string[] tab_rep_extra = { "?TC", "?TTEMP2", "?LP", "?CIMOD", "?CIT", "?DPP", "?LD" };
        private string[] tab_rep_extra_valeurs = { "?", "?", "?", "?", "?", "?", "?" };

        public DateTime date_debut;
        public DateTime date_debut_maj;   // chronometrage pour mise a jour
        public DateTime date_debut_cmd ; // chronometrage pour envoi de commandes

        /// <summary>
        /// en-US format, so setpoints are read and written with '.' as the decimal separator
        /// whatever the machine's culture is.
        /// </summary>
        NumberFormatInfo provider = new CultureInfo("en-US", false).NumberFormat;

        private PanelMode mode_MPB_;

        // nombre d'erreurs de communication
        private int compteur_erreur = 0;

        /// <summary>
        /// Key cycled by encrypt and decrypt; both must use the same offset for a round trip.
        /// </summary>
        string clef = "Bsatyuio";
        Color couleur = Color.Aquamarine;

        /// <summary>
        /// Drag state: MouseDown on the title stores the cursor offset, and MouseMove shifts the
        /// window by the change from it.
        /// </summary>
        Boolean move = false;  // Variables of window
        Int32 Xpos = 0;
        Int32 Ypos = 0;

        PrivateFontCollection sharedFontsCollection = new PrivateFontCollection();

        /// <summary>
        /// Upper bound of trackBar1, read from the controller in the constructor.
        /// </summary>
        private int max_puissance;

        // variables utilisées pour passage de l'interface simplifiée à étendue
        public bool epingle = true;  // permettant de verrouiller la fenêtre
        private bool is_reduit = false;
        private System.Drawing.Font font;
        /// <summary>
        /// Height of the expanded window: 212 for the three recognised models and 120 otherwise.
        /// </summary>
        private int min_height;
        private PanelState imageboutons;


		string[] message_erreur = new string[]{ String.Empty, String.Empty, String.Empty};
		bool logon;

		#region Constructeurs
		/// <summary>
		/// Width is fixed at 481 here and again on every resize path, so the layout never depends
		/// on user resizing.
		/// </summary>
		public BelnetorInterface(LNCCInterface parent, int pos, string entete, string couleur)
        {
            InitializeComponent();
            Width = 481;

            IsUSB = false;
            mode = ConnectionKind.mode_LNCC; 

            entete_lncc = entete;
            position_lncc = pos;
            parent_lncc = parent;
            // The reply is expected as dash-separated fields with the number third; for example
            // "MAXCUR-1-250" gives 250. A reply with fewer than three fields makes the index
            // throw.
            string response = parent_lncc.Send("?MAXCUR" + pos.ToString());
            max_puissance = 100;
            // If the field does not parse, TryParse writes 0, replacing the default of 100.
            if (response.Contains("MAXCUR"))
                int.TryParse(response.Split('-')[2], out max_puissance);

            String model = parent_lncc.Send("?CHMODEL");
            switch (model)
            {
                case "LNCC-1E":
                    mode_MPB_ = PanelMode.NORMAL;
                    min_height = 212;
                    break;
                case "LNCC-3E":
                    mode_MPB_ = PanelMode.THREE;
                    min_height = 212;
                    break;
                case "LNCC-3ET":
                    mode_MPB_ = PanelMode.THREE_TEMP;
                    min_height = 212;
                    break;
                default:
                    mode_MPB_ = PanelMode.NONE;
                    min_height = 120;
                    break;
            }

            // The height of 48 opens the window collapsed, showing only the title bar.
            interface_init(couleur, 48);
            lecture_params();
        }
		#endregion

		#region encrypt / uncrypt

		// fonction d'encryptage des couleurs
		private string encrypt(string toEncrypt, int des)
		{
			// Each character is XORed with the key character at (c + des) modulo the key length,
			// and then bit 7 is set.
			char[] myChars = toEncrypt.ToCharArray();
			char[] keyChars = clef.ToCharArray();
			char[] messChars = new char[myChars.Length];
			for (int c = 0; c < myChars.Length; c++)
			{
				messChars[c] = (char)(myChars[c] ^ keyChars[((c + des) % clef.Length)] | 0x80);
			}
			string result = new string(messChars);
			return result;
		}

		// fonction de decryptage des couleurs
		private string decrypt(string to_decrypt, int des)
		{
			char[] myChars = to_decrypt.ToCharArray();
			char[] keyChars = clef.ToCharArray();
			char[] messChars = new char[myChars.Length];
			for (int c = 0; c < myChars.Length; c++)
			{
				// XORs with the same key character and clears bit 7. This restores the input only
				// when both the text and the key characters are below 0x80, because encrypt
				// overwrites bit 7.
				messChars[c] = (char)((myChars[c] ^ keyChars[(c + des) % clef.Length]) & 0x7F);
			}
			string result = new string(messChars);
			return result;
		}
		#endregion

		#region Timer click 
		public void lecture_params()
        {
            // Setting a System.Timers.Timer Interval to zero or a negative value throws, so the
            // stored setting must be positive.
            log_interval = Properties.Settings.Default.log_intervalle;
            timer2.Interval = log_interval;
            log_directory = Properties.Settings.Default.log_directory;
        }
        
        // fonction déclenchant les timer
        public void demarrage_timers()
        {
            timer1.Enabled = true;
            timer2.Enabled = true;  
            timer4.Enabled = true;
            
        }
        #endregion

        #region Interface inits

        public void interface_init(string couleur, int hauteur)
        {

            // couleur is a wavelength in text form, for example "532", which gives the title "532
            // nm" and picks the band colour.
            Text = couleur + " nm";
            if (parent_lncc != null)
            {
                Text = entete_lncc + " - " + Text;
            }

            lab_titre.Text = Text;
            lab_titre.Height = 21;
            lab_titre.Width = 479;

            this.couleur = Fluocolor(couleur);

            font = SystemFonts.DefaultFont;
            lab_titre.Font = new Font("Century Gothic", 15, FontStyle.Bold, GraphicsUnit.Pixel);
            lab_titre.ForeColor = Color.White;

            bouton_agrandir.BackColor = this.couleur;
            bouton_agrandir.ForeColor = Color.White;

            bouton_epingle.BackColor = this.couleur;
            bouton_epingle.ForeColor = Color.White;

            bouton_fermer.BackColor = this.couleur;
            bouton_fermer.ForeColor = Color.White;

            switch_usb.BackColor = this.couleur;

            Height = hauteur;
            // 48 is the collapsed height. Any other height hides the switch and shows the group
            // boxes' container state instead.
            if (hauteur == 48)
            {
                bouton_agrandir.Text = "►";
                radiogroup_impulsion.Visible = false;
                radiogroup_emission.Visible = false;
                radiogroup_modelock.Visible = false;
                radiogroup_optimisation.Visible = false;
                groupBox2.Visible = false;
            }
            else
            {
                switch_usb.Visible = false;
                bouton_agrandir.Text = "◀";
            }

            // Uses the header text after its first 'L' as the channel suffix. A header with no 'L'
            // makes Split return one element, and the index throws.
            string comm = "?USBTOGGLE" + entete_lncc.Split('L')[1].TrimEnd();
            String resp = parent_lncc.Send(comm);
            // Replies other than these two leave the buttons and switch as they are.
            switch (resp)
            {
                case "USB-ON":
                    bouton_usb.BackColor = SystemColors.Control;
                    bouton_auto.BackColor = Color.OrangeRed;
                    mode_MB_automatique(false);
                    break;
                case "USB-ON_OK":
                    bouton_usb.BackColor = Color.LightGreen;
                    bouton_auto.BackColor = SystemColors.Control;
                    mode_MB_automatique(true);
                    break;
            }


        }

		
		
		public void interface_config()
		{
			Width = 481;		
			// The pulse bar and its labels are hidden in the reduced or UV variants.
			label5.Visible = !is_reduit && !interface_uv;
			verticalProgressBar1.Visible = !is_reduit && !interface_uv;
			lab_impulsion.Visible = !is_reduit && !interface_uv;

			bouton_usb.Visible = true;
            bouton_auto.Visible = true;

			imageboutons = PanelState.IDLE_IMAGE;

			// The option groups become visible only if the form is already at its expanded height;
			// on first show the height is 48, so they stay hidden.
			mode_MB_radio(Height == min_height);
		}


        /// <summary>
        /// Despite its name, a true argument means the expanded view: it shows the group boxes and
        /// hides the compact USB switch.
        /// </summary>
        private void mode_MB_radio(bool is_reduit)
		{
		//en fonction de l'etat de bouton_agrandir (reduit ou agrandit) on
		// affiche l'affichage étendu du MB (initialisation)

			groupBox2.Visible = is_reduit;
            switch_usb.Visible = !is_reduit;

            if (mode_MPB_ == PanelMode.NONE)
            {
                radiogroup_impulsion.Visible = false;
                radiogroup_emission.Visible = false;
                radiogroup_modelock.Visible = false;
                radiogroup_optimisation.Visible = false;
            }
            else
            {
                // Every PanelMode other than NONE reaches this branch.
                if ((mode_MPB_ == PanelMode.THREE) || (mode_MPB_ == PanelMode.NORMAL) || (mode_MPB_ == PanelMode.THREE_TEMP))
                {
                    radiogroup_impulsion.Visible = is_reduit;
                    radiogroup_emission.Visible = is_reduit;
                    radiogroup_modelock.Visible = is_reduit;
                    radiogroup_optimisation.Visible = is_reduit;
                }
            }
		}

        /// <summary>
        /// Maps a wavelength in nm to a band colour by upper bounds. For example, 532 fails each
        /// test up to "&lt; 535" and gives (0,143,79). Text that is not an integer gives gray.
        /// </summary>
        private Color Fluocolor(String couleur)
        {
            int ncouleur = 0;
            Color newcouleur;
            if (int.TryParse(couleur, out ncouleur))
            {
                if (ncouleur < 400)  
                {
                    newcouleur = Color.FromArgb(205, 182, 213); // mauve (violette) 
                }
                else if (ncouleur < 420)
                {
                    newcouleur = Color.FromArgb(86, 147, 201); // Bleu
                }
                else if (ncouleur < 470)
                {
                    newcouleur = Color.FromArgb(0, 123, 192); // Bleu
                }
                else if (ncouleur < 480)
                {
                    newcouleur = Color.FromArgb(0, 160, 209); // Bleu claire
                }
                else if (ncouleur < 500)
                {
                    newcouleur = Color.FromArgb(0, 146, 188); // Bleu/Vert
                }
                else if (ncouleur < 525)
                {
                    newcouleur = Color.FromArgb(0, 146, 123); // Vert
                }
                else if (ncouleur < 535)
                {
                    newcouleur = Color.FromArgb(0, 143, 79); // Vert plus foncé
                }
                else if (ncouleur < 555)
                {
                    newcouleur = Color.FromArgb(125, 185, 86); // Vert Jaunâtre
                }
                else if (ncouleur < 565)
                {
                    newcouleur = Color.FromArgb(232, 226, 56); // Jaune
                }
                else if (ncouleur < 600)
                {
                    newcouleur = Color.FromArgb(250, 187, 0); // Orangé
                }
                else if (ncouleur < 645)
                {
                    newcouleur = Color.FromArgb(229, 53, 23); // Rouge orangé
                }
                else if (ncouleur < 665)
                {
                    newcouleur = Color.FromArgb(189, 44, 22); // Rouge foncé
                }
                else
                {
                    newcouleur = Color.FromArgb(102, 26, 13); // Rouge très foncé
                }
            }
            else
            {
                newcouleur = Color.Gray;
            }
            return newcouleur;
        }

        #endregion

        #region Envoi et récup des mesures

        // fonction permettant la récupération de la valeur d'une variable de type string
		// qui va gérer l'erreur et la traiter
		private string readValue(string cmd)
		{
			try
			{
				// Prefixes the channel header to the command. A reply containing "USB-OFF" closes
				// the form, but the reply is still returned.
				if (mode == ConnectionKind.mode_LNCC)
				{
					string resp = parent_lncc.Send(entete_lncc + cmd);
					if (resp.Contains("USB-OFF"))
					{
						Close();
					}
					return resp;
				}
			}
			catch
			{
				// Success does not reset this count, so three failures in total, not only in a
				// row, close the window.
				compteur_erreur++;
			}

			if (compteur_erreur > 2)
			{
				try
				{
					Close();
				}
				catch
				{}
			}

			// Returned both after an exception and for any connection mode other than LNCC.
			return "ERREUR COMMANDE ?";
		}

		// fonction permettant la récupération de la valeur des variables format xxx=yyy
		private string readSingleValue(string cmd)
		{
			// Keeps the part after the first '=' and before the first space; for example "P=12 mW"
			// gives "12".
			string resp = readValue(cmd);
			if (resp.Contains("="))
			{
				resp = resp.Split(new string[] { "=" }, StringSplitOptions.None)[1];
			}
			resp = resp.Split(' ')[0];
			return resp;
		}

		// fonction permettant l'extraction de la valeur d'une réponse format xxx=yyy
		private string readSingleValueMPB(string resp)
		{
			// Also cuts an "error" suffix: "X=5error" gives "5". Null gives an empty string.
			if (resp != null)
			{
				if (resp.Contains("="))
				{
					resp = resp.Split(new string[] { "=" }, StringSplitOptions.None)[1];
				}
				if (resp.Contains("error"))
				{
					resp = resp.Split(new string[] { "error" }, StringSplitOptions.None)[0];
				}
				resp = resp.Split(' ')[0];
			}
			else
				return string.Empty;

			return resp;
		}

			// fonction d'enregistrement de la chaine résultat pour le log file
		private void WriteToMesures(string result)
		{
			// Appends only while recording is on, separating entries with ';', so "a" then "b"
			// gives "a;b".
			if (enregistrement)
			{
				if (mesure != string.Empty)
				{
					mesure += ";";
				}
				mesure += result;
			}
		}

		#endregion
			
		#region Interface update
		private bool isOpen()
		{
			if (mode == ConnectionKind.mode_USB)
			{
				return Boxx.IsOpen;
			}
			else if (mode == ConnectionKind.mode_LNCC)
			{
				return true;
			}
			else
			{
				return logon;
			}
		}

        // fonction de mise à jour des données en fonction du process
        public void maj_interface()
        {
            // requete de la source des modules
            string communication = "?AOM" + position_lncc.ToString();
            string reponse = parent_lncc.Send(communication);
            // Detached so that setting the radio and check boxes below does not send ?AOM commands
            // back to the controller.
            radioButton1.CheckedChanged -= maj_mode;
            checkBox2.CheckedChanged -= maj_checkbox2;

            if (reponse.Contains("AOM"))
                reponse = reponse.Split('=')[1];

            // INT selects radioButton3, IN selects radioButton1, and INV selects radioButton1 with
            // the invert box ticked. Any other reply leaves the controls unchanged.
            if (reponse == "INT")
            {
                radioButton3.Checked = true;
                checkBox2.Checked = false;
            }
            else if (reponse == "IN")
            {
                radioButton1.Checked = true;
                checkBox2.Checked = false;
            }
            else if (reponse == "INV")
            {
                radioButton1.Checked = true;
                checkBox2.Checked = true;
            }

            radioButton1.CheckedChanged += maj_mode;
            checkBox2.CheckedChanged += maj_checkbox2;

            // requete de la roue optique
            communication = "?FLTPOS" + position_lncc.ToString();
            reponse = parent_lncc.Send(communication);
            if (reponse.Contains("FLTPOS"))
                reponse = reponse.Split('=')[1];
            radioButton5.CheckedChanged -= radioButton5_CheckedChanged;
            // Any reply other than IN, error text included, selects radioButton6.
            if (reponse == "IN")
            {
                radioButton5.Checked = true;
            }
            else
            {
                radioButton6.Checked = true;
            }
            radioButton5.CheckedChanged += radioButton5_CheckedChanged;

            // requete du modelock
            communication = "?CHMODEL";
            reponse = parent_lncc.Send(communication);
            if (reponse.Contains("CHODELOCK"))
                reponse = reponse.Split('=')[1];
            
            radioButton28.CheckedChanged -= radioButton28_CheckedChanged;
            radioButton27.CheckedChanged -= radioButton27_CheckedChanged;
            radioButton26.CheckedChanged -= radioButton26_CheckedChanged;

            // Only NO, RF and IN select a button; other replies keep the current selection.
            if (reponse == "NO")
            {
                radioButton28.Checked = true;
            }
            else if (reponse == "RF")
            {
                radioButton27.Checked = true;
            }
            else if (reponse == "IN")
            {
                radioButton26.Checked = true;
            }

            radioButton28.CheckedChanged += radioButton28_CheckedChanged;
            radioButton27.CheckedChanged += radioButton27_CheckedChanged;
            radioButton26.CheckedChanged += radioButton26_CheckedChanged;

            // requete de la puissance
            communication = "?CP" + position_lncc.ToString();
            string response2 = parent_lncc.Send(communication);
            double puissance_consigne = 0.0;
            // les nombres à décimale ne sont pas ambigus car il contiennent '.'
            if (response2.Any(c => c == '.'))
                puissance_consigne = Convert.ToDouble(response2,provider);

            trackBar1.Minimum = 0;
            trackBar1.Maximum = max_puissance;
            textBox1.KeyUp -= textBox1_KeyUp;
            trackBar1.ValueChanged -= trackBar1_ValueChanged;
            // The cast truncates while ToString("0") rounds, so 12.7 puts the slider at 12 and
            // shows "13". A value above max_puissance makes the TrackBar throw.
            trackBar1.Value = (int)puissance_consigne;
            textBox1.Text = puissance_consigne.ToString("0", provider);
            trackBar1.ValueChanged += trackBar1_ValueChanged;
            textBox1.KeyUp += textBox1_KeyUp;
        }

        // affiche l'état du mode de commande (USB ou automatique)
        private void bouton_recontact_a_chaud()
        {
            // Mirrors the switch onto the two buttons and the USB icon: green USB when on,
            // orange-red auto when off.
            if (switch_usb.Checked)
            {
                panel_usb.Visible = true;
                bouton_usb.Visible = true;
                bouton_auto.Visible = true;
                bouton_auto.BackColor = SystemColors.Control;
                bouton_usb.BackColor = Color.LightGreen;
                mode_MB_automatique(true);
            }
            else
            {
                panel_usb.Visible = false;
                bouton_usb.Visible = true;
                bouton_auto.Visible = true;
                bouton_auto.BackColor = Color.OrangeRed;
                bouton_usb.BackColor = SystemColors.Control;
                mode_MB_automatique(false);
            }
        }

        // positionne l'interrupteur USB sans déclencher l'envoi de commande
        private void mode_MB_automatique(bool usb)
        {
            // Changes the switch only when its state differs, and detaches its handler meanwhile,
            // so no USB or auto command is sent.
            if ((usb && !switch_usb.Checked) || (!usb && switch_usb.Checked))
            {
                switch_usb.CheckedChanged -= switch_usb_CheckedChanged;
                switch_usb.Checked = usb;
                switch_usb.CheckedChanged += switch_usb_CheckedChanged;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms and records only the time of the last update tick.
            date_debut_maj = DateTime.Now; 
        }

        // fonction type BB pour la fermeture correcte de l'application
        private void BelnetorInterface_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleared before the parent restacks pinned children, so this closing form no longer
            // reports itself as pinned.
            epingle = false;
            (MdiParent as MainWindow).StackPinnedChildren();
        }

        private void bouton_usb_Click(object sender, EventArgs e)
        {
            // An empty header means no channel to address, so nothing is sent.
            if (entete_lncc != String.Empty)
            {
				string cmd = StringDecoder.qb(-414996623);
                readValue(cmd);
                // The switch is set silently first; bouton_recontact_a_chaud then reads it to
                // colour the buttons.
                mode_MB_automatique(true);
                WriteToMesures(cmd);
                bouton_recontact_a_chaud();
            }
        }

        private void bouton_auto_Click(object sender, EventArgs e)
        {
			if (entete_lncc != String.Empty)
			{
				string cmd = StringDecoder.qb(-414996634);
				readValue(cmd);
				mode_MB_automatique(false);
				WriteToMesures(cmd);
				bouton_recontact_a_chaud();
			}
        }

        /// <summary>
        /// Here the user has already flipped the switch, so no silent reset is needed before
        /// refreshing the buttons.
        /// </summary>
        private void switch_usb_CheckedChanged(object sender, EventArgs e)
        {
            if (switch_usb.Checked)
            {
                string cmd = StringDecoder.qb(-414996623);
                readValue(cmd);
                WriteToMesures(cmd);
                bouton_recontact_a_chaud();
            }
            else
            {
                string cmd = StringDecoder.qb(-414996634);
                readValue(cmd);
                WriteToMesures(cmd);
                bouton_recontact_a_chaud();
            }
        }


		// demarrage de l'interface
		private void interface_load(object sender, EventArgs e)
		{
			// Order matters: the timers start, the layout is fixed, and only then are the
			// controller values read into the controls.
			demarrage_timers();
            interface_config();
            maj_interface();
		}

		private void interface_move_mouse_up(object sender, MouseEventArgs e)
		{
			move = false;
		}


        private void BelnetorInterface_MouseDown(object sender, MouseEventArgs e)
        {
			move = true;
			Xpos = e.X;
			Ypos = e.Y;
		}

        private void BelnetorInterface_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            // Draws a 2-pixel border inset by 1 pixel in the band colour, and gives the title
            // label the same colour.
            Rectangle rect = new Rectangle(1, 1, Width - 2, Height - 2);
            Pen pen = new Pen(couleur, 2);
            e.Graphics.DrawRectangle(pen, rect);
            lab_titre.BackColor = couleur;
        }

            // change l'affichage entre étendu et réduit
        private void bouton_agrandir_Click(object sender, EventArgs e)
        {
            // The local is_reduit hides the field of the same name; true here means the window was
            // just expanded.
            if (!loading)
            {
                bool is_reduit = false;

                // Even the 120-pixel expanded height exceeds 100, so collapsing works for every
                // model.
                if (Height > 100)
                {
                    Height = 48;
                    Width = 481;
                    bouton_agrandir.Text = "►";
                    is_reduit = false;
                }
                else
                {
                    Height = min_height;
                    Width = 481;
                    bouton_agrandir.Text = "◀";
                    is_reduit = true;
                }

                Invalidate();
                (MdiParent as MainWindow).StackPinnedChildren();

                // affichage de l'état du module -Total ou réduit)
                mode_MB_radio(is_reduit);
                lab_titre.Focus();
            }
        }

        // verrouille ou déverrouille la position de la fenêtre
        private void bouton_epingle_Click(object sender, EventArgs e)
        {
			MainWindow parent = (MainWindow)MdiParent;
			epingle = !epingle;
			// Unpinning centres the window in the parent. For example, a 1000×600 parent and a
			// 481×48 form give (259, 276), since integer division drops the half.
			if (!epingle)
				Location = new Point((parent.Width - Width) / 2, (parent.Height - Height) / 2);
			parent.StackPinnedChildren();
			lab_titre.Focus();
        }

		private void interface_resizeEnd(object sender, EventArgs e)
		{}

		private void interface_resize(object sender, EventArgs e)
		{}

		private void bouton_fermer_Click(object sender, EventArgs e)
		{
			Close();
		}

        private void Histoire_MouseMove(object sender, MouseEventArgs e)
        {
            // Pinned windows ignore drags. For example, pressing at X=10 and moving to X=25 shifts
            // Left by 15.
            if (move && !epingle)
            {
                int newY = Top + (e.Y - Ypos);
                int newX = Left + (e.X - Xpos);
                Location = new Point(newX, newY);
            }
        }
        #endregion

        #region Interface


        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // The typed text is sent as it is, then maj_interface reads back the setpoint so
                // the slider and box match what the controller kept.
                string communication = "?CP" + position_lncc + "=" + textBox1.Text;
                parent_lncc.Send(communication);
                maj_interface();
            }
        }

        private void trackBar1_MouseUp(object sender, MouseEventArgs e)
        {
            // Sent only on mouse release, since ValueChanged updates only the text box, so a drag
            // sends one command.
            string communication = "?CP" + position_lncc + "=" + trackBar1.Value;
            parent_lncc.Send(communication);
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                textBox1.Text = trackBar1.Value.ToString("0", provider);
            }
            catch { }
        }

        // fonctions de modification de la source
        private void maj_mode(object sender, EventArgs e)
        {
			// radioButton3 has no handler; choosing it unchecks radioButton1, which fires this
			// method and sends INT.
			if (radioButton1.Checked)
			{
				if (checkBox2.Checked)
				{
					parent_lncc.Send("?AOM" + position_lncc.ToString() + "=INV");
				}
				else
				{
					parent_lncc.Send("?AOM" + position_lncc.ToString() + "=IN");
				}
			}
			else
			{
				parent_lncc.Send("?AOM" + position_lncc.ToString() + "=INT");
			}
        }

        // mode IN/INV
        private void maj_checkbox2(object sender, EventArgs e)
        {
			// Same mapping as maj_mode, so ticking invert while the internal source is selected
			// sends INT again.
			if (radioButton1.Checked)
			{
				if (checkBox2.Checked)
				{
					parent_lncc.Send("?AOM" + position_lncc.ToString() + "=INV");
				}
				else
				{
					parent_lncc.Send("?AOM" + position_lncc.ToString() + "=IN");
				}
			}
			else
			{
				parent_lncc.Send("?AOM" + position_lncc.ToString() + "=INT");
			}
        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
			// radioButton6 has no handler; selecting it unchecks radioButton5, which fires this
			// method and sends OUT.
			if (radioButton5.Checked)
			{
				parent_lncc.Send("?FLTPOS" + position_lncc.ToString() + "=IN");
			}
			else
			{
				parent_lncc.Send("?FLTPOS" + position_lncc.ToString() + "=OUT");
			}
        }

        private void radioButton28_CheckedChanged(object sender, EventArgs e)
        {
			// Radio changes fire on both the button losing and the button gaining the check, so
			// only the newly checked one sends, then re-reads all values.
			if (radioButton28.Checked)
			{
				parent_lncc.Send(StringDecoder.qb(-414996700));
				maj_interface();
			}
        }

        private void radioButton27_CheckedChanged(object sender, EventArgs e)
        {
			if (radioButton27.Checked)
			{
				parent_lncc.Send(StringDecoder.qb(-414996521));
				maj_interface();
			}
        }

        private void radioButton26_CheckedChanged(object sender, EventArgs e)
        {
			if (radioButton26.Checked)
			{
				parent_lncc.Send(StringDecoder.qb(-414996534));
				maj_interface();
			}
        }
		#endregion
    }
}
