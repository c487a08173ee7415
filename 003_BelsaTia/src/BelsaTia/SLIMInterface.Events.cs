/*
 * Event and timer handlers for a device-control child form that talks to hardware over one of
 * three channels: Boxx, the parent interface via `parent_lncc` with the `entete_lncc` prefix, or
 * the serial `laserLink`. `RunCommandStateMachine` advances one command per timer tick through
 * three command arrays and stores each reply. When the extra set finishes it calls
 * `LogCommandResponses`; in command phase that hands over to `WriteStatusLog`, which then steps
 * the ramp in `StepRamp`. `StepSweepTimer` and `StepRamp` move setpoints between two limits and
 * flip `autoStart` at each end. `RunScriptStep` plays script lines held in `responseLines`. The
 * remaining handlers drive window dragging, pinning, collapsing and setpoint buttons that send
 * commands.
 */
namespace BelsaTia
{
  using MelvoRia;
  using BelsaTia.Properties;
  using System;
  using System.Drawing;
  using System.IO.Ports;
  using System.Runtime.CompilerServices;
  using System.Threading;
  using System.Timers;
  using System.Windows.Forms;
  using System.Windows.Forms.VisualStyles;

  public partial class SLIMInterface : Form
  {
    /// <summary>
    /// Timer callback that moves `powerSetpoint` by `intervalUpDown` on each tick. When `autoStart`
    /// is true it adds, otherwise it subtracts. With a positive step, `delayUpDown` is the upper
    /// limit and `countUpDown` the lower; a negative step swaps their roles. A zero step matches no
    /// limit test, so the same value is sent again on every tick. Example: value 9.8, step 0.5,
    /// upper limit 10 gives 10.3, which is clamped to 10; with `logEnabledCheckBox` checked,
    /// `autoStart` turns false and the next tick gives 9.5.
    /// </summary>
    private void StepSweepTimer(object F, ElapsedEventArgs E)
    {
      if (autoStart)
      {
        powerSetpoint += (double)intervalUpDown.Value;
        // Rounding to three places keeps repeated double additions such as 0.1 + 0.2 from leaving
        // long trailing digits in the text that is sent.
        powerSetpoint = Math.Round(powerSetpoint,3);
        if (powerSetpoint >= (double)delayUpDown.Value && (double)intervalUpDown.Value > 0.0)
        {
          powerSetpoint = (double)delayUpDown.Value;
          // At the upper end, `logEnabledCheckBox` decides between reversing direction and
          // stopping. At the lower end, `warmUpCheckBox` makes the same choice.
          if (logEnabledCheckBox.Checked)
          {
            autoStart = false;
          }
          else
          {
            StopMeasure();
          }
        }
        else if (powerSetpoint <= (double)countUpDown.Value && (double)intervalUpDown.Value < 0.0)
        {
          powerSetpoint = (double)countUpDown.Value;
          if (logEnabledCheckBox.Checked)
          {
            autoStart = false;
          }
          else
          {
            StopMeasure();
          }
        }
      }
      else
      {
        // Going the other way, subtraction is used, so a positive step heads toward `countUpDown`
        // and a negative step heads toward `delayUpDown`.
        powerSetpoint -= (double)intervalUpDown.Value;
        powerSetpoint = Math.Round(powerSetpoint,3);
        if (powerSetpoint <= (double)countUpDown.Value && (double)intervalUpDown.Value > 0.0)
        {
          powerSetpoint = (double)countUpDown.Value;
          if (warmUpCheckBox.Checked)
          {
            autoStart = true;
          }
          else
          {
            StopMeasure();
          }
        }
        else if (powerSetpoint >= (double)delayUpDown.Value && (double)intervalUpDown.Value < 0.0)
        {
          powerSetpoint = (double)delayUpDown.Value;
          if (warmUpCheckBox.Checked)
          {
            autoStart = true;
          }
          else
          {
            StopMeasure();
          }
        }
      }
      // `StopMeasure` runs before this point, so the clamped end value is still sent once after
      // stopping. The same text is both sent and echoed into `filePathTextBox`.
      string str = powerSetpoint.ToString();
      SendCommand(intervalTextBox.Text + StringDecoder.qb(-414996778) + str);
      filePathTextBox.Text = intervalTextBox.Text + StringDecoder.qb(-414996778) + str;
    }

    private void HandleKeyDown(object F, KeyEventArgs E)
    {
    }

    private void HandleBlankEvent(object F, EventArgs E)
    {
    }

    /// <summary>
    /// Builds one log row after the extra command set has been answered. In command phase the row
    /// format is different, so the work goes to `WriteStatusLog` instead.
    /// </summary>
    private void LogCommandResponses()
    {
      if (isCommandPhase)
      {
        WriteStatusLog();
        return;
      }
      string str = string.Empty;
      TimeSpan span = DateTime.Now.Subtract(date_debut);
      // Hours include `span.Days * 24`, so the count keeps rising past a day. Example: 1 day 3 h 4
      // min gives 27 for hours, then 4 for minutes.
      str = str + ((span.Days * 24) + span.Hours).ToString(StringDecoder.qb(-415004903)) + StringDecoder.qb(-415006583) + span.Minutes.ToString(StringDecoder.qb(-415004903)) + StringDecoder.qb(-415006583) + span.Seconds.ToString(StringDecoder.qb(-415004903)) + StringDecoder.qb(-414994862);
      int index = 0;
      while (index < tab_commandes_extra.Length)
      {
        // At the first or last position, when that command matches the decoded marker and
        // `interface_interne` is set, the internal replies are spliced in instead of that single
        // reply.
        if (((index == 0) || (index == (tab_commandes_extra.Length - 1))) && ((tab_commandes_extra[index].ToUpper() == StringDecoder.qb(-415004030)) && interface_interne))
        {
          for (int num2 = 0; num2 < tab_tx_int.Length; num2++)
          {
            str = str + tab_rx_int[num2];
            str = str + StringDecoder.qb(-414994862);
          }
        }
        else
        {
          str = str + tab_reponses_extra[index];
          str = str + StringDecoder.qb(-414994862);
        }
        index++;
      }
      // A pending error text is appended once, then cleared so it does not repeat on the next row.
      if (lastError != string.Empty)
      {
        str = str + lastError + StringDecoder.qb(-414994862);
        lastError = string.Empty;
      }
      // The plain row is written only when there is at least one command, the last reply is not
      // the marker that the read states count as an error, and `isConnected` or `isBusy2` is set.
      // Write failures are swallowed so the polling timer keeps going.
      if ((index > 0) && (StringDecoder.qb(-414996850) != tab_reponses_extra[index - 1]))
      {
        if (isConnected || isBusy2)
        {
          try
          {
            logWriter.WriteLine(str);
            logWriter.Flush();
          }
          catch
          {
          }
        }
      }
      // Separately from the block above, while `isBusy` and the connection is neither closing nor
      // closed, the row is also written through `EncodeWithKey`. `logLineIndex` counts only these
      // encoded lines.
      if ((isBusy && (currentState != ConnectionState.Closing)) && (currentState != ConnectionState.Closed))
      {
        logWriter.WriteLine(EncodeWithKey(str, logLineIndex));
        logLineIndex += 1;
        logWriter.Flush();
      }
    }

    /// <summary>
    /// Builds the command-phase status row. Time is hours (the Hours component only, so it restarts
    /// at 0 every 24 hours), minutes, seconds and a tenths digit; 375 ms gives 3. Then come
    /// `errorTextBox`, and the diode-voltage text in auto mode or the gain text otherwise. Replies
    /// 0 to 2 follow, then reply 3, or replies 3 and 4 in fast mode.
    /// </summary>
    private void WriteStatusLog()
    {
      string str = string.Empty;
      TimeSpan span = DateTime.Now.Subtract(date_debut);
      str = str + span.Hours.ToString() + StringDecoder.qb(-415006583) + span.Minutes.ToString() + StringDecoder.qb(-415006583) + span.Seconds.ToString() + StringDecoder.qb(-415003956) + (span.Milliseconds / 100).ToString();
      str = str + StringDecoder.qb(-414994862);
      str = str + errorTextBox.Text;
      str = str + StringDecoder.qb(-414994862);
      if (isAutoMode)
      {
        str = str + diodeVoltageTextBox.Text;
      }
      else
      {
        str = str + gainTextBox.Text;
      }
      str = str + StringDecoder.qb(-414994862);
      str = str + tab_reponses_extra[0];
      str = str + StringDecoder.qb(-414994862);
      str = str + tab_reponses_extra[1];
      str = str + StringDecoder.qb(-414994862);
      str = str + tab_reponses_extra[2];
      str = str + StringDecoder.qb(-414994862);
      if (isFastMode)
      {
        str = str + tab_reponses_extra[3];
        str = str + StringDecoder.qb(-414994862);
        str = str + tab_reponses_extra[4];
        str = str + StringDecoder.qb(-414994862);
      }
      else
      {
        str = str + tab_reponses_extra[3];
        str = str + StringDecoder.qb(-414994862);
      }
      int index = 0;
      // One empty column is added per completed ramp end counted in `pointCounter`, so the final
      // value moves one column right each time the ramp turns.
      while (index < pointCounter)
      {
        str = str + StringDecoder.qb(-414994862);
        index++;
      }
      // The last column repeats a reply only if the threshold reply (4 in fast mode, 3 otherwise)
      // is at most `scaleFactor` once initialised, or `extraValue` before that. Otherwise a
      // decoded placeholder is written. A non-numeric reply makes `Convert.ToDecimal` throw here,
      // before anything is written.
      if (isFastMode)
      {
        if ((Convert.ToDecimal(tab_reponses_extra[4]) <= scaleFactor && isInitialized) || (Convert.ToDecimal(tab_reponses_extra[4]) <= extraValue && !isInitialized))
        {
          str = str + tab_reponses_extra[3];
        }
        else
        {
          str = str + StringDecoder.qb(-414997026);
        }
      }
      else if ((Convert.ToDecimal(tab_reponses_extra[3]) <= scaleFactor && isInitialized) || (Convert.ToDecimal(tab_reponses_extra[3]) <= extraValue && !isInitialized))
      {
        str = str + tab_reponses_extra[2];
      }
      else
      {
        str = str + StringDecoder.qb(-414997026);
      }
      // The line is skipped when the reply to the last command equals the error marker.
      if ((StringDecoder.qb(-414996850) != tab_reponses_extra[tab_commandes_extra.Length - 1]) && isCommandPhase)
      {
        try
        {
          // While `isBusy` the row is encoded with the running `logLineIndex`; otherwise it is
          // written as plain text.
          if (isBusy)
          {
            logWriter.WriteLine(EncodeWithKey(str, logLineIndex));
            logLineIndex += 1;
          }
          else
          {
            logWriter.WriteLine(str);
          }
          logWriter.Flush();
        }
        catch
        {
        }
      }
      // The ramp advances once per status row, whether or not the row was written.
      StepRamp();
      TimeSpan elapsed = DateTime.Now - date_debut;
      // The progress bar is updated only while elapsed time is within `elapsedTime`, so afterwards
      // it keeps its last value.
      if (elapsed <= elapsedTime)
      {
        loadProgressBar.Value = (int)elapsed.TotalSeconds;
      }
    }

    /// <summary>
    /// Drives `temperatureSetpoint` back and forth between `diodeCurrent` (low) and `diodeVoltage`
    /// (high) by `actualTemperature / 1000` per call; a rate of 50 gives 0.05. While `clockTick` is
    /// positive, each call only counts it down and sends nothing, which produces a dwell. Each turn
    /// increments `pointCounter`.
    /// </summary>
    private void StepRamp()
    {
      if (clockTick > 0)
      {
        clockTick--;
        return;
      }
      if (autoStart)
      {
        temperatureSetpoint += actualTemperature / new decimal(1000);
        if (temperatureSetpoint >= diodeVoltage)
        {
          temperatureSetpoint = diodeVoltage;
          autoStart = false;
          pointCounter++;
        }
      }
      else
      {
        temperatureSetpoint -= actualTemperature / new decimal(1000);
        // At the low end, `maxPower2` steps up by `minPower` and is capped at `gainA`, where
        // `CompleteRun` is called. The new value goes to the control not used by the ramp: diode
        // voltage in auto mode, gain otherwise.
        if (temperatureSetpoint <= diodeCurrent)
        {
          temperatureSetpoint = diodeCurrent;
          autoStart = true;
          pointCounter++;
          maxPower2 += minPower;
          if (maxPower2 > gainA)
          {
            maxPower2 = gainA;
            CompleteRun();
          }
          if (isAutoMode)
          {
            diodeVoltageTextBox.Text = maxPower2.ToString();
            SendCommand(StringDecoder.qb(-415005020) + maxPower2.ToString());
          }
          else
          {
            gainTextBox.Text = maxPower2.ToString();
            SendCommand(StringDecoder.qb(-415005008) + maxPower2.ToString());
          }
          // Dwell length uses integer division. `errorNumber` 4 gives 2500 idle calls; 3 gives
          // 3333. A zero `errorNumber` throws.
          clockTick = 10000 / errorNumber;
        }
      }
      // There is no return after a turn, so the clamped end value is also sent on the same call.
      // It is rounded to three places for the command but shown unrounded in the text box.
      if (isAutoMode)
      {
        gainTextBox.Text = temperatureSetpoint.ToString();
        SendCommand(StringDecoder.qb(-415005008) + Math.Round(temperatureSetpoint, 3).ToString());
      }
      else
      {
        diodeVoltageTextBox.Text = temperatureSetpoint.ToString();
        SendCommand(StringDecoder.qb(-415005020) + Math.Round(temperatureSetpoint, 3).ToString());
      }
    }

    private void HandleQuietEvent(object F, EventArgs E)
    {
    }

    /// <summary>
    /// Timer callback that performs one step per tick. `pendingRequest` holds the state and
    /// `commandIndex2` the position within the current array. Boxx and Lncc `Send` calls return
    /// their reply in the same step. On serial, a command is written in one tick and its reply is
    /// read in the next, in a Read state, which then writes the following command. `errorCount`
    /// grows on failures and resets on a good reply; above 2, the shutdown at the end runs.
    /// </summary>
    private void RunCommandStateMachine(object F, ElapsedEventArgs E)
    {
      switch (pendingRequest)
      {
        case CommandFrame.SendDefaults:
          if (channelState == ChannelState.Boxx)
          {
            // Idle already sent index 0 and moved to 1, so this state continues from index 1. With
            // three primary commands, Idle sends 0 and this state sends 1 and 2.
            defaultAnswers[commandIndex2] = Boxx.Send(commandSetPrimary[commandIndex2]);
          }
          else
          {
            defaultAnswers[commandIndex2] = parent_lncc.Send(entete_lncc + commandSetPrimary[commandIndex2]);
          }
          // An empty reply, or one containing the decoded marker, closes the form. The index still
          // advances in this call.
          if (defaultAnswers[commandIndex2] == string.Empty || defaultAnswers[commandIndex2].Contains(StringDecoder.qb(-414996836)))
          {
            Close();
          }
          commandIndex2++;
          // After the primary set, the internal set follows only when `interface_interne` is set.
          // Otherwise logging is cleared and the display refreshed.
          if (commandIndex2 >= commandSetPrimary.Length)
          {
            if (interface_interne)
            {
              pendingRequest = CommandFrame.SendInternal;
              commandIndex2 = 0;
            }
            else
            {
              pendingRequest = CommandFrame.Idle;
              isLoggingEnabled = false;
              RefreshDisplay();
            }
          }
          break;

        case CommandFrame.SendInternal:
          if (channelState == ChannelState.Boxx)
          {
            tab_rx_int[commandIndex2] = Boxx.Send(tab_tx_int[commandIndex2]);
          }
          else
          {
            tab_rx_int[commandIndex2] = parent_lncc.Send(entete_lncc + tab_tx_int[commandIndex2]);
          }
          // Replies to the command that matches the decoded name are kept as received. All other
          // replies go through `StripResponse`.
          if (tab_tx_int[commandIndex2].ToLower() != StringDecoder.qb(-414995118))
          {
            tab_rx_int[commandIndex2] = StripResponse(tab_rx_int[commandIndex2]);
          }
          if (tab_rx_int[commandIndex2] == string.Empty || tab_rx_int[commandIndex2].Contains(StringDecoder.qb(-414996836)))
          {
            try
            {
              Close();
            }
            catch
            {
            }
          }
          commandIndex2++;
          if (commandIndex2 >= tab_tx_int.Length)
          {
            pendingRequest = CommandFrame.Idle;
            isLoggingEnabled = false;
            RefreshDisplay();
          }
          break;

        case CommandFrame.SendExtra:
          // A command equal to the decoded placeholder is not sent; a fixed decoded reply is
          // stored in its place.
          if (tab_commandes_extra[commandIndex2] != StringDecoder.qb(-415006591))
          {
            if (channelState == ChannelState.Boxx)
            {
              tab_reponses_extra[commandIndex2] = Boxx.Send(tab_commandes_extra[commandIndex2]);
            }
            else
            {
              tab_reponses_extra[commandIndex2] = parent_lncc.Send(entete_lncc + tab_commandes_extra[commandIndex2]);
            }
          }
          else
          {
            tab_reponses_extra[commandIndex2] = StringDecoder.qb(-414995451);
          }
          if (tab_commandes_extra[commandIndex2].ToLower() != StringDecoder.qb(-414995118))
          {
            tab_reponses_extra[commandIndex2] = StripResponse(tab_reponses_extra[commandIndex2]);
          }
          if (tab_reponses_extra[commandIndex2] == string.Empty || tab_reponses_extra[commandIndex2].Contains(StringDecoder.qb(-414996836)))
          {
            Close();
          }
          commandIndex2++;
          // Clearing `isCalibrated` stops Idle from starting another extra round until something
          // sets it again. `LogCommandResponses` then writes the row.
          if (commandIndex2 >= tab_commandes_extra.Length)
          {
            pendingRequest = CommandFrame.Idle;
            isCalibrated = false;
            LogCommandResponses();
          }
          break;

        case CommandFrame.ReadDefaults:
          if (channelState == ChannelState.Serial)
          {
            try
            {
              // A failed read or the error-marker reply each add 1, and a good reply resets the
              // count to 0. So three bad reads in a row trigger shutdown, but a good reply in
              // between restarts the count.
              defaultAnswers[commandIndex2] = laserLink.ReadLine().Trim();
              if (defaultAnswers[commandIndex2] == StringDecoder.qb(-414996850))
              {
                errorCount++;
              }
              else
              {
                errorCount = 0;
              }
            }
            catch
            {
              errorCount++;
            }
            if (commandIndex2 < defaultAnswers.Length - 1)
            {
              commandIndex2++;
              try
              {
                // A failed write adds 2, so one write failure on top of any earlier read failure
                // exceeds the threshold.
                laserLink.WriteLine(commandSetPrimary[commandIndex2]);
              }
              catch
              {
                errorCount += 2;
              }
            }
            else if (interface_interne)
            {
              pendingRequest = CommandFrame.ReadInternal;
              commandIndex2 = 0;
              try
              {
                laserLink.WriteLine(tab_tx_int[commandIndex2]);
              }
              catch
              {
                errorCount += 2;
              }
            }
            else
            {
              pendingRequest = CommandFrame.Idle;
              isLoggingEnabled = false;
              RefreshDisplay();
            }
          }
          break;

        case CommandFrame.ReadInternal:
          if (channelState == ChannelState.Serial)
          {
            try
            {
              tab_rx_int[commandIndex2] = laserLink.ReadLine().Trim();
              if (tab_tx_int[commandIndex2].ToLower() != StringDecoder.qb(-414995118))
              {
                tab_rx_int[commandIndex2] = StripResponse(tab_rx_int[commandIndex2]);
              }
              if (tab_rx_int[commandIndex2] == StringDecoder.qb(-414996850))
              {
                errorCount++;
              }
              else
              {
                errorCount = 0;
              }
            }
            catch
            {
              errorCount++;
            }
            if (commandIndex2 < tab_rx_int.Length - 1)
            {
              commandIndex2++;
              try
              {
                laserLink.WriteLine(tab_tx_int[commandIndex2]);
              }
              catch
              {
                errorCount += 2;
              }
            }
            else
            {
              pendingRequest = CommandFrame.Idle;
              isLoggingEnabled = false;
              RefreshDisplay();
            }
          }
          break;

        case CommandFrame.ReadExtra:
          if (channelState == ChannelState.Serial)
          {
            try
            {
              tab_reponses_extra[commandIndex2] = laserLink.ReadLine().Trim();
              if (tab_commandes_extra[commandIndex2].ToLower() != StringDecoder.qb(-414995118))
              {
                tab_reponses_extra[commandIndex2] = StripResponse(tab_reponses_extra[commandIndex2]);
              }
              if (tab_reponses_extra[commandIndex2] == StringDecoder.qb(-414996850))
              {
                errorCount++;
              }
              else
              {
                errorCount = 0;
              }
            }
            catch
            {
              errorCount++;
            }
            if (commandIndex2 < tab_commandes_extra.Length - 1)
            {
              commandIndex2++;
              try
              {
                laserLink.WriteLine(tab_commandes_extra[commandIndex2]);
              }
              catch
              {
                errorCount += 2;
              }
            }
            else
            {
              pendingRequest = CommandFrame.Idle;
              isCalibrated = false;
              LogCommandResponses();
            }
          }
          break;

        case CommandFrame.Idle:
        default:
          // When both `isLoggingEnabled` and `isCalibrated` are set, the primary round runs first.
          // The extra round starts on a later Idle tick because `isCalibrated` stays set.
          if (isLoggingEnabled || isCalibrated)
          {
            commandIndex2 = 0;
            if (channelState == ChannelState.Boxx)
            {
              if (isLoggingEnabled)
              {
                defaultAnswers[commandIndex2] = Boxx.Send(commandSetPrimary[commandIndex2]);
                if (defaultAnswers[commandIndex2] == string.Empty)
                {
                  Close();
                }
                pendingRequest = CommandFrame.SendDefaults;
              }
              else if (tab_commandes_extra.Length != 0)
              {
                if (tab_commandes_extra[commandIndex2] != StringDecoder.qb(-415006591))
                {
                  tab_reponses_extra[commandIndex2] = Boxx.Send(tab_commandes_extra[commandIndex2]);
                }
                else
                {
                  tab_reponses_extra[commandIndex2] = StringDecoder.qb(-414995451);
                }
                if (tab_commandes_extra[commandIndex2].ToLower() != StringDecoder.qb(-414995118))
                {
                  tab_reponses_extra[commandIndex2] = StripResponse(tab_reponses_extra[commandIndex2]);
                }
                if (tab_reponses_extra[commandIndex2] == string.Empty)
                {
                  Close();
                }
                // With a single extra command there is nothing left for the Send state, so the row
                // is logged right away.
                if (tab_commandes_extra.Length > 1)
                {
                  pendingRequest = CommandFrame.SendExtra;
                }
                else
                {
                  isCalibrated = false;
                  LogCommandResponses();
                }
              }
              else
              {
                // An empty extra set has nothing to send, so the request is simply cleared.
                isCalibrated = false;
              }
              commandIndex2++;
            }
            else if (channelState == ChannelState.Lncc)
            {
              if (isLoggingEnabled)
              {
                defaultAnswers[commandIndex2] = parent_lncc.Send(entete_lncc + commandSetPrimary[commandIndex2]);
                if (defaultAnswers[commandIndex2] == string.Empty || defaultAnswers[commandIndex2].Contains(StringDecoder.qb(-414996836)))
                {
                  Close();
                }
                pendingRequest = CommandFrame.SendDefaults;
              }
              else if (tab_commandes_extra.Length != 0)
              {
                if (tab_commandes_extra[commandIndex2] != StringDecoder.qb(-415006591))
                {
                  tab_reponses_extra[commandIndex2] = parent_lncc.Send(entete_lncc + tab_commandes_extra[commandIndex2]);
                }
                else
                {
                  tab_reponses_extra[commandIndex2] = StringDecoder.qb(-414995451);
                }
                if (tab_commandes_extra[commandIndex2].ToLower() != StringDecoder.qb(-414995118))
                {
                  tab_reponses_extra[commandIndex2] = StripResponse(tab_reponses_extra[commandIndex2]);
                }
                if (tab_reponses_extra[commandIndex2] == string.Empty || tab_reponses_extra[commandIndex2].Contains(StringDecoder.qb(-414996836)))
                {
                  Close();
                }
                if (tab_commandes_extra.Length > 1)
                {
                  pendingRequest = CommandFrame.SendExtra;
                }
                else
                {
                  isCalibrated = false;
                  LogCommandResponses();
                }
              }
              else
              {
                isCalibrated = false;
              }
              commandIndex2++;
            }
            else if (Port_serie_isopen)
            {
              if (isLoggingEnabled)
              {
                try
                {
                  // On serial, the index is not advanced here, because the Read state reads the
                  // reply for index 0 first and only then moves on.
                  laserLink.WriteLine(commandSetPrimary[commandIndex2]);
                }
                catch
                {
                  // A failed first write adds 3, enough on its own to trigger shutdown in this
                  // same tick.
                  errorCount += 3;
                }
                pendingRequest = CommandFrame.ReadDefaults;
              }
              else if (tab_commandes_extra.Length != 0)
              {
                try
                {
                  laserLink.WriteLine(tab_commandes_extra[commandIndex2]);
                }
                catch
                {
                  errorCount += 3;
                }
                pendingRequest = CommandFrame.ReadExtra;
              }
              else
              {
                isCalibrated = false;
              }
            }
            else
            {
              // No open channel sets the count past the threshold, so the form shuts down in this
              // tick.
              errorCount = 5;
            }
          }
          break;
      }
      // Shutdown order: stop the timed log if busy, end the log file if connected, then close.
      // Exceptions from `Close` are swallowed so the callback still returns.
      if (errorCount > 2)
      {
        if (isBusy)
        {
          StopTimedLog();
        }
        if (isConnected)
        {
          EndLogFile();
        }
        try
        {
          Close();
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Runs one script line per call; `timeoutMs` is the index of the current line in
    /// `responseLines`. A line with the first decoded prefix sets the poll interval in seconds from
    /// the text after `=`, so 5 gives 5000 ms. A line with the second prefix holds the script for a
    /// count of calls. Any other line is sent as a command.
    /// </summary>
    private void RunScriptStep()
    {
      TimeSpan span;
      string line = responseLines[timeoutMs];
      if (line.StartsWith(StringDecoder.qb(-415006538)))
      {
        pollTimer.Interval = (double)(Convert.ToInt32(line.Split(new char[] { '=' })[1]) * 1000);
        timeoutMs++;
      }
      else if (line.StartsWith(StringDecoder.qb(-414995427)))
      {
        // `maxRetries` of -1 means no hold is active, so the count is loaded without advancing.
        // Example: count 3 loads 3, then decrements to 2, 1 and 0; at 0 the pointer advances and
        // the value resets to -1. The line therefore takes four calls.
        if (maxRetries == -1)
        {
          maxRetries = Convert.ToInt32(line.Split(new char[] { '=' })[1]);
        }
        else
        {
          maxRetries--;
          if (maxRetries == 0)
          {
            timeoutMs++;
            maxRetries--;
          }
        }
      }
      else
      {
        SendCommand(line);
        timeoutMs++;
      }
      span = DateTime.Now.Subtract(date_debut);
      // `lineNumber` is used as the expected duration in seconds. 30 s into a 120 s run gives 25,
      // and anything beyond the duration is held at 100.
      if (span.TotalSeconds <= lineNumber)
      {
        exportProgressBar.Value = Convert.ToInt32(span.TotalSeconds * 100.0 / lineNumber);
      }
      else
      {
        exportProgressBar.Value = 100;
      }
      // At the end of the script the message is shown and the sequence stopped. The status label
      // below is still updated in this same call.
      if (timeoutMs >= responseLines.Length)
      {
        responseBox.Text = StringDecoder.qb(-415006551);
        exportProgressBar.Value = 100;
        StopSequence();
      }
      // The first extra reply is compared against decoded status codes. Each group sets a text and
      // a colour; any unmatched reply falls to the last branch with orange.
      string state = tab_reponses_extra[0];
      if (state == StringDecoder.qb(-414997026))
      {
        connectionStatusLabel.Text = StringDecoder.qb(-414996468);
        connectionStatusLabel.BackColor = Color.Orange;
      }
      else if (state == StringDecoder.qb(-415006382) || state == StringDecoder.qb(-415006391) || state == StringDecoder.qb(-415006400) || state == StringDecoder.qb(-415006345) || state == StringDecoder.qb(-415006354) || state == StringDecoder.qb(-415006363) || state == StringDecoder.qb(-415006436))
      {
        connectionStatusLabel.Text = StringDecoder.qb(-415006325);
        connectionStatusLabel.BackColor = Color.Orange;
      }
      else if (state == StringDecoder.qb(-415006445) || state == StringDecoder.qb(-415006454) || state == StringDecoder.qb(-415006463))
      {
        connectionStatusLabel.Text = StringDecoder.qb(-414996371);
        connectionStatusLabel.BackColor = Color.LightGreen;
      }
      else if (state == StringDecoder.qb(-415004850))
      {
        connectionStatusLabel.Text = StringDecoder.qb(-414996353);
        connectionStatusLabel.BackColor = Color.OrangeRed;
      }
      else if (state == StringDecoder.qb(-415006408))
      {
        connectionStatusLabel.Text = StringDecoder.qb(-415006293);
        connectionStatusLabel.BackColor = Color.LightGreen;
      }
      else
      {
        connectionStatusLabel.Text = StringDecoder.qb(-414996450);
        connectionStatusLabel.BackColor = Color.Orange;
      }
    }

    private void HandleSilentEvent(object F, EventArgs E)
    {
    }

    private void HandleNoopEvent(object F, EventArgs E)
    {
    }

    private void CloseForm(object F, EventArgs E)
    {
      Close();
    }

    /// <summary>
    /// Toggles pinning. When unpinned, the form is recentred inside the MDI parent, whose size is
    /// used as the reference. The parent then restacks its pinned children and focus moves to
    /// `watchdogLabel`.
    /// </summary>
    private void TogglePin(object F, EventArgs E)
    {
      MainWindow mainWindow = (MainWindow) base.MdiParent;
      epingle = !epingle;
      if (!epingle)
      {
        base.Location = new System.Drawing.Point((mainWindow.Width - base.Width) / 2, (mainWindow.Height - base.Height) / 2);
      }
      mainWindow.StackPinnedChildren();
      watchdogLabel.Focus();
    }

    /// <summary>
    /// Ignored while `isBusy2`. A height over 150 counts as expanded and collapses the form to 48 ×
    /// 481 pixels. Expanding sets height 212 and width 800 when `interface_interne` is set and
    /// `logTimer` is running, 686 when `interface_interne` is set without the timer, and 481
    /// otherwise.
    /// </summary>
    private void ToggleCollapse(object sender, EventArgs e)
    {
      if (!isBusy2)
      {
        bool expanded = false;
        if (this.Height > 150)
        {
          this.Height = 0x30;
          this.Width = 0x1e1;
          loadButton.Text = StringDecoder.qb(-414996800);
          expanded = false;
        }
        else
        {
          this.Height = 0xd4;
          if (interface_interne)
          {
            if (logTimer.Enabled)
            {
              this.Width = 0x320;
            }
            else
            {
              this.Width = 0x2ae;
            }
          }
          else
          {
            this.Width = 0x1e1;
          }
          loadButton.Text = StringDecoder.qb(-414996744);
          expanded = true;
        }
        // The form is repainted and the parent restacks before `ApplyLayout` receives the new
        // state.
        base.Invalidate();
        ((MainWindow) base.MdiParent).StackPinnedChildren();
        ApplyLayout(expanded);
        watchdogLabel.Focus();
      }
    }

    /// <summary>
    /// Clears the form and draws a 2-pixel `accentColor` frame inset by 1 pixel. `watchdogLabel` is
    /// given the same colour so it matches the frame.
    /// </summary>
    private void PaintBorder(object F, PaintEventArgs E)
    {
      E.Graphics.Clear(this.BackColor);
      Rectangle rectangle = new Rectangle(1, 1, this.Width - 2, this.Height - 2);
      Pen pen = new Pen(accentColor, 2f);
      E.Graphics.DrawRectangle(pen, rectangle);
      watchdogLabel.BackColor = accentColor;
    }

    private void EndDrag(object F, MouseEventArgs E)
    {
      isPaused = false;
    }

    /// <summary>
    /// While a drag is active and the form is not pinned, the form moves by the mouse offset from
    /// the press point. Example: pressed at (10, 5), now at (14, 5), so the form shifts 4 pixels
    /// right.
    /// </summary>
    private void MoveWindow(object F, MouseEventArgs E)
    {
      if (isPaused && !epingle)
      {
        int num = this.Top + (E.Y - modulationFrequency);
        int num2 = this.Left + (E.X - powerLevel2);
        base.Location = new System.Drawing.Point(num2, num);
      }
    }

    /// <summary>
    /// `isPaused` serves as the drag flag here. The press position is stored in `powerLevel2` (X)
    /// and `modulationFrequency` (Y) for `MoveWindow`.
    /// </summary>
    private void BeginDrag(object F, MouseEventArgs E)
    {
      isPaused = true;
      powerLevel2 = E.X;
      modulationFrequency = E.Y;
    }

    /// <summary>
    /// Keeps `shutterToggle` in step with `readButton` text, which `UpdateStatusLabel` sets: text
    /// containing the decoded marker means unchecked.
    /// </summary>
    private void UpdateToggleState(object F, EventArgs E)
    {
      if (readButton.Text.Contains(StringDecoder.qb(-415006119)))
      {
        shutterToggle.Checked = false;
      }
      else
      {
        shutterToggle.Checked = true;
      }
    }

    /// <summary>
    /// `temperatureReading` 1 selects the first channel's direct-mode flag and commands; any other
    /// value selects the second channel's. The flag is stored on the parent even when not pulsed.
    /// When not pulsed, one fixed command is sent regardless of the checkbox.
    /// </summary>
    private void SendDirectModeSettings(object F, EventArgs E)
    {
      if (temperatureReading == 1)
      {
        parent_lncc.aom1_direct_mode = autoStartCheckBox.Checked;
        if (pulsedRadioButton.Checked)
        {
          if (autoStartCheckBox.Checked)
          {
            parent_lncc.Send(StringDecoder.qb(-415006130));
          }
          else
          {
            parent_lncc.Send(StringDecoder.qb(-415006082));
          }
        }
        else
        {
          parent_lncc.Send(StringDecoder.qb(-415006098));
        }
      }
      else
      {
        parent_lncc.aom2_direct_mode = autoStartCheckBox.Checked;
        if (pulsedRadioButton.Checked)
        {
          if (autoStartCheckBox.Checked)
          {
            parent_lncc.Send(StringDecoder.qb(-415006178));
          }
          else
          {
            parent_lncc.Send(StringDecoder.qb(-415006194));
          }
        }
        else
        {
          parent_lncc.Send(StringDecoder.qb(-415006146));
        }
      }
    }

    /// <summary>
    /// `monitorData` flags are tested in priority order: Aom first, then DirectLaser or
    /// CombinedLaser, which use this form's own `SendCommand`, then LaserChannel. For LaserChannel,
    /// `statusCode` 1 or 2 uses one command prefix, 3 and above another, and 0 or below sends
    /// nothing.
    /// </summary>
    private void SendCurrentSettings(object F, EventArgs E)
    {
      if ((monitorData & DisplayFlags.Aom) == DisplayFlags.Aom)
      {
        if (temperatureReading == 1)
        {
          if (pulsedRadioButton.Checked)
          {
            if (autoStartCheckBox.Checked)
            {
              parent_lncc.Send(StringDecoder.qb(-415006130));
            }
            else
            {
              parent_lncc.Send(StringDecoder.qb(-415006082));
            }
          }
          else
          {
            parent_lncc.Send(StringDecoder.qb(-415006098));
          }
        }
        else if (pulsedRadioButton.Checked)
        {
          if (autoStartCheckBox.Checked)
          {
            parent_lncc.Send(StringDecoder.qb(-415006178));
          }
          else
          {
            parent_lncc.Send(StringDecoder.qb(-415006194));
          }
        }
        else
        {
          parent_lncc.Send(StringDecoder.qb(-415006146));
        }
      }
      else if (((monitorData & DisplayFlags.DirectLaser) == DisplayFlags.DirectLaser) || ((monitorData & DisplayFlags.CombinedLaser) == DisplayFlags.CombinedLaser))
      {
        if (pulsedRadioButton.Checked)
        {
          SendCommand(StringDecoder.qb(-415006162));
        }
        else
        {
          SendCommand(StringDecoder.qb(-415006173));
        }
      }
      else if ((monitorData & DisplayFlags.LaserChannel) == DisplayFlags.LaserChannel)
      {
        if ((statusCode == 1) || (statusCode == 2))
        {
          if (pulsedRadioButton.Checked)
          {
            parent_lncc.Send(StringDecoder.qb(-415005992) + statusCode.ToString() + StringDecoder.qb(-415006001));
          }
          else
          {
            parent_lncc.Send(StringDecoder.qb(-415005992) + statusCode.ToString() + StringDecoder.qb(-415006013));
          }
        }
        else if (statusCode >= 3)
        {
          if (pulsedRadioButton.Checked)
          {
            parent_lncc.Send(StringDecoder.qb(-414996709) + statusCode.ToString() + StringDecoder.qb(-414996727));
          }
          else
          {
            parent_lncc.Send(StringDecoder.qb(-414996709) + statusCode.ToString() + StringDecoder.qb(-414996736));
          }
        }
      }
      maj_interface();
      // The parent is refreshed only when this form is addressed through it, which is shown by a
      // non-empty header.
      if (entete_lncc != string.Empty)
      {
        parent_lncc.maj_interface();
      }
    }

    /// <summary>
    /// Sends one of four commands, chosen by channel (`temperatureReading` 1 or not) and the
    /// shutter-close radio button. Both this form and the parent are then refreshed.
    /// </summary>
    private void SendModeSetting(object F, EventArgs E)
    {
      if (temperatureReading == 1)
      {
        if (shutterCloseRadioButton.Checked)
        {
          parent_lncc.Send(StringDecoder.qb(-415005961));
        }
        else
        {
          parent_lncc.Send(StringDecoder.qb(-415005978));
        }
      }
      else if (shutterCloseRadioButton.Checked)
      {
        parent_lncc.Send(StringDecoder.qb(-415006059));
      }
      else
      {
        parent_lncc.Send(StringDecoder.qb(-415006076));
      }
      maj_interface();
      parent_lncc.maj_interface();
    }

    private void FocusInput(object sender, EventArgs e)
    {
      commandBox.Focus();
    }

    /// <summary>
    /// Activating the form during command phase finishes the run via `CompleteRun`.
    /// </summary>
    private void RefreshOnActivate(object sender, EventArgs e)
    {
      if (isCommandPhase)
      {
        CompleteRun();
      }
    }

    /// <summary>
    /// Sends the on or off command, with a different variant when `laserSettings` is `Extended`.
    /// The button then shows the new state: green for on, orange for off.
    /// </summary>
    private void UpdateStatusLabel(object F, EventArgs E)
    {
      if (shutterToggle.Checked)
      {
        if (laserSettings == LaserSettings.Extended)
        {
          SendCommand(StringDecoder.qb(-415005051));
        }
        else
        {
          SendCommand(StringDecoder.qb(-414998890));
        }
        readButton.Text = StringDecoder.qb(-414996225);
        readButton.BackColor = Color.LightGreen;
      }
      else
      {
        if (laserSettings == LaserSettings.Extended)
        {
          SendCommand(StringDecoder.qb(-415004932));
        }
        else
        {
          SendCommand(StringDecoder.qb(-414998815));
        }
        readButton.Text = StringDecoder.qb(-414996268);
        readButton.BackColor = Color.Orange;
      }
    }

    /// <summary>
    /// When checked, sends the command, blocks the UI thread for one second, queries the state,
    /// shows the reply and logs the command.
    /// </summary>
    private void ToggleRecording(object F, EventArgs E)
    {
      if (emissionToggle.Checked)
      {
        SendCommand(StringDecoder.qb(-414996623));
        Thread.Sleep(1000);
        defaultAnswers[0] = SendCommand(StringDecoder.qb(-415004974));
        connectionStatusLabel.Text = defaultAnswers[0];
        AppendToLog(StringDecoder.qb(-414996623));
      }
      else
      {
        // When unchecked during a timed run, the run is ended instead: the log writer is closed
        // and unlock is sent. The extra command list is reloaded from the comma-separated setting,
        // and the index and poll interval are reset. The return skips the off command further
        // down.
        if (isBusy)
        {
          isBusy = false;
          logWriter.Close();
          SendCommand(StringDecoder.qb(-415004932));
          SendCommand(StringDecoder.qb(-414995208) + Settings.Default.unlock);
          exportProgressBar.Visible = false;
          string str = Settings.Default.slim_parameters;
          tab_commandes_extra = str.Split(new char[] { ','});
          commandIndex2 = 0;
          pollTimer.Interval = (double)log_interval;
          responseBox.Text = StringDecoder.qb(-414994668);
          return;
        }
        SendCommand(StringDecoder.qb(-414996634));
        Thread.Sleep(1000);
        defaultAnswers[0] = SendCommand(StringDecoder.qb(-415004974));
        connectionStatusLabel.Text = defaultAnswers[0];
        AppendToLog(StringDecoder.qb(-414996634));
      }
    }

    private void HandleEmptyEvent(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Each nudge button parses its text box with `numberFormat`, adds or subtracts a fixed step
    /// and sends the result. `new decimal(1, 0, 0, false, 1)` is 0.1, so "2.3" becomes 2.4.
    /// Unparsable text is silently ignored: nothing changes and nothing is sent.
    /// </summary>
    private void IncrementSetpoint(object F, EventArgs E)
    {
      decimal num = new decimal(1, 0, 0, false, (byte)1);
      try
      {
        decimal num2 = decimal.Parse(gainTextBox.Text, numberFormat);
        num2 += num;
        gainTextBox.Text = num2.ToString();
        SendCommand(StringDecoder.qb(-415005008) + num2.ToString());
      }
      catch
      {
      }
    }

    private void DecrementSetpoint(object sender, EventArgs e)
    {
      decimal num = new decimal(1, 0, 0, false, (byte)1);
      try
      {
        decimal num2 = decimal.Parse(gainTextBox.Text, numberFormat);
        num2 -= num;
        gainTextBox.Text = num2.ToString();
        SendCommand(StringDecoder.qb(-415005008) + num2.ToString());
      }
      catch
      {
      }
    }

    private void IncrementPowerSetpoint(object F, EventArgs E)
    {
      decimal num = new decimal(1, 0, 0, false, (byte)1);
      try
      {
        decimal num2 = decimal.Parse(diodeVoltageTextBox.Text, numberFormat);
        num2 += num;
        diodeVoltageTextBox.Text = num2.ToString();
        SendCommand(StringDecoder.qb(-415005020) + num2.ToString());
      }
      catch
      {
      }
    }

    private void DecrementPowerSetpoint(object sender, EventArgs e)
    {
      decimal num = new decimal(1, 0, 0, false, (byte)1);
      try
      {
        decimal num2 = decimal.Parse(diodeVoltageTextBox.Text, numberFormat);
        num2 -= num;
        diodeVoltageTextBox.Text = num2.ToString();
        SendCommand(StringDecoder.qb(-415005020) + num2.ToString());
      }
      catch
      {
      }
    }

    /// <summary>
    /// The ramp-rate buttons use `new decimal(10, 0, 0, false, 1)`, which is 1.0, so "12.0" becomes
    /// 11.0.
    /// </summary>
    private void DecrementRampRate(object F, EventArgs E)
    {
      decimal num = new decimal(10, 0, 0, false, (byte)1);
      try
      {
        decimal num2 = decimal.Parse(modelTextBox.Text, numberFormat);
        num2 -= num;
        modelTextBox.Text = num2.ToString();
        SendCommand(StringDecoder.qb(-415004998) + num2.ToString());
      }
      catch
      {
      }
    }

    private void IncrementRampRate(object sender, EventArgs e)
    {
      decimal num = new decimal(10, 0, 0, false, (byte)1);
      try
      {
        decimal num2 = decimal.Parse(modelTextBox.Text, numberFormat);
        num2 += num;
        modelTextBox.Text = num2.ToString();
        SendCommand(StringDecoder.qb(-415004998) + num2.ToString());
      }
      catch
      {
      }
    }

    /// <summary>
    /// Same pattern applied to `errorTextBox` with a 0.1 step. Output is formatted with the current
    /// culture, while input is parsed with `numberFormat`.
    /// </summary>
    private void DecrementBaseValue(object F, EventArgs E)
    {
      decimal num = new decimal(1, 0, 0, false, (byte)1);
      try
      {
        decimal num2 = decimal.Parse(errorTextBox.Text, numberFormat);
        num2 -= num;
        errorTextBox.Text = num2.ToString();
        SendCommand(StringDecoder.qb(-415054280) + num2.ToString());
      }
      catch
      {
      }
    }

    private void IncrementBaseValue(object sender, EventArgs e)
    {
      decimal num = new decimal(1, 0, 0, false, (byte)1);
      try
      {
        decimal num2 = decimal.Parse(errorTextBox.Text, numberFormat);
        num2 += num;
        errorTextBox.Text = num2.ToString();
        SendCommand(StringDecoder.qb(-415054280) + num2.ToString());
      }
      catch
      {
      }
    }

    /// <summary>
    /// Designer components are released only when `disposing` is true; the base form then releases
    /// its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
