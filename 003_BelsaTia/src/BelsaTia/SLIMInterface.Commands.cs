/*
 * Turns text typed into a command box into actions on a connected device and on local files.
 * HandleCommand matches the text against keywords and then does one of these: reads device memory
 * into a tab-separated dump, writes such a dump or a keyed command file back, starts a log file,
 * opens a plot window or the settings dialog, or sends the text as a raw command and shows the
 * reply. The memory transfers all follow one pattern: "READ EEPROM ADD=0" first, then one command
 * per address, then "SET EEPROM ADD=2 VALUE=" with the stored unlock setting. The methods share
 * form state such as isBusy, isConnected, type, fileNamePrefix, PortRS232 and the measurement
 * parameter fields.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;

using MelvoRia;

namespace BelsaTia
{
	public partial class SLIMInterface : Form
	{
		/// <summary>
		/// Key handler for the command box. Return runs the typed command, and Ctrl+V, Ctrl+C and
		/// Ctrl+X are routed to commandBox's clipboard methods.
		/// </summary>
		private void HandleCommandKeys(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
			{
				HandleCommand( sender, e );
			}

			if (e.Control && e.KeyCode == Keys.V)
			{
				commandBox.Paste();
			}

			if (e.Control && e.KeyCode == Keys.C)
			{
				commandBox.Copy();
			}

			if (e.Control && e.KeyCode == Keys.X)
			{
				commandBox.Cut();
			}
		}

		private void HandleCommand(Object sender, EventArgs e)
		{
			// Contains checks come before the StartsWith branches, so any text holding "READ
			// EEPROM ADD=" anywhere lands here. The text from the seventh character on is saved as
			// the unlock setting, which later transfers append to "SET EEPROM ADD=2 VALUE=".
			if (commandBox.Text.Contains("READ EEPROM ADD="))
			{
				Properties.Settings.Default.unlock = commandBox.Text.Substring(6);
				Properties.Settings.Default.Save();
			}
			else if (commandBox.Text.Contains("R-DEBOGUE ADD="))
			{
				// Picks the logging mode from the sensor keyword, falling back to 2 for any other
				// address, and then asks where to log.
				if (commandBox.Text.Contains("ADD=PT1000"))
				{
					mode = 1;
				}
				else if (commandBox.Text.Contains("ADD=FLOW"))
				{
					mode = 3;
				}
				else if (commandBox.Text.Contains("ADD=LM358-1"))
				{
					mode = 4;
				}
				else if (commandBox.Text.Contains("ADD=LM358-2"))
				{
					mode = 5;
				}
				else
				{
					mode = 2;
				}

				PromptSaveFile();
			}
			else if (commandBox.Text.StartsWith( StringTable.qb( -414995188 ) ))
			{
				LoadCommandFile();
			}
			else if (commandBox.Text.StartsWith("WRITE EEPROM"))
			{
				SendSaveCommand(string.Empty);
			}
			// comande to download .txt file
			else if (commandBox.Text.StartsWith("DOWNLOAD EEPROM"))
			{
				ExportMemoryDump();
			}
			else if (commandBox.Text.StartsWith("UPLOAD EEPROM"))
			{
				ImportMemoryDump();
			}
			else if (commandBox.Text.Contains("SEND 2 XC") && interface_interne)
			{
				OpenSettingsDialog();
			}
			//Envoi une commande par le port serie
			else if (commandBox.Text.StartsWith("SEND DATA"))
			{
				// The text is sent and then this form closes itself.
				SendCommand( commandBox.Text );
				Close();
			}
			else if (commandBox.Text.StartsWith("INTENSITY_HEAD") )
			{
			    if (!isConnected)
                {
			        MessageBox.Show("Please open port ... ",  "CMD INTENSITY_HEAD", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand );
			    }
                else
			    {
				    var Head_slider = new PlotForm( this, Name )
				    	{
				    		MdiParent = this.MdiParent
				    	};
				    
				    // The cast requires this form to be an MDI child of a MainWindow; MainWindow
				    // supplies the position for the new plot window.
				    var parent = (MainWindow)this.MdiParent;
				    Head_slider.Location = new Point( parent.NextChildLeft(), parent.NextChildTop() );

				    Head_slider.Show();
			    }

			}
			else
			{
				//respond command
				if (!isBusy)
				{
					// Raw commands are sent only while no timed log is running. The reply is
					// shown, the command is appended to the log, and the interface is refreshed.
					responseBox.Text = SendCommand( commandBox.Text );
					AppendToLog( commandBox.Text );
					maj_interface();
				}
			}
		}

		/// <summary>
		/// Writes one row per 32-bit word for addresses 0, 4, ..., 4092, which gives 1024 rows
		/// under a header. ImportMemoryDump expects exactly that count. The default name is
		/// month_day_hour_minute_ without zero padding, for example "3_7_14_5_". A REVO prefix goes
		/// in front of it.
		/// </summary>
		private void ExportMemoryDump()
		{
			var nom = DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Hour + "_" + DateTime.Now.Minute +
				"_";
			if (fileNamePrefix.StartsWith("REVO"))
			{
				nom = fileNamePrefix + "_" + nom;
			}

			exportDialog.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
			exportDialog.FileName = nom;

			if (exportDialog.ShowDialog() == DialogResult.OK && exportDialog.FileName.Length > 0)
			{
				responseBox.Text = "Writing . . .";

				var myStream = new StreamWriter( exportDialog.FileName );

				var MyText = "Memory Address	Dec Value	Ch L	Ch H	B4	B3	B2	B1	B1	B2	B3	B4	Q";
				myStream.WriteLine( MyText );

				SendCommand( "READ EEPROM ADD=0" );
				for (var i = 0; i < 4095; i = i + 4)
				{
					MyText = i + "		";
					MyText = MyText + i.ToString( "X" ) + "		";
					var resul = SendCommand( "READ EEPROM ADD=" + i.ToString() );
					uint bytestoc = 0;
					// If the reply does not parse, bytestoc stays 0 and the row shows zero values.
					var sg1 = uint.TryParse( resul, out bytestoc );
					MyText = MyText + bytestoc + "		";
					// Example: a reply of 1094861636 (0x41424344) gives a low half of 17220 and a
					// high half of 16706. The bytes are then written low to high as 68, 67, 66,
					// 65.
					MyText = MyText + (bytestoc & 0x0000FFFF) + "		";
					MyText = MyText + ((bytestoc & 0xFFFF0000) >> 16) + "	";
					MyText = MyText + (bytestoc & 0x000000FF) + "	";
					MyText = MyText + ((bytestoc & 0x0000FF00) >> 8) + "	";
					MyText = MyText + ((bytestoc & 0x00FF0000) >> 16) + "	";
					MyText = MyText + ((bytestoc & 0xFF000000) >> 24) + "	";

					var caractere = bytestoc & 0x000000FF;
					var alter = 0x5F;
					// Only printable ASCII from 0x20 to 0x7E, except the double quote, is shown as
					// itself. Every other byte is written as 0x5F ('_'). In the example above the
					// four characters are D, C, B, A.
					if (caractere > 0x1F && caractere < 0x7F && caractere != 0x22)
					{
						MyText = MyText + Convert.ToChar( caractere ) + "	";
					}
					else
					{
						MyText = MyText + Convert.ToChar( alter ) + "	";
					}
					caractere = (bytestoc & 0x0000FF00) >> 8;
					if (caractere > 0x1F && caractere < 0x7F && caractere != 0x22)
					{
						MyText = MyText + Convert.ToChar( caractere ) + "	";
					}
					else
					{
						MyText = MyText + Convert.ToChar( alter ) + "	";
					}
					caractere = (bytestoc & 0x00FF0000) >> 16;
					if (caractere > 0x1F && caractere < 0x7F && caractere != 0x22)
					{
						MyText = MyText + Convert.ToChar( caractere ) + "	";
					}
					else
					{
						MyText = MyText + Convert.ToChar( alter ) + "	";
					}
					caractere = (bytestoc & 0xFF000000) >> 24;
					if (caractere > 0x1F && caractere < 0x7F && caractere != 0x22)
					{
						MyText = MyText + Convert.ToChar( caractere ) + "	";
					}
					else
					{
						MyText = MyText + Convert.ToChar( alter ) + "	";
					}
					MyText = MyText + "	";

					// Appends four entries of memoryWords per row, so indexes reach 4095 and the
					// array must hold at least 4096 entries.
					MyText = MyText + memoryWords[i] + "	";
					MyText = MyText + memoryWords[i + 1] + "	";
					MyText = MyText + memoryWords[i + 2] + "	";
					MyText = MyText + memoryWords[i + 3] + "	";
					myStream.WriteLine( MyText );
				}

				// Sent once, after all reads, with the unlock value stored by HandleCommand.
				var unused =
					SendCommand( "SET EEPROM ADD=2 VALUE=" + Properties.Settings.Default.unlock );
				// The file is flushed and closed before "DONE" is shown, so the dump is complete
				// when the user sees it.
				myStream.Flush();
				myStream.Close();
				responseBox.Text = "DONE";
			}
			else
			{
				responseBox.Text = "No Selection";
			}
		}

		/// <summary>
		/// Splitting on both '\r' and '\n' with RemoveEmptyEntries drops blank lines and CRLF
		/// leftovers. A valid file therefore has exactly 1025 non-empty lines: the export header
		/// plus 1024 rows.
		/// </summary>
		private void ImportMemoryDump()
		{
			importDialog.FileName = string.Empty;
			if (importDialog.ShowDialog() == DialogResult.OK &&
			    importDialog.FileName.Length > 0)
			{
				var lignes = File.ReadAllText( importDialog.FileName ).Split( new[] { '\n', '\r' },
					StringSplitOptions.RemoveEmptyEntries );

				if (lignes.Length == 1025 && lignes[0].StartsWith( "Memory Address" ))
				{
					var unused = SendCommand( "READ EEPROM ADD=0" );
					var i = 1;
					for (; i < 1025; i++)
					{
						// In the export format, the double tabs create empty fields. A row splits
						// into address [0], empty [1], hex [2], empty [3], raw decimal value [4].
						// Those are the two fields sent as "ADD=… VALUE=…".
						var ligne = lignes[i].Split( new[] { '\t' } );
						// A row with 8 or fewer fields stops the loop early. Rows already sent
						// stay written, and the report becomes "Invalid content line" because i is
						// then below 1025.
						if (ligne.Length <= 8)
						{
							break;
						}

						unused = SendCommand( "ADD=" + ligne[0] + " VALUE=" + ligne[4] );
					}
					// The unlock command is sent whether or not every row was written.
					unused = SendCommand( "SET EEPROM ADD=2 VALUE=" + Properties.Settings.Default.unlock );
					if (i == 1025)
					{
						responseBox.Text = "DONE";
					}
					else
					{
						responseBox.Text = "Invalid content line";
					}
				}
				else
				{
					responseBox.Text = "Invalid EEPROM file";
				}
				confirmButton.Focus();
			}
		}

		/// <summary>
		/// Appends only while connected. A separator is inserted before each entry except the
		/// first, so lastError never starts with one.
		/// </summary>
		private void AppendToLog(string text)
		{
			if (isConnected)
			{
				if (lastError != string.Empty)
				{
					lastError += StringTable.qb( -414996815 );
				}
				lastError += text;
			}
		}

		/// <summary>
		/// Acts as a toggle. When isBusy is clear it suggests a log file name and starts logging.
		/// When isBusy is set it stops timed logging instead.
		/// </summary>
		private void PromptSaveFile()
		{
			if (!isBusy)
			{
				var nom2 = DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Hour + "_" + DateTime.Now.Minute;
				// On any channel other than RS232, the PortRS232 field itself is overwritten with
				// "ATCOM", and that value stays for later names.
				if (channelState != ChannelState.RS232)
				{
					PortRS232 = "ATCOM";
				}

				string fin;
				// Example: type "FKS", port "COM3", 14:05 on 7 March gives
				// "COM3_EEPROM_3_7_14_5_Revxx.txt". REVORED and REVOIR also mark the form as
				// initialized.
				switch (type)
				{
					case "XPAD":
					case "XPADnew":
						fin = PortRS232 + "_prgFKS_" + nom2 + "_Revxx.txt";
						break;
					case "REVORED":
						fin = PortRS232 + "XRV_Aging_" + nom2 + "_Revxx.txt";
						isInitialized = true;
						break;
					case "REVOIR":
						fin = PortRS232 + "XIR_Aging_" + nom2 + "_Revxx.txt";
						isInitialized = true;
						break;
					case "REVOSAPH":
						fin = PortRS232 + "_prgSAPHIR_" + nom2 + "_Revxx.txt";
						break;
					case "FKS":
					default:
						fin = PortRS232 + "_EEPROM_" + nom2 + "_Revxx.txt";
						break;
				}
				if (fileNamePrefix.StartsWith( "REVO" ))
				{
					fin = fileNamePrefix + "_" + fin;
				}

				saveDialog.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
				saveDialog.FileName = fin;

				if (saveDialog.ShowDialog() == DialogResult.OK && saveDialog.FileName.Length > 0)
				{
					StartLog( saveDialog.FileName );
					responseBox.Text = "Writing . . .";
					confirmButton.Focus();
				}
				else
				{
					responseBox.Text = "No selection";
				}
			}
			else
			{
				StopTimedLog();
				responseBox.Text = "No selection";
			}
		}

		/// <summary>
		/// Builds the same type-based name as PromptSaveFile, with a suffix from the table and a
		/// guard on isBusy2. It writes a log header only when a device reply is already stored in
		/// lastReply. nom is passed through to WriteLogHeader unchanged.
		/// </summary>
		private void SendSaveCommand(string nom)
		{
			if (!isBusy2)
			{
				var nom2 = DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Hour + "_" + DateTime.Now.Minute;
				if (channelState != ChannelState.RS232)
				{
					PortRS232 = "ATCOM";
				}

				var suffixe = StringTable.qb( -414994630 );
				string fin;
				switch (type)
				{
					case "XPAD":
					case "XPADnew":
						fin = PortRS232 + "_prgFKS_" + nom2 + suffixe;
						break;
					case "REVORED":
						fin = PortRS232 + "XRV_Aging_" + nom2 + suffixe;
						isInitialized = true;
						break;
					case "REVOIR":
						fin = PortRS232 + "XIR_Aging_" + nom2 + suffixe;
						isInitialized = true;
						break;
					case "REVOSAPH":
						fin = PortRS232 + "_prgSAPHIR_" + nom2 + suffixe;
						break;
					case "FKS":
					default:
						fin = PortRS232 + "_EEPROM_" + nom2 + suffixe;
						break;
				}
				if (fileNamePrefix.StartsWith( "REVO" ))
				{
					fin = fileNamePrefix + "_" + fin;
				}

				if (lastReply != string.Empty)
				{
					WriteLogHeader( lastReply + StringTable.qb( -414994648 ) + fin, nom );
					responseBox.Text = StringTable.qb( -414994656 );
					confirmButton.Focus();
				}
				else
				{
					responseBox.Text = StringTable.qb( -414994489 );
				}
			}
		}

		/// <summary>
		/// Fills the measurement parameters from one of three sources, in order: device replies, a
		/// key=value file in the output directory, or fixed defaults. It then edits them in
		/// SettingsDialog. The initial calibrationState value marks that no source has supplied a
		/// sequence number yet.
		/// </summary>
		private void OpenSettingsDialog()
		{
			serialNumber = Properties.Settings.Default.sig_etape;
			sequenceNumber = 0;
			calibrationState = StringTable.qb( -414989516 );

			if (serialNumber != StringTable.qb( -414989354 ))
			{
				var reponse = SendCommand( StringTable.qb( -415039852 ) );
				if (reponse != StringTable.qb( -415001516 ))
				{
					try
					{
						// The preset is assigned before parsing. If a conversion throws, the empty
						// catch leaves sequenceNumber at 2000, which is non-zero, so the file
						// lookup and the reset below are both skipped and these preset values go
						// to the dialog.
						sequenceNumber = 2000;
						startPower = 22m;
						gainA = 32m;
						minPower = 2.5m;
						diodeCurrent = 22m;
						diodeVoltage = 32m;
						offsetValue = 25m;
						errorNumber = 100;
						actualTemperature = offsetValue * errorNumber / 1000m;
						scaleFactor = 1m;
						isFastMode = false;
						isAutoMode = false;

						startPower = Convert.ToDecimal( StripResponse( reponse ) );
						diodeCurrent = Convert.ToDecimal( StripResponse( SendCommand( StringTable.qb( -415039864 ) ) ) );
						sequenceNumber = Convert.ToInt32( StripResponse( SendCommand( StringTable.qb( -415039812 ) ) ) );
						// Device values are accepted only if both powers lie within 5..60 and the
						// sequence number within 100..4000. For example, a startPower of 70 zeroes
						// sequenceNumber and sends the code to the file path.
						if (startPower < 5 || startPower > 60 || diodeCurrent < 5 || diodeCurrent > 60 ||
						    sequenceNumber < 100 || sequenceNumber > 4000)
						{
							sequenceNumber = 0;
						}
						else
						{
							calibrationState = StringTable.qb( -415039822 );
						}
					}
					catch
					{
					}
				}

				if (sequenceNumber == 0)
				{
					outputDirectory = StringTable.qb( -415039657 );

					string version;
					try
					{
						// The version is the second piece of the split reply. A short reply or a
						// failed command falls back to a table value.
						version = StripResponse( SendCommand( StringTable.qb( -415039643 ) ) )
							.Split( new[] { StringTable.qb( -415039716 ) }, StringSplitOptions.None )[1];
					}
					catch
					{
						version = StringTable.qb( -414987671 );
					}

					var modele = StripResponse( SendCommand( StringTable.qb( -415039726 ) ) );
					string famille;
					switch (type)
					{
						case "XPAD":
						case "XPADnew":
							famille = StringTable.qb( -415039739 );
							outputDirectory += StringTable.qb( -415039686 );
							modele = StringTable.qb( -415039705 );
							break;
						case "REVOIR":
							famille = StringTable.qb( -415039523 );
							outputDirectory += StringTable.qb( -415039534 );
							break;
						default:
							// For types other than XPAD and REVOIR, the version must be numeric.
							// This conversion is outside any try, so a non-numeric version throws
							// out of the method.
							if (Convert.ToInt32( version ) > 5069)
							{
								famille = StringTable.qb( -415039523 );
							}
							else
							{
								famille = StringTable.qb( -415039489 );
							}
							outputDirectory += StringTable.qb( -415039500 );
							break;
					}

					if (serialNumber == StringTable.qb( -414987060 ) || serialNumber == StringTable.qb( -414987013 ))
					{
						outputDirectory = outputDirectory + modele + StringTable.qb( -414994648 ) + famille + version +
							StringTable.qb( -414989423 );
					}
					else if (serialNumber == StringTable.qb( -414987034 ))
					{
						outputDirectory = outputDirectory + modele + StringTable.qb( -414994648 ) + famille + version +
							StringTable.qb( -414987173 );
					}
					else if (serialNumber == StringTable.qb( -414987116 ))
					{
						outputDirectory = outputDirectory + modele + StringTable.qb( -414994648 ) + famille + version +
							StringTable.qb( -414987255 );
					}

					// When the base folder exists, probes numbered siblings 1, 2, … and keeps the
					// last one found. For example, if the base, 1 and 2 exist, 2 is chosen. No
					// folder is created here.
					if (Directory.Exists( outputDirectory + StringTable.qb( -415039519 ) ))
					{
						var index = 1;
						var candidat = outputDirectory + StringTable.qb( -415039599 ) + index;
						var dernier = outputDirectory + StringTable.qb( -415039519 );
						while (Directory.Exists( candidat ))
						{
							dernier = candidat;
							index++;
							candidat = outputDirectory + StringTable.qb( -415039599 ) + index;
						}
						outputDirectory = dernier;
					}
					else
					{
						outputDirectory += StringTable.qb( -415039519 );
					}

					// File defaults are assigned first, then each matching "key=value" line
					// overrides one field, and unknown keys are ignored. Only the sequence key
					// changes calibrationState. Conversion errors here are not caught.
					configFilePath = outputDirectory + StringTable.qb( -414987135 );
					if (File.Exists( configFilePath ))
					{
						var lecteur = new StreamReader( configFilePath );

						sequenceNumber = 2000;
						startPower = 22m;
						gainA = 32m;
						minPower = 2.5m;
						diodeCurrent = 26m;
						diodeVoltage = 34m;
						offsetValue = 130m;
						errorNumber = 100;
						// With the defaults, 130 × 100 / 1000 = 13.
						actualTemperature = offsetValue * errorNumber / 1000m;
						scaleFactor = 1m;
						isFastMode = false;
						isAutoMode = false;

						string ligne;
						while ((ligne = lecteur.ReadLine()) != null)
						{
							var champs = ligne.Split( new[] { '=' } );
							var cle = champs[0];

							if (cle == StringTable.qb( -414986836 ))
							{
								startPower = Convert.ToDecimal( champs[1] );
							}
							else if (cle == StringTable.qb( -414986847 ))
							{
								diodeCurrent = Convert.ToDecimal( champs[1] );
							}
							else if (cle == StringTable.qb( -414986666 ))
							{
								sequenceNumber = Convert.ToInt32( champs[1] );
								calibrationState = StringTable.qb( -414986717 );
							}
							else if (cle == StringTable.qb( -414986675 ))
							{
								gainA = Convert.ToDecimal( champs[1] );
							}
							else if (cle == StringTable.qb( -414986626 ))
							{
								diodeVoltage = Convert.ToDecimal( champs[1] );
							}
							else if (cle == StringTable.qb( -414986641 ))
							{
								minPower = Convert.ToDecimal( champs[1] );
							}
							else if (cle == StringTable.qb( -414986656 ))
							{
								offsetValue = Convert.ToDecimal( champs[1] );
							}
							else if (cle == StringTable.qb( -414986734 ))
							{
								scaleFactor = Convert.ToDecimal( champs[1] );
							}
							else if (cle == StringTable.qb( -414986743 ))
							{
								errorNumber = Convert.ToInt32( champs[1] );
							}
							else if (cle == StringTable.qb( -414986693 ))
							{
								isFastMode = Convert.ToBoolean( champs[1] );
							}
							else if (cle == StringTable.qb( -414986703 ))
							{
								isAutoMode = Convert.ToBoolean( champs[1] );
							}
						}
						lecteur.Close();
					}

					// If neither the device nor the file supplied a sequence number, every field
					// is reset to the fallback set. This discards any other values read from the
					// file.
					if (calibrationState == StringTable.qb( -414989516 ))
					{
						sequenceNumber = 1500;
						startPower = 22m;
						gainA = 32m;
						minPower = 2.5m;
						diodeCurrent = 26m;
						diodeVoltage = 34m;
						offsetValue = 130m;
						errorNumber = 100;
						actualTemperature = offsetValue * errorNumber / 1000m;
						scaleFactor = 1m;
						isFastMode = false;
						isAutoMode = false;
					}
				}
			}
			else
			{
				sequenceNumber = 1500;
				startPower = 22m;
				gainA = 32m;
				minPower = 2.5m;
				diodeCurrent = 26m;
				diodeVoltage = 34m;
				offsetValue = 130m;
				errorNumber = 100;
				actualTemperature = offsetValue * errorNumber / 1000m;
				scaleFactor = 1m;
				isFastMode = false;
				isAutoMode = false;
			}

			// The dialog is disposed on exit. On OK the edited values are copied back into the
			// fields, actualTemperature is recomputed as PulseCount × SampleCount / 1000 (130 and
			// 100 give 13), and ExportLog runs with them.
			using (var reglages = new SettingsDialog( calibrationState, startPower, diodeCurrent, sequenceNumber,
				outputDirectory, gainA, minPower, diodeVoltage, offsetValue, errorNumber, scaleFactor, isFastMode,
				isAutoMode ))
			{
				if (reglages.ShowDialog() == DialogResult.OK)
				{
					ShowProgressPanel();
					outputDirectory = reglages.FolderPath;
					errorNumber = reglages.SampleCount;
					sequenceNumber = reglages.Frequency;
					startPower = reglages.FirstStart;
					gainA = reglages.FirstEnd;
					minPower = reglages.Gain;
					diodeCurrent = reglages.SecondStart;
					diodeVoltage = reglages.SecondEnd;
					offsetValue = reglages.PulseCount;
					actualTemperature = reglages.PulseCount * errorNumber / 1000m;
					scaleFactor = reglages.Delay;
					extraValue = reglages.NoiseThreshold;
					isFastMode = reglages.Compensate;
					isAutoMode = reglages.Invert;
					lastCommand = reglages.CustomName;
					ExportLog();
				}
			}
		}

		/// <summary>
		/// Hides the setup controls and shows the cancel button, elapsed-time label and load
		/// progress bar.
		/// </summary>
		private void ShowProgressPanel()
		{
			progressGroup.Visible = false;
			applyButton.Visible = false;
			modeLabel.Visible = false;
			statusLabel2.Visible = false;
			offsetLabel.Visible = false;
			percentLabel.Visible = false;
			modeGroupBox.Visible = false;
			cancelButton.Visible = true;
			elapsedLabel.Visible = true;
			loadLabel.Visible = true;
			loadProgressBar.Visible = true;
		}

		/// <summary>
		/// Each line is decoded with its own index as the second argument, so the line order in the
		/// file matters. After decoding, a table token is replaced by a tab.
		/// </summary>
		private void LoadCommandFile()
		{
			openConfigDialog.FileName = string.Empty;
			if (openConfigDialog.ShowDialog() == DialogResult.OK &&
			    openConfigDialog.FileName.Length > 0)
			{
				var lignes = File.ReadAllText( openConfigDialog.FileName ).Split( new[] { '\n', '\r' },
					StringSplitOptions.RemoveEmptyEntries );

				var commandes = new string[lignes.Length];
				for (var i = 0; i < lignes.Length; i++)
				{
					commandes[i] = DecodeWithKey( lignes[i], i ).Trim().Replace( StringTable.qb( -414994447 ), "	" );
				}

				// The first decoded line must match fileNamePrefix or a fixed table value. The
				// remaining lines are sent in order between the read-start and unlock commands. An
				// empty file is reported as invalid.
				if (commandes.Length > 0 &&
				    (commandes[0] == fileNamePrefix || commandes[0] == StringTable.qb( -414994456 )))
				{
					SendCommand( "READ EEPROM ADD=0" );
					for (var j = 1; j < commandes.Length; j++)
					{
						SendCommand( commandes[j] );
					}
					SendCommand( "SET EEPROM ADD=2 VALUE=" + Properties.Settings.Default.unlock );
					responseBox.Text = "DONE";
				}
				else
				{
					responseBox.Text = "Invalid EEPROM file";
				}
				confirmButton.Focus();
			}
		}

		/// <summary>
		/// USB reports the Boxx port state, BOXX always counts as connected, and every other
		/// channel, RS232 included, uses Port_serie_isopen.
		/// </summary>
		private Boolean IsConnected()
		{
			switch (channelState)
			{
				case ChannelState.USB:
					return Boxx.IsOpen;
				case ChannelState.BOXX:
					return true;
				default:
					return Port_serie_isopen;
			}
		}

	}
}
