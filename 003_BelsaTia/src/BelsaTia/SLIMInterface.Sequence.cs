/*
 * Advances a device session by one stage per call to RunStateMachine. currentState carries
 * progress between calls, and fields such as minValue, maxValue, averageValue, powerLevel and
 * lastUpdateTime pass values from stage to stage. The normal path runs Initialize, DumpMemory,
 * Start, then WaitReady or WaitStable, then either the three sweep stages or ExtraCommands, then
 * Restore and Hold; NotReady, ReadError and Fault end the session through StopTimedLog. Each log
 * line goes through EncodeWithKey with the current logLineIndex, which is incremented right after,
 * so every line gets its own index. OnPollTimerElapsed opens or ends the log file depending on
 * isConnected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelsaTia
{
    public partial class SLIMInterface : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each call runs exactly one case of the switch, sets the next state and then refreshes
        /// the progress bar. WaitReady, WaitStable, ExtraCommands and Hold can stay unchanged over
        /// many calls until their condition holds.
        /// </summary>
        private void RunStateMachine()
        {
            // Shared by WaitStable, Hold and the progress update after the switch, so it is
            // declared outside the switch.
            System.TimeSpan elapsed;
            // Reused as a scratch buffer for multi-part log lines in several cases.
            string line = string.Empty;

            switch (currentState)
            {
                case ConnectionState.Initialize:
                {
                    logWriter.WriteLine(EncodeWithKey(StringDecoder.qb(-415041292), logLineIndex));
                    logLineIndex++;

                    string laserType = type;
                    // True for the three types in the first group and for any type outside the
                    // second group of three. The longer list is therefore built only when type
                    // matches one of the second group.
                    bool useShortList = laserType == StringDecoder.qb(-414995440) || laserType == StringDecoder.qb(-414994703) || laserType == StringDecoder.qb(-414994713) ||
                        (laserType != StringDecoder.qb(-414994789) && laserType != StringDecoder.qb(-414994799) && laserType != StringDecoder.qb(-414994809));

                    // List order is send order. The optional block below goes between this block
                    // and the final block, not at the end.
                    List<int> initCommandIds = new List<int> {
                        -414996339, -414996305, -414996142, -414996131, -414996314, -414996295, -414992764, -414996407, -414996153, -414995606,
                        -414995683, -414995696, -415041390, -414992409, -415041403, -414995708, -414995655, -414995666, -414995677, -414995496,
                        -414995507, -414995518, -414995465, -414995476, -414995487, -414995562, -414995574, -414995522, -414995534, -414995546,
                        -414993318, -415041350, -414993339, -414993307, -414993404, -414993192, -414993161, -414993172, -414993183, -414993258,
                        -414993269, -414993280, -414993057, -414993068, -415041360, -415039614, -415041371, -414993130, -414993141, -414993152,
                        -414993099, -414993111, -414992931, -414992943, -414992955, -414992903, -414992915, -414992927, -414993002, -414993013,
                        -414992790, -415041190, -415041200, -414992891, -414992841, -415041212, -415041161, -415041174, -415041251, -415041263,
                        -415041275, -415041224, -415041236, -415041057, -415041070, -415041083, -414992691, -414992681, -415041032, -415041046,
                        -414992700, -414992649, -414992664, -414992741, -414992755 };

                    if (!useShortList)
                    {
                        // These nine commands run after the first block and before the final
                        // block.
                        initCommandIds.AddRange(new int[] {
                            -415040972, -415040985, -415040807, -415040820, -415040770, -415040784, -415040797, -415040874, -415040888 });
                    }

                    initCommandIds.AddRange(new int[] {
                        -415041124, -414992709, -415041135, -415041145, -414992426, -415041091, -415041101, -414999535, -414994366, -414994311,
                        -414994320, -414992483, -414992494, -414992505, -414992452, -414992463, -414992474, -414994342, -414994354, -415041112,
                        -414994402, -414994416, -414994430, -414994379, -414994392, -414994213, -414994226, -414994239, -414994188, -414994201,
                        -414994278, -415040932, -414994291, -414994304, -414994253, -414994266, -415040945, -414994087, -414994101, -414994051,
                        -414994064, -414994077, -414994154, -414994167, -414994116, -414994129, -414994142, -414993963, -415040958, -414993976,
                        -414993925, -414993938, -414993951, -415040907, -414994028, -414994042, -414993992, -414994005, -414993826, -414993839,
                        -414993852, -414993801, -414993814, -414993891, -414993904, -415040920, -414993917, -414993866, -414993879, -414993700,
                        -415040997, -414993713, -414993727, -414993677, -414993690, -414993767, -414993780, -414993729, -414993742, -414993755,
                        -414993576, -414993589, -415041010, -414993538, -414993551, -414993564, -414993641, -415041023, -414993663, -414993609,
                        -414991171, -414991182, -414991193, -414991012, -414991025, -414991036, -414990985, -414990996, -414991073, -414991084,
                        -414991097, -414991044, -414991057, -414991068, -414990889, -414990900, -414990849, -414990860, -414990873, -414990948,
                        -414990961, -414990972, -414990921, -414990933, -414990755, -414990767, -414990781, -414990729, -414990743, -414990819,
                        -414990833, -414990845, -414990795, -414990807, -414990629, -414990641, -414990655, -414990603, -414990617, -414990693,
                        -414990707, -414990719, -414990669, -414990681, -414990503, -414990515, -414990465, -414990477, -414990491, -414990567,
                        -414990581, -414990529, -414990543, -414990555, -414990377, -414990389, -414990339, -414990351, -414990365, -414990441,
                        -414990455, -414990403, -414990417, -414990429, -414992299, -414992311, -414992261, -414992273, -414992287, -414992363,
                        -414992377, -414992325, -414992339, -414992351, -414992173, -414992185, -414992135, -414992147, -414992225, -414992237,
                        -414992251, -414992199, -414992213, -414992033, -414992047, -414992059, -414992009, -414992021, -414992099, -414992111,
                        -414992125, -414992073, -414991883, -414991894, -414991969, -414991980, -414991991, -414991938, -414991949, -414991960,
                        -414991779, -414991790, -414991801, -414991749, -414991761, -414991773, -414991849, -414991861, -414991809, -414991821,
                        -414991833, -414991653, -414991665, -414991677, -414991625, -414991637, -414991713, -414991725, -414991737, -414991685,
                        -414991697, -414991709, -414991529, -414991541, -414991489, -414991501, -414991513, -414991589, -414991601, -414991613,
                        -414991561, -414991573, -414991393, -414991405, -414991417, -414991365, -414991377, -414991389, -414991465, -414991477,
                        -414991425, -414991437, -414991449, -415005605, -415005617, -415005629, -415005577, -415005589, -415005665, -415005677,
                        -415005689, -415005637, -415005649, -415005661, -415005481, -415005493, -415005441, -415005453, -415005465, -415005541,
                        -415005553, -415005565, -415005513, -415005525, -415005345, -415005357, -415005369, -415005317, -415005329, -415005341,
                        -415005417, -415005429, -415005377, -415005389, -415005401, -415005221, -415005233, -415005245, -415005193, -415005205,
                        -415005281, -415005293, -415005305, -415005253, -415005265, -415005277, -415005097, -415005109, -415005057, -415005069,
                        -415005081, -415005157, -415005169 });

                    // Every id is turned into its command string through StringDecoder.qb before
                    // any command is sent.
                    string[] initCommands = new string[initCommandIds.Count];
                    for (int i = 0; i < initCommandIds.Count; i++)
                    {
                        initCommands[i] = StringDecoder.qb(initCommandIds[i]);
                    }

                    for (int i = 0; i < initCommands.Length; i++)
                    {
                        line = initCommands[i];
                        // Each log line holds the command, a separator and the reply from
                        // SendCommand, so the log pairs every command with its answer.
                        line = line + StringDecoder.qb(-414994862) + SendCommand(line);
                        logWriter.WriteLine(EncodeWithKey(line, logLineIndex));
                        logLineIndex++;
                    }

                    // All commands go out in this single call, so Initialize runs once and the
                    // next call does the memory dump.
                    currentState = ConnectionState.DumpMemory;
                    break;
                }

                case ConnectionState.DumpMemory:
                    logWriter.WriteLine(EncodeWithKey(StringDecoder.qb(-415040838), logLineIndex));
                    logLineIndex++;

                    // The dump is skipped when the reply equals the qb string compared against.
                    // The mode handling below runs in both cases.
                    if (SendCommand(StringDecoder.qb(-415040673)) != StringDecoder.qb(-415001516))
                    {
                        string record = StringDecoder.qb(-415039944);
                        logWriter.WriteLine(EncodeWithKey(record, logLineIndex));
                        logLineIndex++;

                        // Sent once, before the per-address reads.
                        SendCommand(StringDecoder.qb(-414995247));

                        // Steps 0, 4, …, 4092, which is 1024 reads in all. memoryWords is indexed
                        // up to address + 3, so it must hold at least 4096 entries.
                        for (int address = 0; address < 4095; address += 4)
                        {
                            // Each record starts with the address in decimal and then in the qb
                            // format, each followed by the separator.
                            record = address + StringDecoder.qb(-414994862);
                            record = record + address.ToString(StringDecoder.qb(-414998069)) + StringDecoder.qb(-414994862);

                            string reply = SendCommand(StringDecoder.qb(-414994870) + address.ToString());

                            uint word = 0u;
                            // A reply that does not parse leaves word at 0, and the record is
                            // still written with all fields zero.
                            uint.TryParse(reply, out word);
                            record = record + word.ToString() + StringDecoder.qb(-414994862);
                            // For word 0x41424344 (1094861636) the low half is 17220 and the high
                            // half 16706. The bytes, lowest first, are 68, 67, 66, 65.
                            record = record + (word & 0xFFFFu).ToString() + StringDecoder.qb(-414994862);
                            record = record + ((word & 0xFFFF0000u) >> 16).ToString() + StringDecoder.qb(-414994862);
                            record = record + (word & 0xFFu).ToString() + StringDecoder.qb(-414994862);
                            record = record + ((word & 0xFF00u) >> 8).ToString() + StringDecoder.qb(-414994862);
                            record = record + ((word & 0xFF0000u) >> 16).ToString() + StringDecoder.qb(-414994862);
                            record = record + ((word & 0xFF000000u) >> 24).ToString() + StringDecoder.qb(-414994862);

                            // caractères imprimables, '_' sinon
                            uint replacement = 0x5Fu;
                            // Walks the four bytes lowest first, so 0x41424344 appends D, C, B, A,
                            // each followed by its own separator.
                            for (int shift = 0; shift <= 24; shift += 8)
                            {
                                uint octet = (word >> shift) & 0xFFu;
                                // Keeps 0x20 to 0x7E except the double quote 0x22. Control bytes,
                                // 0x7F and above, and the quote become '_'.
                                if (octet > 0x1Fu && octet < 0x7Fu && octet != 0x22u)
                                {
                                    record = record + Convert.ToChar(octet).ToString() + StringDecoder.qb(-414996778);
                                }
                                else
                                {
                                    record = record + Convert.ToChar(replacement).ToString() + StringDecoder.qb(-414996778);
                                }
                            }

                            record += StringDecoder.qb(-414994862);
                            // The four memoryWords entries starting at this address follow the
                            // character column.
                            record = record + memoryWords[address] + StringDecoder.qb(-414994862);
                            record = record + memoryWords[address + 1] + StringDecoder.qb(-414994862);
                            record = record + memoryWords[address + 2] + StringDecoder.qb(-414994862);
                            record = record + memoryWords[address + 3] + StringDecoder.qb(-414994862);

                            logWriter.WriteLine(EncodeWithKey(record, logLineIndex));
                            logLineIndex++;
                        }
                    }

                    // Mode 4 ends the session right after the dump and never reaches Start.
                    if (mode == 4)
                    {
                        StopTimedLog();
                        responseBox.Text = StringDecoder.qb(-415005182);
                    }
                    else
                    {
                        // Modes 1 and 3 get one header line and all other modes share the other.
                        if (mode == 1 || mode == 3)
                        {
                            logWriter.WriteLine(EncodeWithKey(StringDecoder.qb(-415040685), logLineIndex));
                            logLineIndex++;
                        }
                        else
                        {
                            logWriter.WriteLine(EncodeWithKey(StringDecoder.qb(-415040652), logLineIndex));
                            logLineIndex++;
                        }

                        // Logs tab_commandes_extra as it stands when this stage runs, each entry
                        // followed by the separator.
                        line = StringDecoder.qb(-415005145);
                        for (int i = 0; i < tab_commandes_extra.Length; i++)
                        {
                            line += tab_commandes_extra[i];
                            line += StringDecoder.qb(-414994862);
                        }
                        logWriter.WriteLine(EncodeWithKey(line, logLineIndex));
                        logLineIndex++;

                        currentState = ConnectionState.Start;
                    }
                    break;

                case ConnectionState.WaitReady:
                {
                    // The first four characters of the reply are dropped and the rest is parsed as
                    // an integer.
                    string status = SendCommand(StringDecoder.qb(-415004965));
                    int statusCode;
                    try
                    {
                        status = status.Substring(4);
                        statusCode = Convert.ToInt32(status);
                    }
                    catch
                    {
                        // A null reply, one shorter than four characters or one with a non-numeric
                        // tail lands here, so any unreadable status counts as 253.
                        statusCode = 253;
                    }

                    // 253 stops the session, 251 and 252 keep it waiting, and any other code sends
                    // it back to Start.
                    if (statusCode == 253)
                    {
                        currentState = ConnectionState.NotReady;
                    }
                    else if (statusCode != 251 && statusCode != 252)
                    {
                        currentState = ConnectionState.Start;
                    }
                    else
                    {
                        // lastUpdateTime was set on entering Start, so the 15-second limit counts
                        // from that moment, not from the first WaitReady call.
                        System.TimeSpan waited = DateTime.Now.Subtract(lastUpdateTime);
                        if (waited.TotalSeconds > 15d)
                        {
                            currentState = ConnectionState.NotReady;
                        }
                    }
                    break;
                }

                case ConnectionState.Start:
                    // Restarts the clock behind WaitReady's 15-second limit, WaitStable's
                    // five-minute limit and the elapsed time used for bufferLength.
                    lastUpdateTime = DateTime.Now;

                    // If the reply contains the marker string, one command is sent and the session
                    // waits in WaitReady. It comes back here once the status code is something
                    // other than 251, 252 or 253.
                    if (SendCommand(StringDecoder.qb(-415004974)).Contains(StringDecoder.qb(-414996353)))
                    {
                        SendCommand(StringDecoder.qb(-415004984));
                        currentState = ConnectionState.WaitReady;
                    }
                    else
                    {
                        SendCommand(StringDecoder.qb(-415004932));
                        try
                        {
                            // Only the part before the first '.' is kept, so a reply of 42.7 gives
                            // 42. A failure in any of the four reads sends the session to
                            // ReadError before any mode command goes out.
                            powerLevel = Convert.ToInt32(QueryValue(StringDecoder.qb(-415004943)).Split('.')[0]);
                            currentValue = Convert.ToDouble(QueryValue(StringDecoder.qb(-415004952)), numberFormat);
                            minValue = Convert.ToDouble(QueryValue(StringDecoder.qb(-415005028)), numberFormat);
                            maxValue = Convert.ToDouble(QueryValue(StringDecoder.qb(-415005040)), numberFormat);
                        }
                        catch
                        {
                            currentState = ConnectionState.ReadError;
                            // Leaves the switch at once and skips the mode handling below.
                            break;
                        }

                        // Modes 1 and 3 skip WaitStable and the sweep and go straight to Hold.
                        if (mode == 1 || mode == 3)
                        {
                            SendCommand(StringDecoder.qb(-415005051));
                            currentState = ConnectionState.Hold;
                        }
                        else
                        {
                            if (mode == 2)
                            {
                                SendCommand(StringDecoder.qb(-415004998) + powerLevel.ToString());
                                SendCommand(StringDecoder.qb(-415005008) + currentValue.ToString(numberFormat));
                                // Puts the sweep start margin below minValue; minValue 10 and
                                // margin 1 give 9.
                                averageValue = minValue - margin;
                                SendCommand(StringDecoder.qb(-415005020) + averageValue.ToString(numberFormat));
                            }
                            else if (mode == 5)
                            {
                                // Mode 5 sends its own sequence settings instead of the values
                                // just read.
                                SendCommand(StringDecoder.qb(-415004998) + Convert.ToString(sequenceNumber, numberFormat));
                                SendCommand(StringDecoder.qb(-415005008) + Convert.ToString(startPower, numberFormat));
                                SendCommand(StringDecoder.qb(-415005020) + Convert.ToString(diodeCurrent, numberFormat));
                            }
                            // Every mode other than 1 and 3 that gets here goes to WaitStable, and
                            // only modes 2 and 5 send settings first.
                            currentState = ConnectionState.WaitStable;
                        }
                    }
                    break;

                case ConnectionState.WaitStable:
                {
                    // Time since Start. It feeds the five-minute limit below and the bufferLength
                    // estimate.
                    elapsed = DateTime.Now.Subtract(lastUpdateTime);
                    string answer = QueryValue(StringDecoder.qb(-415004965));

                    // Three answers keep polling, one means fault and one means ready; any other
                    // answer also counts as fault.
                    if (answer == StringDecoder.qb(-414996764) || answer == StringDecoder.qb(-415004840) || answer == StringDecoder.qb(-415006408))
                    {
                        // toujours en attente
                    }
                    else if (answer == StringDecoder.qb(-415004850))
                    {
                        currentState = ConnectionState.Fault;
                    }
                    else if (answer == StringDecoder.qb(-415004860))
                    {
                        if (mode == 2)
                        {
                            isRising = true;
                            currentState = ConnectionState.SweepFirst;
                            // Estimates run length in seconds for the progress bar. Each sweep
                            // stage rises 2·margin and falls 2·margin, so three stages take
                            // 12·margin/stepSize steps, plus pollDelay minutes of Hold. With 30 s
                            // elapsed, margin 1, stepSize 0.5 and pollDelay 2 this gives 30 + 24 +
                            // 120 = 174.
                            bufferLength = (int)(elapsed.TotalSeconds + 12d * margin / stepSize + pollDelay * 60);
                        }
                        else if (mode == 5)
                        {
                            // With errorNumber 500, clockTick is 60 and the poll interval is 500
                            // ms. The timer stays disabled while the interval changes and is
                            // re-enabled only after the command list is ready.
                            clockTick = 30000 / errorNumber;
                            pollTimer.Enabled = false;
                            pollTimer.Interval = (double)errorNumber;

                            logWriter.WriteLine(EncodeWithKey(StringDecoder.qb(-415040753), logLineIndex));
                            logLineIndex++;

                            // Each combination of isAutoMode and isFastMode picks its own header
                            // here and its own command list below.
                            if (isAutoMode)
                            {
                                if (isFastMode)
                                {
                                    line = StringDecoder.qb(-415040719);
                                }
                                else
                                {
                                    line = StringDecoder.qb(-415040568);
                                }
                            }
                            else if (isFastMode)
                            {
                                line = StringDecoder.qb(-415040542);
                            }
                            else
                            {
                                line = StringDecoder.qb(-415040583);
                            }

                            decimal power = startPower;
                            // Steps from startPower up to gainA inclusive by minPower and adds two
                            // labelled entries per step. startPower 10, minPower 5 and gainA 20
                            // give 10, 15 and 20. minPower must be positive for the loop to end.
                            while (power <= gainA)
                            {
                                if (isFastMode)
                                {
                                    line = line + StringDecoder.qb(-415054765) + power.ToString();
                                    line += StringDecoder.qb(-414994862);
                                    line = line + StringDecoder.qb(-415054777) + power.ToString();
                                    line += StringDecoder.qb(-414994862);
                                }
                                else
                                {
                                    line = line + StringDecoder.qb(-415054725) + power.ToString();
                                    line += StringDecoder.qb(-414994862);
                                    line = line + StringDecoder.qb(-415054737) + power.ToString();
                                    line += StringDecoder.qb(-414994862);
                                }
                                power += minPower;
                            }

                            logWriter.WriteLine(EncodeWithKey(line, logLineIndex));
                            logLineIndex++;

                            // Resets the point count before the command phase begins.
                            pointCounter = 0;

                            string commandList;
                            if (isAutoMode)
                            {
                                if (isFastMode)
                                {
                                    commandList = StringDecoder.qb(-415054749);
                                }
                                else
                                {
                                    commandList = StringDecoder.qb(-415054838);
                                }
                            }
                            else if (isFastMode)
                            {
                                commandList = StringDecoder.qb(-415054796);
                            }
                            else
                            {
                                commandList = StringDecoder.qb(-415054629);
                            }

                            // The selected list is split on commas and commandIndex2 restarts at
                            // its first entry. ExtraCommands does nothing while isCommandPhase
                            // stays true.
                            tab_commandes_extra = commandList.Split(',');
                            commandIndex2 = 0;
                            isCommandPhase = true;
                            pollTimer.Enabled = true;
                            currentState = ConnectionState.ExtraCommands;
                        }
                    }
                    else
                    {
                        // Any answer not matched above counts as a fault.
                        currentState = ConnectionState.Fault;
                    }

                    // Runs after the answer handling, so once five minutes have passed since Start
                    // it overrides the state just set, including Fault, and forces the first sweep
                    // stage.
                    if (elapsed > new System.TimeSpan(0, 5, 0))
                    {
                        isRising = true;
                        currentState = ConnectionState.SweepFirst;
                        logWriter.WriteLine(EncodeWithKey(StringDecoder.qb(-415054651), logLineIndex));
                        logLineIndex++;
                    }
                    break;
                }

                case ConnectionState.ExtraCommands:
                    // Waits without action until isCommandPhase is false.
                    if (!isCommandPhase)
                    {
                        // The timer stops while the interval returns to 1 s and the list is
                        // swapped. It restarts only after the new list and its header are logged.
                        pollTimer.Interval = 1000d;
                        pollTimer.Enabled = false;
                        currentState = ConnectionState.Restore;

                        logWriter.WriteLine(EncodeWithKey(StringDecoder.qb(-415040685), logLineIndex));
                        logLineIndex++;

                        // Replaces the list with thirteen fixed commands, and the line below
                        // restarts commandIndex2 at the first of them.
                        tab_commandes_extra = new string[] {
                            StringDecoder.qb(-414982143), StringDecoder.qb(-414982088), StringDecoder.qb(-414982097), StringDecoder.qb(-414982106),
                            StringDecoder.qb(-414981923), StringDecoder.qb(-414981932), StringDecoder.qb(-414981943), StringDecoder.qb(-414981890),
                            StringDecoder.qb(-414992505), StringDecoder.qb(-414981901), StringDecoder.qb(-414981912), StringDecoder.qb(-414981987),
                            StringDecoder.qb(-414981998) };
                        commandIndex2 = 0;

                        line = StringDecoder.qb(-415005145);
                        for (int i = 0; i < tab_commandes_extra.Length; i++)
                        {
                            line += tab_commandes_extra[i];
                            line += StringDecoder.qb(-414994862);
                        }
                        logWriter.WriteLine(EncodeWithKey(line, logLineIndex));
                        logLineIndex++;

                        pollTimer.Enabled = true;
                    }
                    break;

                case ConnectionState.SweepFirst:
                    // Each sweep stage moves averageValue in a triangle: up by stepSize until it
                    // reaches minValue + margin, then down until it reaches minValue - margin.
                    // With minValue 10, margin 1 and stepSize 0.5 from 9, it sends 9.5, 10, 10.5,
                    // 11, then 10.5, 10, 9.5, 9, and the stage ends at 9.
                    if (isRising)
                    {
                        averageValue += stepSize;
                        // Direction turns on the step that reaches or passes the top, and that top
                        // value is still sent.
                        isRising = averageValue < minValue + margin;
                    }
                    else
                    {
                        averageValue -= stepSize;
                        if (averageValue <= minValue - margin)
                        {
                            isRising = true;
                            currentState = ConnectionState.SweepSecond;
                        }
                    }
                    // The value is sent on every call, including the call that ends the stage.
                    SendCommand(StringDecoder.qb(-415005020) + averageValue.ToString(StringDecoder.qb(-415004806), numberFormat));
                    break;

                // Same triangle as SweepFirst; its last step also sends a raised power setting.
                case ConnectionState.SweepSecond:
                    if (isRising)
                    {
                        averageValue += stepSize;
                        isRising = averageValue < minValue + margin;
                    }
                    else
                    {
                        averageValue -= stepSize;
                        if (averageValue <= minValue - margin)
                        {
                            isRising = true;
                            // Integer arithmetic gives a 2 % rise rounded down: 50 sends 51 and 49
                            // sends 49. powerLevel itself keeps its value, so Restore and later
                            // stages still see the old level.
                            SendCommand(StringDecoder.qb(-415004998) + (powerLevel * 102 / 100).ToString());
                            SendCommand(StringDecoder.qb(-415004815));
                            currentState = ConnectionState.SweepThird;
                        }
                    }
                    SendCommand(StringDecoder.qb(-415005020) + averageValue.ToString(StringDecoder.qb(-415004806), numberFormat));
                    break;

                // The third and last triangle; its end leads to Restore.
                case ConnectionState.SweepThird:
                    if (isRising)
                    {
                        averageValue += stepSize;
                        isRising = averageValue < minValue + margin;
                    }
                    else
                    {
                        averageValue -= stepSize;
                        if (averageValue <= minValue - margin)
                        {
                            isRising = true;
                            currentState = ConnectionState.Restore;
                            logWriter.WriteLine(EncodeWithKey(StringDecoder.qb(-415040685), logLineIndex));
                            logLineIndex++;
                        }
                    }
                    SendCommand(StringDecoder.qb(-415005020) + averageValue.ToString(StringDecoder.qb(-415004806), numberFormat));
                    break;

                case ConnectionState.Restore:
                    SendCommand(StringDecoder.qb(-415004828));
                    SendCommand(StringDecoder.qb(-415004932));
                    // Sends minValue + maxValue, the same value Fault sends, and then the
                    // currentValue read in Start.
                    averageValue = minValue + maxValue;
                    SendCommand(StringDecoder.qb(-415005020) + averageValue.ToString(StringDecoder.qb(-415004806), numberFormat));
                    SendCommand(StringDecoder.qb(-415005008) + currentValue.ToString(StringDecoder.qb(-415004806), numberFormat));
                    SendCommand(StringDecoder.qb(-415005051));
                    currentState = ConnectionState.Hold;
                    // Hold's pollDelay timer counts from the end of Restore.
                    lastUpdateTime = DateTime.Now;
                    break;

                case ConnectionState.Hold:
                    elapsed = DateTime.Now.Subtract(lastUpdateTime);
                    // Ends the session after pollDelay minutes; in mode 3 it never ends here and
                    // the session stays in Hold.
                    if (elapsed > new System.TimeSpan(0, pollDelay, 0) && mode != 3)
                    {
                        StopTimedLog();
                        responseBox.Text = StringDecoder.qb(-415005182);
                    }
                    break;

                // NotReady, ReadError and Fault each log one line, stop the timed log and set the
                // response box. None of them changes currentState.
                case ConnectionState.NotReady:
                    logWriter.WriteLine(EncodeWithKey(StringDecoder.qb(-415054617), logLineIndex));
                    logLineIndex++;
                    StopTimedLog();
                    responseBox.Text = StringDecoder.qb(-414996353);
                    break;

                case ConnectionState.ReadError:
                    logWriter.WriteLine(EncodeWithKey(StringDecoder.qb(-415054696), logLineIndex));
                    logLineIndex++;
                    StopTimedLog();
                    responseBox.Text = StringDecoder.qb(-415005182);
                    break;

                case ConnectionState.Fault:
                    logWriter.WriteLine(EncodeWithKey(StringDecoder.qb(-415054662), logLineIndex));
                    logLineIndex++;
                    // Sends the same value as Restore before stopping.
                    averageValue = minValue + maxValue;
                    SendCommand(StringDecoder.qb(-415005020) + averageValue.ToString(StringDecoder.qb(-415004806), numberFormat));
                    StopTimedLog();
                    responseBox.Text = StringDecoder.qb(-415005182);
                    break;
            }

            // Progress counts from date_debut, not from lastUpdateTime.
            elapsed = DateTime.Now.Subtract(date_debut);

            try
            {
                // The cast truncates TotalSeconds before the multiply, so 87.6 s with bufferLength
                // 174 gives 87 * 100 / 174 = 50. A zero bufferLength or a result outside the bar's
                // range throws, and the bar keeps its old value.
                exportProgressBar.Value = (int)elapsed.TotalSeconds * 100 / bufferLength;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Calls CreateLogFile when isConnected is false and EndLogFile when it is true. Any
        /// exception from either call is swallowed.
        /// </summary>
        private void OnPollTimerElapsed(object sender, EventArgs e)
        {
            try
            {
                if (!isConnected)
                {
                    CreateLogFile();
                }
                else
                {
                    EndLogFile();
                }
            }
            catch
            {
            }
        }
    }
}
