/*
 * Refreshes the form's controls from a connected device. maj_interface queries the device through
 * SendCommand, and through parent_lncc.Send in some modes, then parses the replies into track bar,
 * label, radio button and checkbox states. RefreshDisplay works mostly from the cached replies in
 * defaultAnswers and tab_rx_int and sets panel visibility, colours and buttons for the reported
 * state. Both detach event handlers before setting Checked in code and reattach them afterwards,
 * so a display update does not send a command back. commandIndex and retryCount are written by
 * maj_interface and read by RefreshDisplay's scale arithmetic, and the tick handler runs the state
 * machine and script step when their busy flags are set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MelvoRia;
using VerticalProgressBar;
using JCS;
using ZedGraph;

namespace BelsaTia
{
	public partial class SLIMInterface : Form
	{
		/// <summary>
		/// Queries the device and updates the setpoint controls, emission switch and mode radio
		/// buttons; it does nothing unless IsConnected returns true.
		/// </summary>
		public void maj_interface()
		{
			if (IsConnected())
			{
				// The timer status label shows a fixed text only when this reply equals one
				// specific reply; any other reply clears it.
				if (SendCommand(StringDecoder.qb(-415039614)) == StringDecoder.qb(-414996764)) timerStatusLabel.Text = StringDecoder.qb(-415003347);
				else timerStatusLabel.Text = string.Empty;
				
				string str1, strc, str2;
				// Sample index 19 takes its value from a separate reading and skips all the
				// setpoint and scale logic in the else block.
				if (sampleIndex == 19)
				{
					str2 = SendCommand(StringDecoder.qb(-414992444));
					// Takes the second space-separated token and then its integer part, so a reply
					// like "P 42.7" gives "42". If the reply has no second token, the index
					// exception is caught and a fallback string is used instead.
					try {str2 = str2.Split(new char[] { ' ' })[1];}
					catch {str2 = StringDecoder.qb(-414996442);}
					str2 = str2.Split(new char[] {'.'})[0];
					try
					{
						// A non-numeric token or a value outside either control's Minimum..Maximum
						// throws. The catch then resets both controls to 0, even if the first
						// assignment succeeded.
						powerTrackBar.Value = System.Convert.ToInt32(str2);
						verticalTemperatureBar.Value = System.Convert.ToInt32(str2);
					}
					catch
					{
						powerTrackBar.Value = 0;
						verticalTemperatureBar.Value = 0;
					}
					setpointLabel.Text = powerTrackBar.Value.ToString();
					scaleLabel.Text = verticalTemperatureBar.Value.ToString();
					
					powerTrackBar.Visible = true;
					maxLabel.Visible = true;
					setpointLabel.Visible = true;
					scaleLabel.Text = StringDecoder.qb(-414997854);
				}
				else
				{
					// retryCount is read from a command chosen by interface_uv, taking the token
					// after the first space or dot. Any parse failure sets it to 100, which the
					// arithmetic below uses as a percentage factor.
					if (interface_interne)
					{
						try
						{
							string ligne;
							if (interface_uv) ligne = SendCommand(StringDecoder.qb(-414987467));
							else ligne = SendCommand(StringDecoder.qb(-414992409));
							ligne = ligne.Split(new char[] { ' ', '.' })[1];
							retryCount = System.Convert.ToInt32(ligne, numberFormat);
						}
						catch {retryCount = 100;}
					}

					// When initialized, the displayed setpoint (strc) and the value compared below
					// (str1) come from two different commands; otherwise both hold the same reply.
					if (isInitialized)
					{
						scaleLabel.Text = StringDecoder.qb(-414997854);
						strc = SendCommand(StringDecoder.qb(-414994536));
						str1 = SendCommand(StringDecoder.qb(-414992691));
					}
					else
					{
						scaleLabel.Text = StringDecoder.qb(-414996807);
						str1 = SendCommand(StringDecoder.qb(-414992691));
						strc = str1;
					}
					
					// The Tight flag is checked before Scanning and before the str1 test, so it
					// wins when several apply. The reading goes through parent_lncc with a command
					// chosen by temperatureReading.
					if ((monitorData & DisplayFlags.Tight) == DisplayFlags.Tight)
					{
						if (temperatureReading == 1) strc = parent_lncc.Send(StringDecoder.qb(-414994536));
						else strc = parent_lncc.Send(StringDecoder.qb(-414994546));
						
						scaleTrackBar.Enabled = true;
						calibrationTextBox.Enabled = true;
						
						scaleTrackBar.Minimum = 0;
						scaleTrackBar.Maximum = maxPower;
						// Uses the leading integer token; a parse failure or an out-of-range value
						// pins the bar at maxPower, its own maximum.
						try {scaleTrackBar.Value = System.Convert.ToInt32(strc.Split(new char[] { '.', ' ', '%' })[0]);}
						catch {scaleTrackBar.Value = maxPower;}
						
						calibrationTextBox.Text = strc;
						verticalTemperatureBar.Maximum = maxPower;
					}
					else if ((monitorData & DisplayFlags.Scanning) == DisplayFlags.Scanning)
					{
						// In Scanning mode, position_lncc is appended to the query so the reading
						// is for that position.
						strc = parent_lncc.Send(StringDecoder.qb(-414996668) + position_lncc.ToString());
						
						scaleTrackBar.Enabled = true;
						calibrationTextBox.Enabled = true;
						
						scaleTrackBar.Minimum = 0;
						scaleTrackBar.Maximum = maxPower;
						try {scaleTrackBar.Value = System.Convert.ToInt32(strc.Split(new char[] { '.', ' ', '%' })[0]);}
						catch {scaleTrackBar.Value = maxPower;}
						
						calibrationTextBox.Text = strc;
						verticalTemperatureBar.Maximum = maxPower;
					}
					else if (str1 == StringDecoder.qb(-415001516))
					{
						// This reply value disables manual adjustment and pins the bar at its
						// maximum. The maximum uses commandIndex as it was left by an earlier
						// update, because it is not re-read on this path.
						scaleTrackBar.Enabled = false;
						if (isInitialized)
						{
							verticalTemperatureBar.Maximum = retryCount + commandIndex;
							scaleTrackBar.Maximum = retryCount + commandIndex;
						}
						else scaleTrackBar.Maximum = 100 + commandIndex;
						scaleTrackBar.Value = scaleTrackBar.Maximum;
						calibrationTextBox.Enabled = false;
					}
					else
					{
						// commandIndex is taken from the token after the first separator, and only
						// values 100..125 are accepted, giving 0..25. For example, "X 110%" gives
						// 110 and commandIndex 10. Values outside that range leave commandIndex
						// unchanged, while a parse or Int16 overflow failure resets it to 0.
						string nvar = SendCommand(StringDecoder.qb(-414992681));
						int nentier;

			            try
			            {
			            	nentier = System.Convert.ToInt16(nvar.Split(new char[] {'.', ' ', '%'})[1]);
			            	if (nentier >= 100 && nentier <= 125) commandIndex = nentier - 100;
			            }
			            catch {commandIndex = 0;}
						
						scaleTrackBar.Enabled = true;
						calibrationTextBox.Enabled = true;
						
						scaleTrackBar.Minimum = 0;
						// Integer arithmetic: commandIndex 10 and retryCount 80 give 110*80/100 =
						// 88.
						if (isInitialized) scaleTrackBar.Maximum = (100 + commandIndex)*retryCount/100;
						else scaleTrackBar.Maximum = 100 + commandIndex;
						
						try
						{
							// If parsing fails or the value is outside the new range, the catch
							// sets the bar to the same maximum computed above.
							if (isInitialized) scaleTrackBar.Value = System.Convert.ToInt32(strc.Split(new char[] { '.', ' ', '%' })[0]);
							else scaleTrackBar.Value = System.Convert.ToInt32(str1.Split(new char[] { '.', ' ', '%' })[0]);					
						}
						catch
						{
							if (isInitialized) scaleTrackBar.Value = (100 + commandIndex)*retryCount/100;
							else scaleTrackBar.Value = 100 + commandIndex;
						}
						
						if (isInitialized)
						{
							calibrationTextBox.Text = strc;
							verticalTemperatureBar.Maximum = retryCount;
						}
						else {calibrationTextBox.Text = str1.Split(new char[] {'%'})[0]; verticalTemperatureBar.Maximum = 100;}
					}
				}
					                    
				switch (sampleIndex)
				{
					default:
						break;
					// For sample index 19, the calibration text box and scaleTrackBar are filled
					// from the same reading used earlier in this method; a value that cannot be
					// assigned sets the bar to 0.
					case 19:
						str2 = SendCommand(StringDecoder.qb(-414992444));
						try {str2 = str2.Split(new char[] { ' ' })[1];}
						catch {str2 = StringDecoder.qb(-414996442);}
						calibrationTextBox.Text = str2;
						str2 = str2.Split(new char[] {'.'})[0];
						try {scaleTrackBar.Value = System.Convert.ToInt32(str2);}
						catch {scaleTrackBar.Value = 0;}
						break;
				}
				
				// Six replies check the emission switch and three leave it as it is; any other
				// reply unchecks it. SetSwitchChecked keeps ToggleRecording from firing.
				string str5 = SendCommand(StringDecoder.qb(-415004974));
				
				if (str5 == StringDecoder.qb(-415041412) || str5 == StringDecoder.qb(-415006325) || str5 == StringDecoder.qb(-414996450)
					|| str5 == StringDecoder.qb(-415006293) || str5 == StringDecoder.qb(-415041450) || str5 == StringDecoder.qb(-414996371))
				{
					SetSwitchChecked(true);
				}
				else if (str5 != StringDecoder.qb(-415041505) && str5 != StringDecoder.qb(-415041523) && str5 != StringDecoder.qb(-415041486))
				{
					SetSwitchChecked(false);
				}
				
				// A reply that fails to parse leaves test at 0, which means continuous mode. A
				// value of exactly 2 also checks autoStartCheckBox. Handlers are detached so these
				// changes made in code do not call SendCurrentSettings or SendDirectModeSettings.
				if (temperatureReading != 0)
				{
					int test = 0;
					if (temperatureReading == 1) int.TryParse(parent_lncc.Send(StringDecoder.qb(-414994557)), out test);
					else int.TryParse(parent_lncc.Send(StringDecoder.qb(-414994507)), out test);
					
					pulsedRadioButton.CheckedChanged -= SendCurrentSettings;
					autoStartCheckBox.CheckedChanged -= SendDirectModeSettings;
					
					if (test > 0) pulsedRadioButton.Checked = true;
					else continuousRadioButton.Checked = true;
					
					autoStartCheckBox.Checked = test == 2;
					
					pulsedRadioButton.CheckedChanged += SendCurrentSettings;
					autoStartCheckBox.CheckedChanged += SendDirectModeSettings;
					
					
					
					test = 0;
					if (temperatureReading == 1) int.TryParse(parent_lncc.Send(StringDecoder.qb(-414994521)), out test);
					else int.TryParse(parent_lncc.Send(StringDecoder.qb(-414996392)), out test);
					
					// Only the close button's handler is detached. If the two buttons are grouped,
					// checking shutterOpenRadioButton unchecks the close button and would
					// otherwise raise its event.
					shutterCloseRadioButton.CheckedChanged -= SendModeSetting;
					
					if (test > 0) shutterCloseRadioButton.Checked = true;
					else shutterOpenRadioButton.Checked = true;
					
					shutterCloseRadioButton.CheckedChanged += SendModeSetting;
				}
				else if ((monitorData & DisplayFlags.ExternalModulation) == DisplayFlags.ExternalModulation || (monitorData & DisplayFlags.InternalModulation) == DisplayFlags.InternalModulation)
				{
					pulsedRadioButton.CheckedChanged -= SendCurrentSettings;
					// In modulation modes, pulsed is chosen only when this reply matches one
					// specific value.
					if (SendCommand(StringDecoder.qb(-414996407)) == StringDecoder.qb(-414996764)) pulsedRadioButton.Checked = true;
					else continuousRadioButton.Checked = true;
					pulsedRadioButton.CheckedChanged += SendCurrentSettings;
				}
				else if (statusCode != 0)
				{
					// statusCode selects where the watchdog value comes from: codes 1 and 2 use
					// fixed commands, while 3 and above append the code and parse the text after
					// '='. A parse failure, or a negative code, hides modeGroupBox. A reply
					// without the marker leaves watchdog at 0, which selects continuous mode.
					int watchdog = 0;
					if (statusCode == 1)
					{
						if (!int.TryParse(parent_lncc.Send(StringDecoder.qb(-414995284)), out watchdog)) modeGroupBox.Visible = false;
					}
					else if (statusCode == 2)
					{
						if (!int.TryParse(parent_lncc.Send(StringDecoder.qb(-414995105)), out watchdog)) modeGroupBox.Visible = false;
					}
					else if (statusCode >= 3)
					{
						string watchdog_str = parent_lncc.Send(StringDecoder.qb(-414996823) + statusCode.ToString());
	                    if (watchdog_str.Contains(StringDecoder.qb(-414996641)))
	                    {
	                        watchdog_str = watchdog_str.Split(new char[] { '=' })[1];
							if (!int.TryParse(watchdog_str, out watchdog)) modeGroupBox.Visible = false;
						}
					}
					else modeGroupBox.Visible = false;
					
					pulsedRadioButton.CheckedChanged -= SendCurrentSettings;
					if (watchdog > 0) pulsedRadioButton.Checked = true;
					else continuousRadioButton.Checked = true;
					pulsedRadioButton.CheckedChanged += SendCurrentSettings;
				}
			}
		}

		
		
		
		/// <summary>
		/// Applies the cached replies: defaultAnswers[0] is the device state, [1] the mode, and
		/// [2]..[5] numeric readings. tab_rx_int supplies the internal data panel.
		/// </summary>
		private void RefreshDisplay()
		{
			int jv;
			
			// The state reply is copied onto disconnectButton and then read back as the state
			// string below.
			disconnectButton.Text = defaultAnswers[0];
			
			modeStatusLabel.Text = string.Empty;
			
			string ligne; double dvar2; float dvar;
			
			// While isBusy is set, a fixed busy look replaces any state-based styling.
			if (isBusy)
			{
				connectionStatusLabel.Text = StringDecoder.qb(-414996420);
				mainPanel.Visible = true;
				connectionStatusLabel.BackColor = Color.Orange;
				clearButton.Visible = false;
				stopButton.Visible = true;
				startButton.Visible = false;
				stopButton.BackColor = Color.FromKnownColor(KnownColor.Control);
				clearButton.BackColor = Color.LightGreen;
			}
			else
			{
				connectionStatusLabel.Text = disconnectButton.Text;
				string state = connectionStatusLabel.Text;
				
				if (state == StringDecoder.qb(-414996468) || state == StringDecoder.qb(-415039576))
				{
					mainPanel.Visible = false;
					connectionStatusLabel.BackColor = Color.FromKnownColor(KnownColor.Orange);
					clearButton.Visible = true;
					stopButton.Visible = true;
					stopButton.BackColor = Color.FromKnownColor(KnownColor.OrangeRed);
					clearButton.BackColor = Color.FromKnownColor(KnownColor.Control);
					SetSwitchChecked(false);
					startButton.Visible = false;
					isEmissionOn = false;
				}
				else if (state == StringDecoder.qb(-415039562))
				{
					mainPanel.Visible = false;
					connectionStatusLabel.BackColor = Color.FromKnownColor(KnownColor.Orange);
					// For this state, a fixed label text is shown instead of the raw state.
					connectionStatusLabel.Text = StringDecoder.qb(-414999382);
					
					clearButton.Visible = true;
					stopButton.Visible = true;
					stopButton.BackColor = Color.FromKnownColor(KnownColor.OrangeRed);
					clearButton.BackColor = Color.FromKnownColor(KnownColor.Control);
					SetSwitchChecked(false);
					startButton.Visible = false;
					isEmissionOn = false;
				}
				else if (state == StringDecoder.qb(-415041450) || state == StringDecoder.qb(-415006325))
				{
					mainPanel.Visible = true;
					connectionStatusLabel.BackColor = Color.FromKnownColor(KnownColor.Orange);
					// Both states are shown under one common label text.
					connectionStatusLabel.Text = StringDecoder.qb(-414996450);
					
					clearButton.Visible = true;
					stopButton.Visible = true;
					stopButton.BackColor = Color.FromKnownColor(KnownColor.Control);
					clearButton.BackColor = Color.LightGreen;
					SetSwitchChecked(true);
					startButton.Visible = false;
					isEmissionOn = true;
				}
				else if (state == StringDecoder.qb(-415041412) || state == StringDecoder.qb(-414996450) || state == StringDecoder.qb(-415041320))
				{
					mainPanel.Visible = true;
					connectionStatusLabel.BackColor = Color.FromKnownColor(KnownColor.Orange);
					clearButton.Visible = true;
					stopButton.Visible = true;
					startButton.Visible = false;
					stopButton.BackColor = Color.FromKnownColor(KnownColor.Control);
					clearButton.BackColor = Color.LightGreen;
					SetSwitchChecked(true);
					isEmissionOn = true;
				}
				else if (state == StringDecoder.qb(-414996371))
				{
					mainPanel.Visible = true;
					connectionStatusLabel.BackColor = Color.FromKnownColor(KnownColor.LightGreen);
					clearButton.Visible = true;
					stopButton.Visible = true;
					startButton.Visible = false;
					stopButton.BackColor = Color.FromKnownColor(KnownColor.Control);
					clearButton.BackColor = Color.LightGreen;
					SetSwitchChecked(true);
					isEmissionOn = true;
				}
				else if (state == StringDecoder.qb(-415041505) || state == StringDecoder.qb(-415041523) || state == StringDecoder.qb(-415041486))
				{
					// These three states are the same ones that leave the switch untouched in
					// maj_interface; here too the switch is not set, but isEmissionOn is set to
					// true.
					mainPanel.Visible = true;
					connectionStatusLabel.BackColor = Color.OrangeRed;
					clearButton.Visible = true;
					stopButton.Visible = true;
					stopButton.BackColor = Color.FromKnownColor(KnownColor.Control);
					clearButton.BackColor = Color.FromKnownColor(KnownColor.Control);
					startButton.Visible = false;
					isEmissionOn = true;
				}
				else if (state == StringDecoder.qb(-414996353) || state == StringDecoder.qb(-415004771))
				{
					// This is the only branch that shows startButton and hides the stop and clear
					// buttons.
					mainPanel.Visible = false;
					connectionStatusLabel.BackColor = Color.OrangeRed;
					SetSwitchChecked(false);
					clearButton.Visible = false;
					stopButton.Visible = false;
					startButton.Visible = true;
					isEmissionOn = false;
				}
				else if (state == StringDecoder.qb(-414996850))
				{
					// Only the panel and the flag change here; colours and buttons keep their
					// previous state.
					mainPanel.Visible = false;
					isEmissionOn = false;
				}
				else if (state == StringDecoder.qb(-415006293))
				{
					mainPanel.Visible = true;
					connectionStatusLabel.BackColor = Color.LightGreen; 
					clearButton.Visible = true;
					stopButton.Visible = true;
					SetSwitchChecked(true);
					startButton.Visible = false;
					stopButton.BackColor = Color.FromKnownColor(KnownColor.Control);
					clearButton.BackColor = Color.LightGreen;
					isEmissionOn = true;
				}
				else
				{
					mainPanel.Visible = false;
					connectionStatusLabel.BackColor = Color.Yellow;
					clearButton.Visible = true;
					stopButton.Visible = true;
					startButton.Visible = false;
					
					// For an unrecognised state on this channel, the port is reopened and probed.
					// An empty reply or any exception closes the form.
					if(channelState == ChannelState.Torrenor_CCG)
					{
						try 
						{
							Boxx.Close();
							Boxx.Open();
							if(SendCommand(StringDecoder.qb(-415002087)) == string.Empty) Close();
						} 
						catch { Close(); }
					}
				}
			}
			
			
			modeLabel.Text = StripResponse(defaultAnswers[1]).Split(new Char [] {' '})[0];
			portStatusLabel.Text = modeLabel.Text;
			
			// The first token of the reading is shown raw and as formatted text, and its integer
			// part drives both bars; "12.5" gives jv 12. An out-of-range value leaves the bars
			// unchanged.
			ligne = defaultAnswers[2].Split(new Char [] {' '})[0];
			temperatureLabel.Text = ligne;
			try {dvar2 = System.Convert.ToDouble(ligne, numberFormat);}
			catch {dvar2 = 0;}
			statusLabel2.Text = string.Format(StringDecoder.qb(-414988942), dvar2);
			
			jv = 0;
			try {jv = System.Convert.ToInt32(temperatureLabel.Text.Split(new Char [] {'.'})[0]);}
			catch {jv = 0;}
			
			try
			{
				powerProgressBar.Value = jv;
				verticalCurrentBar.Value = jv;
			}
			catch {}
			
			
			temperatureLabel.Text += StringDecoder.qb(-415002347);
			statusLabel2.Text += StringDecoder.qb(-415002347);
			
			// The second reading is shown only when the interface is neither initialized nor UV.
			if (!isInitialized && !interface_uv)
			{
				ligne = defaultAnswers[3].Split(new Char [] {' '})[0];
				minLabel.Text = ligne;
				try {dvar2 = System.Convert.ToDouble(ligne, numberFormat);}
				catch {dvar2 = 0;}
				gainLabel.Text = string.Format(StringDecoder.qb(-414988942), dvar2);
				
				jv = 0;
				try {jv = System.Convert.ToInt32(minLabel.Text.Split(new Char [] {'.'})[0]);}
				catch {jv = 0;}
				
				try
				{
					temperatureProgressBar.Value = jv;
					verticalPowerBar.Value = jv;
				}
				catch {}
				
				minLabel.Text += StringDecoder.qb(-415002347);
				gainLabel.Text += StringDecoder.qb(-415002347);
			}

			// With emission off, a fixed text replaces defaultAnswers[4]. If that text does not
			// parse, dvar is 0 and statusLabel keeps its earlier text.
			if (!isEmissionOn) ligne = StringDecoder.qb(-414996442);
			else ligne = defaultAnswers[4].Split(new Char [] {' '})[0];
			timeStatusLabel.Text = ligne + StringDecoder.qb(-414997854);

			try
			{
				dvar = float.Parse(ligne, numberFormat);
				statusLabel.Text = dvar.ToString(StringDecoder.qb(-414996614), numberFormat);
				voltageLabel.Text = statusLabel.Text + StringDecoder.qb(-414997854);
			}
			catch {dvar = 0;}
			
			// jv is parsed from statusLabel.Text, not from ligne, so when the parse above fails it
			// reflects whatever that label already held.
			jv = 0;
			try {jv = System.Convert.ToInt32(statusLabel.Text.Split(new Char [] {'.'})[0]);}
			catch {}

			if (laserSettings == LaserSettings.CCG)
			{
				string cmd;
				cmd = StringDecoder.qb(-414996753);

				// The command suffix is the part of entete_lncc between its first and second 'L'.
				// TrimEnd with an empty array trims trailing whitespace.
				cmd += entete_lncc.Split('L')[1].TrimEnd(new char[] {});
				string reponse = parent_lncc.Send(cmd);
				// Each of two reply pairs maps to the off or on look of readButton and
				// shutterToggle. Any other reply leaves both unchanged. UpdateStatusLabel is
				// detached while Checked is set.
				if(reponse == StringDecoder.qb(-414997026) || reponse == StringDecoder.qb(-414996649)) {readButton.Text = StringDecoder.qb(-414996268); readButton.BackColor = Color.Orange;
					shutterToggle.CheckedChanged -= UpdateStatusLabel; shutterToggle.Checked = false; shutterToggle.CheckedChanged += UpdateStatusLabel;}
				else if (reponse == StringDecoder.qb(-414996764) || reponse == StringDecoder.qb(-414996260)) {readButton.Text = StringDecoder.qb(-414996225); readButton.BackColor = Color.LightGreen;
					shutterToggle.CheckedChanged -= UpdateStatusLabel; shutterToggle.Checked = true; shutterToggle.CheckedChanged += UpdateStatusLabel;}
			}
			
			if (laserSettings == LaserSettings.Torrenor_CCG)
			{
				string rep;
				// Same mapping as above, but read through SendCommand with a command chosen by
				// interface_uv, and with a single reply for each state.
				if(interface_uv) rep = SendCommand(StringDecoder.qb(-415041342));
				else rep = SendCommand(StringDecoder.qb(-415001735));
				if(rep == StringDecoder.qb(-414997026)) {readButton.Text = StringDecoder.qb(-414996268); readButton.BackColor = Color.Orange;
					shutterToggle.CheckedChanged -= UpdateStatusLabel; shutterToggle.Checked = false; shutterToggle.CheckedChanged += UpdateStatusLabel;}
				else if (rep == StringDecoder.qb(-414996764)) {readButton.Text = StringDecoder.qb(-414996225); readButton.BackColor = Color.LightGreen;
					shutterToggle.CheckedChanged -= UpdateStatusLabel; shutterToggle.Checked = true; shutterToggle.CheckedChanged += UpdateStatusLabel;}
			}
			
			// The scale controls are refreshed only outside Tight and Scanning modes, and only
			// when the user is not focused on either control, so typed input is not overwritten.
			// The value that disables the bar in maj_interface is skipped here as well.
			if((monitorData & DisplayFlags.Tight) != DisplayFlags.Tight && (monitorData & DisplayFlags.Scanning) != DisplayFlags.Scanning && scaleTrackBar.Focused == false && calibrationTextBox.Focused == false && defaultAnswers[5] != StringDecoder.qb(-415001516))
			{
				if (isInitialized)
				{
					if(calibrationTextBox.Enabled)
					{
						// On parse failure, the fallback uses the same (100 + commandIndex) *
						// retryCount / 100 maximum as maj_interface.
						try { scaleTrackBar.Value = System.Convert.ToInt32(defaultAnswers[5].Split(new char[] { ' ', '.', '%' })[0]); }
						catch { scaleTrackBar.Value = (100 + commandIndex)*retryCount/100; }
						calibrationTextBox.Text = defaultAnswers[5];
						verticalTemperatureBar.Maximum = retryCount;
					}
				}
				else
				{
					try { scaleTrackBar.Value = System.Convert.ToInt32(defaultAnswers[5].Split(new char[] { ' ', '.', '%' })[0]); }
					catch { scaleTrackBar.Value = 100 + commandIndex; }
					calibrationTextBox.Text = defaultAnswers[5].Split(new char[] { ' ', '%' })[0];	
					verticalTemperatureBar.Maximum = 100;
				}
			}
			
			
			try				
			{
				switch (sampleIndex)
				{
					case 19:
						verticalTemperatureBar.Value = jv;
						break;
					default:
						// Scales the reading to a percentage. When initialized, dvar 55 with
						// commandIndex 10 gives 55*100/110 = 50. Otherwise, 44*10000/110/80 = 50
						// with retryCount 80. Convert.ToInt16 rounds the result. Overflow, an
						// infinite result from a zero retryCount, or a value beyond the bar's
						// range falls through to the catch, which sets Maximum.
						if(isInitialized) verticalTemperatureBar.Value = System.Convert.ToInt16(dvar * 100 / (100 + commandIndex));
						else verticalTemperatureBar.Value = (int) System.Convert.ToInt16(dvar * 10000 / (100 + commandIndex) / retryCount);
						break;
				}
			}
			catch
			{
				verticalTemperatureBar.Value = verticalTemperatureBar.Maximum;
			}
			
			statusLabel.Text += StringDecoder.qb(-414996329);	
			
			// Internal data update
			if (interface_interne && !isCommandPhase)
			{
				keyLockTextBox.Text = StripResponse(tab_rx_int[3]);
				firmwareTextBox.Text = StripResponse(tab_rx_int[4]);
				statusTextBox.Text = StripResponse(tab_rx_int[5]);
				sequenceTextBox.Text = StripResponse(tab_rx_int[6]);
				
				offsetTextBox.Text = StripResponse(tab_rx_int[1]);
				lastCommandTextBox.Text = StripResponse(tab_rx_int[2]);
				counterTextBox.Text = StripResponse(tab_rx_int[0]);
				modelTextBox.Text = StripResponse(tab_rx_int[12]);

				errorTextBox.Text = StripResponse(tab_rx_int[8]);
				gainTextBox.Text = StripResponse(tab_rx_int[9]);
				diodeVoltageTextBox.Text = StripResponse(tab_rx_int[10]);
				maxPowerTextBox.Text = StripResponse(tab_rx_int[11]);

				readTextBox.Text = StripResponse(tab_rx_int[13]);
				scaleTextBox.Text = StripResponse(tab_rx_int[7]);


				double mera1, mera2;
				try
				{
					// Each pair of values is green when they agree within ±0.01 and orange-red
					// otherwise. If either value fails to parse, both become 0 and the pair shows
					// as matching.
					mera1 = System.Convert.ToDouble(firmwareTextBox.Text, numberFormat);
					mera2 = System.Convert.ToDouble(errorTextBox.Text, numberFormat);
				}
				catch
				{
					mera1 = 0;
					mera2 = 0;
				}
				
		        if( (mera1 > mera2 -0.01) && (mera1 < mera2 + 0.01))
		        {
		        	firmwareTextBox.ForeColor = Color.Lime;
		        }
		        else
		        {
		        	firmwareTextBox.ForeColor = Color.OrangeRed;
		        }


				try
				{
					mera1 = System.Convert.ToDouble(statusTextBox.Text, numberFormat);
					mera2 =System.Convert.ToDouble(gainTextBox.Text, numberFormat);
				}
				catch
				{
					mera1 = 0;
					mera2 = 0;
				}
				
		        if( (mera1 > mera2 -0.01) && (mera1 < mera2 + 0.01))
		        {
		        	statusTextBox.ForeColor = Color.Lime;
		        }
		        else
		        {
		        	statusTextBox.ForeColor = Color.OrangeRed;
		        }


				try
				{
					mera1 = System.Convert.ToDouble(sequenceTextBox.Text, numberFormat);
					mera2 = System.Convert.ToDouble(diodeVoltageTextBox.Text, numberFormat);
				}
				catch
				{
					mera1 = 0;
					mera2 = 0;
				}
				
		        if( (mera1 > mera2 -0.01) && (mera1 < mera2 + 0.01))
		        {
		        	sequenceTextBox.ForeColor = Color.Lime;
		        }
		        else
		        {
		        	sequenceTextBox.ForeColor = Color.OrangeRed;
		        }
		        
		        try
				{
					mera1 = System.Convert.ToDouble(scaleTextBox.Text, numberFormat);
					mera2 = System.Convert.ToDouble(maxPowerTextBox.Text, numberFormat);
				}
				catch
				{
					mera1 = 0;
					mera2 = 0;
				}
				
		        if( (mera1 > mera2 -0.01) && (mera1 < mera2 + 0.01))
		        {
		        	scaleTextBox.ForeColor = Color.Lime;
		        }
		        else
		        {
		        	scaleTextBox.ForeColor = Color.OrangeRed;
		        }
		        
		        try {mera1 = System.Convert.ToDouble(lastCommandTextBox.Text, numberFormat);}
				catch {mera1 = 0;}
				// The last-command value is green below 0.03. A parse failure gives 0, which also
				// shows green.
				if(mera1 < 0.03) lastCommandTextBox.ForeColor = Color.Lime;
				else lastCommandTextBox.ForeColor = Color.OrangeRed;

				try
				{
					int code;
					// TryParse yields 0 on failure, which hides the unlock and restart buttons;
					// they show only for counts of 253 or more.
					int.TryParse(counterTextBox.Text, out code);
					if (code < 253)
					{
						unlockKeysButton.Visible = false;
						restartButton.Visible = false;
					}
					else
					{
						unlockKeysButton.Visible = true;
						restartButton.Visible = true;
					}
				}
				catch {}
			}
		}
		
		/// <summary>
		/// Changes emissionToggle only when its state differs from the requested one, and detaches
		/// ToggleRecording so the change made in code does not start or stop recording.
		/// </summary>
		private void SetSwitchChecked(bool str)
		{
			if((str && !emissionToggle.Checked) || (!str && emissionToggle.Checked))
			{
				emissionToggle.CheckedChanged -= ToggleRecording;
				emissionToggle.Checked = str;
				emissionToggle.CheckedChanged += ToggleRecording;
			}
		}
		
		/// <summary>
		/// Logging is enabled only while neither the script nor the command phase is active. The
		/// state machine and the script step can both run on the same tick, with the state machine
		/// first.
		/// </summary>
		private void OnUpdateTimerTick(object sender, System.EventArgs e)
		{
			if (IsConnected())
			{
				isLoggingEnabled = !(isBusy2 || isCommandPhase);
			}
			
			if (isBusy)
			{
				RunStateMachine();
			}
			
			if (isBusy2)
			{
				RunScriptStep();
			}
		}
	}
}
