/*
 * Edits the settings of one product and saves them as a config.bcn file of key=value lines; a
 * second constructor instead edits the two output names of one module in the application settings.
 * The main constructor loads the caller's values into the controls, keeping each maximum as a
 * range above its minimum. Go writes the values back as absolute numbers into folders derived from
 * FolderPath, then copies them into public fields for the caller to read once the dialog closes.
 * Typing a five-character serial finds a sample folder and loads its config.bcn, so that a later
 * Go in the "Usine" step writes back to that folder. DefaultsButton saves the step and the noise
 * threshold to the user settings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


/// <summary>
/// Each constructor builds its own layout. Only the second one calls InitializeComponent, so the
/// two share no controls except goButton and cancelButton.
/// </summary>
public sealed class SettingsDialog : Form
{
  /// <summary>
  /// Result fields are filled only by GoButton_Click, just before it closes. Each end value is its
  /// start plus a range, and several fields take their values from controls whose names differ from
  /// theirs.
  /// </summary>
  public string FolderPath;
  public int Frequency;
  public decimal FirstStart;
  public decimal FirstEnd;
  public decimal Gain;
  public decimal SecondStart;
  public decimal SecondEnd;
  public decimal PulseCount;
  public decimal Delay;
  public decimal NoiseThreshold;
  public int SampleCount;
  public bool Compensate;
  public bool Invert;
  public string CustomName;
  /// <summary>
  /// Set once by the main constructor. UpdateStepDisplay shows it in referenceLabel unless the step
  /// is "Usine".
  /// </summary>
  private string productReference;
  private System.ComponentModel.IContainer components;
  private Button cancelButton;
  private Button goButton;
  private NumericUpDown laserNumberUpDown;
  private Label laserNumberLabel;
  private Label noiseUnitLabel;
  private FolderBrowserDialog folderBrowserDialog;
  private Label nominalCurrentLabel;
  private Label minCurrentLabel;
  private NumericUpDown powerMinUpDown;
  private NumericUpDown currentMinUpDown;
  private NumericUpDown rampTimeUpDown;
  private Label rampTimeLabel;
  private Label referenceLabel;
  private Label powerMinUnitLabel;
  private Label currentMinUnitLabel;
  private Label rampTimeUnitLabel;
  private Label powerRangeLabel;
  private NumericUpDown powerRangeUpDown;
  private Label totalPowerLabel;
  private NumericUpDown totalPowerUpDown;
  private Label currentRangeLabel;
  private NumericUpDown currentRangeUpDown;
  private Label powerRangeUnitLabel;
  private Label totalPowerUnitLabel;
  private Label nominalPowerLabel;
  private NumericUpDown nominalPowerUpDown;
  private Label currentRangeUnitLabel;
  private Label nominalPowerUnitLabel;
  private NumericUpDown noiseThresholdUpDown;
  private Label noiseThresholdLabel;
  private NumericUpDown caseTemperatureUpDown;
  private Label caseTemperatureUnitLabel;
  private Label caseTemperatureLabel;
  private Label laserNumberUnitLabel;
  private Label stepLabel;
  private ComboBox stepComboBox;
  private CheckBox impCurrentCheckBox;
  private CheckBox newModelCheckBox;
  private GroupBox identificationGroupBox;
  private GroupBox characteristicsGroupBox;
  private Button defaultsButton;
  private Label serialLabel;
  private TextBox serialTextBox;
  private Button preset1500Button;
  private CheckBox outFreqCheckBox;
  /// <summary>
  /// Settings key prefix taken from the constructor key; both the constructor and
  /// OutputNamesButton_Click add "_out1" or "_out2" to it.
  /// </summary>
  private string outputModule;
  private TextBox out1TextBox;
  private TextBox out2TextBox;
  /// <summary>
  /// Names the two outputs of one combiner module: "DefineMDUAL1O1" edits the settings
  /// MDUAL1_out1 and MDUAL1_out2. OK saves them and returns DialogResult.OK.
  /// </summary>
  public SettingsDialog(string key)
  {
    // Substring(6, Length - 8) needs a key of at least 8 characters. Shorter keys throw
    // ArgumentOutOfRangeException.
    outputModule = key.Substring(6, key.Length - 8);
    Text = outputModule;
    FormBorderStyle = FormBorderStyle.FixedDialog;
    ClientSize = new Size(250, 100);
    out1TextBox = new TextBox { Location = new Point(80, 10), Size = new Size(160, 20), Text = (string)global::BelsaTia.Properties.Settings.Default[outputModule + "_out1"] };
    out2TextBox = new TextBox { Location = new Point(80, 40), Size = new Size(160, 20), Text = (string)global::BelsaTia.Properties.Settings.Default[outputModule + "_out2"] };
    goButton = new Button { Location = new Point(84, 70), Text = "OK", DialogResult = DialogResult.OK };
    // The button also has DialogResult.OK, so the form closes after this handler saves. Cancel
    // saves nothing.
    goButton.Click += new EventHandler(OutputNamesButton_Click);
    cancelButton = new Button { Location = new Point(165, 70), Text = "Cancel", DialogResult = DialogResult.Cancel };
    Controls.Add(new Label { Location = new Point(10, 13), AutoSize = true, Text = "Output 1" });
    Controls.Add(new Label { Location = new Point(10, 43), AutoSize = true, Text = "Output 2" });
    Controls.Add(out1TextBox);
    Controls.Add(out2TextBox);
    Controls.Add(goButton);
    Controls.Add(cancelButton);
    AcceptButton = goButton;
    CancelButton = cancelButton;
  }
  private void OutputNamesButton_Click(object sender, EventArgs e)
  {
    global::BelsaTia.Properties.Settings.Default[outputModule + "_out1"] = out1TextBox.Text;
    global::BelsaTia.Properties.Settings.Default[outputModule + "_out2"] = out2TextBox.Text;
    global::BelsaTia.Properties.Settings.Default.Save();
  }
  public SettingsDialog(string reference, decimal powerMin, decimal currentMin, int rampTime, string folder, decimal powerMax, decimal totalPowerMax, decimal currentMax, decimal nominalPower, decimal laserNumber, decimal caseTemperature, bool impCurrent, bool outFreq)
  {
    // InitializeComponent must run first, because every assignment below writes to controls it
    // creates. A value outside a control's Minimum or Maximum throws.
    InitializeComponent();
    powerMinUpDown.Value = powerMin;
    currentMinUpDown.Value = currentMin;
    rampTimeUpDown.Value = (decimal)rampTime;
    FolderPath = folder;
    productReference = reference;
    totalPowerUpDown.Value = totalPowerMax;
    // The decimal here is 0.1. A gap larger than that becomes the range, so 32 − 22 gives 10.
    // Otherwise the range falls back to 1, so 22.05 − 22 = 0.05 gives 1.
    if (powerMax - powerMin > new decimal(1, 0, 0, false, 1))
    {
      powerRangeUpDown.Value = powerMax - powerMin;
    }
    else
    {
      powerRangeUpDown.Value = decimal.One;
    }
    nominalPowerUpDown.Value = nominalPower;
    if (currentMax - currentMin > new decimal(1, 0, 0, false, 1))
    {
      currentRangeUpDown.Value = currentMax - currentMin;
    }
    else
    {
      currentRangeUpDown.Value = decimal.One;
    }
    laserNumberUpDown.Value = laserNumber;
    caseTemperatureUpDown.Value = caseTemperature;
    impCurrentCheckBox.Checked = impCurrent;
    outFreqCheckBox.Checked = outFreq;
    // Any exception is swallowed, for example a saved threshold outside 0.001–3.3. If the
    // threshold line throws, the step selection is skipped too.
    try
    {
      noiseThresholdUpDown.Value = global::BelsaTia.Properties.Settings.Default.sig_seuil_bruit_lmx;
      stepComboBox.SelectedItem = global::BelsaTia.Properties.Settings.Default.sig_etape;
    }
    catch
    {
    }
    // Only this constructor and DefaultsButton_Click call UpdateStepDisplay, so changing the combo
    // box alone does not refresh the labels.
    UpdateStepDisplay();
  }
  private void UpdateStepDisplay()
  {
    // The red color is only reset when SerialTextBox_TextChanged loads a TimeRamp line.
    if (productReference == "MX_75")
    {
      referenceLabel.ForeColor = Color.Red;
    }
    // In the "Usine" step the serial entry replaces the new-model checkbox, and referenceLabel
    // shows a prompt instead of the product reference.
    if ((string)stepComboBox.SelectedItem == "Usine")
    {
      newModelCheckBox.Visible = false;
      serialLabel.Visible = true;
      serialTextBox.Visible = true;
      referenceLabel.Text = "S/N_numérique SLF";
      return;
    }
    serialLabel.Visible = false;
    serialTextBox.Visible = false;
    newModelCheckBox.Visible = true;
    referenceLabel.Text = productReference;
  }
  private void SaveUserSettings()
  {
    // Failures show a message box instead of propagating, so DefaultsButton_Click still goes on to
    // refresh the display.
    try
    {
      global::BelsaTia.Properties.Settings.Default.sig_seuil_bruit_lmx = noiseThresholdUpDown.Value;
      global::BelsaTia.Properties.Settings.Default.sig_etape = (string)stepComboBox.SelectedItem;
      global::BelsaTia.Properties.Settings.Default.Save();
    }
    catch
    {
      MessageBox.Show("Erreur dans l'enregistrement de réglages utilisateur sig_etape ou sig_seuil_bruit_lmx", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }
  }
  private void CancelButton_Click(object sender, EventArgs e)
  {
    Close();
  }
  private void GoButton_Click(object sender, EventArgs e)
  {
    string text = FolderPath;
    string[] array = { string.Empty, string.Empty, string.Empty };
    // If FolderPath does not exist, nothing is written, but the result fields below are still
    // filled.
    if (System.IO.Directory.Exists(text))
    {
      if ((string)stepComboBox.SelectedItem != "Usine")
      {
        string[] array2;
        // The first name found by Contains picks the separator, checked in the order Client,
        // Wizard, Calibration, then Factory. array2[1] exists only if that name appears as a whole
        // "\Name\" segment.
        if (text.Contains("Client"))
        {
          array2 = text.Split(new string[] { "\\Client\\" }, StringSplitOptions.None);
        }
        else if (text.Contains("Wizard"))
        {
          array2 = text.Split(new string[] { "\\Wizard\\" }, StringSplitOptions.None);
        }
        else if (text.Contains("Calibration"))
        {
          array2 = text.Split(new string[] { "\\Calibration\\" }, StringSplitOptions.None);
        }
        else
        {
          array2 = text.Split(new string[] { "\\Factory\\" }, StringSplitOptions.None);
        }
        if (newModelCheckBox.Checked)
        {
          string text2 = string.Empty;
          int num = 0;
          string text3 = array2[1];
          // The last segment must end in 'e' followed by digits. Trailing characters are peeled
          // off back to the 'e' and incremented: "Type12" collects "12" with num 2 and becomes
          // "Type13". A tail with no digits gives Convert.ToInt32("") and throws FormatException.
          while (array2[1][array2[1].Length - 1] != 'e')
          {
            num++;
            char c = array2[1][array2[1].Length - 1];
            text2 = c.ToString() + text2;
            array2[1] = array2[1].Substring(0, array2[1].Length - 1);
          }
          array2[1] = text3.Substring(0, text3.Length - num) + (Convert.ToInt32(text2) + 1).ToString();
          FolderPath = text;
        }
        // Sibling folders are built from the same root and tail, so "R\Wizard\T" yields
        // "R\Client\T", "R\Wizard\T" and "R\Calibration\T". Missing ones are created next.
        array[0] = array2[0] + "\\Client\\" + array2[1];
        array[1] = array2[0] + "\\Wizard\\" + array2[1];
        array[2] = array2[0] + "\\Calibration\\" + array2[1];
        for (int i = 0; i < array.Length; i++)
        {
          if (!System.IO.Directory.Exists(array[i]))
          {
            System.IO.Directory.CreateDirectory(array[i]);
          }
        }
        string selectedStep = stepComboBox.SelectedItem as string;
        // Each step maps to a folder: "Reglages" to the Wizard folder, "Client" to the Calibration
        // folder, and any other step to the Client folder. The caller receives that folder through
        // FolderPath.
        if (selectedStep == "Reglages")
        {
          text = array[1];
        }
        else if (selectedStep == "Client")
        {
          text = array[2];
        }
        else
        {
          text = array[0];
        }
        FolderPath = text;
        // The file is written once in the Client folder and then copied over the other two,
        // overwriting them. Maximums are written as min plus range, e.g. 22 + 10 gives
        // PowerMax=32. Decimal.ToString uses the current culture, and the reader parses with the
        // current culture too.
        System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(array[0] + "\\config.bcn");
        streamWriter.WriteLine("PowerMin=" + powerMinUpDown.Value.ToString());
        streamWriter.WriteLine("CurrentMin=" + currentMinUpDown.Value.ToString());
        streamWriter.WriteLine("TimeRamp=" + rampTimeUpDown.Value.ToString());
        streamWriter.WriteLine("PowerMax=" + (powerMinUpDown.Value + powerRangeUpDown.Value).ToString());
        streamWriter.WriteLine("CurrentMax=" + (currentMinUpDown.Value + currentRangeUpDown.Value).ToString());
        streamWriter.WriteLine("PtotMax=" + totalPowerUpDown.Value.ToString());
        streamWriter.WriteLine("Pnom=" + nominalPowerUpDown.Value.ToString());
        streamWriter.WriteLine("TCase=" + caseTemperatureUpDown.Value.ToString());
        streamWriter.WriteLine("LaserNumber=" + laserNumberUpDown.Value.ToString());
        streamWriter.WriteLine("ImpCurr?=" + impCurrentCheckBox.Checked.ToString());
        streamWriter.WriteLine("OutFreq?=" + outFreqCheckBox.Checked.ToString());
        streamWriter.Close();
        System.IO.File.Copy(array[0] + "\\config.bcn", array[1] + "\\config.bcn", true);
        System.IO.File.Copy(array[0] + "\\config.bcn", array[2] + "\\config.bcn", true);
      }
      else
      {
        // The "Usine" step writes only into FolderPath itself, which SerialTextBox_TextChanged may
        // have pointed at a sample folder. No sibling folders are created.
        System.IO.StreamWriter streamWriter2 = new System.IO.StreamWriter(text + "\\config.bcn");
        streamWriter2.WriteLine("PowerMin=" + powerMinUpDown.Value.ToString());
        streamWriter2.WriteLine("CurrentMin=" + currentMinUpDown.Value.ToString());
        streamWriter2.WriteLine("TimeRamp=" + rampTimeUpDown.Value.ToString());
        streamWriter2.WriteLine("PowerMax=" + (powerMinUpDown.Value + powerRangeUpDown.Value).ToString());
        streamWriter2.WriteLine("CurrentMax=" + (currentMinUpDown.Value + currentRangeUpDown.Value).ToString());
        streamWriter2.WriteLine("PtotMax=" + totalPowerUpDown.Value.ToString());
        streamWriter2.WriteLine("Pnom=" + nominalPowerUpDown.Value.ToString());
        streamWriter2.WriteLine("TCase=" + caseTemperatureUpDown.Value.ToString());
        streamWriter2.WriteLine("LaserNumber=" + laserNumberUpDown.Value.ToString());
        streamWriter2.WriteLine("ImpCurr?=" + impCurrentCheckBox.Checked.ToString());
        streamWriter2.WriteLine("OutFreq?=" + outFreqCheckBox.Checked.ToString());
        streamWriter2.Close();
      }
    }
    // Values are copied here by position, not by name: for example Gain takes totalPowerUpDown and
    // Frequency takes rampTimeUpDown. With 22 and 10, FirstEnd is 32.
    FirstStart = powerMinUpDown.Value;
    FirstEnd = FirstStart + powerRangeUpDown.Value;
    Gain = totalPowerUpDown.Value;
    SecondStart = currentMinUpDown.Value;
    SecondEnd = SecondStart + currentRangeUpDown.Value;
    PulseCount = nominalPowerUpDown.Value;
    Delay = caseTemperatureUpDown.Value;
    NoiseThreshold = noiseThresholdUpDown.Value;
    SampleCount = (int)laserNumberUpDown.Value;
    Compensate = impCurrentCheckBox.Checked;
    Invert = outFreqCheckBox.Checked;
    Frequency = (int)rampTimeUpDown.Value;
    CustomName = serialTextBox.Text;
    Close();
  }
  private void DefaultsButton_Click(object sender, EventArgs e)
  {
    SaveUserSettings();
    UpdateStepDisplay();
  }
  private void SerialTextBox_TextChanged(object sender, EventArgs e)
  {
    // The search runs only when the text is exactly five characters long, so each keystroke below
    // or above that length does nothing.
    if (serialTextBox.Text.Length == 5)
    {
      string path = "D:\\Doc_SLC\\Echantillons";
      string text = string.Empty;
      string[] directories = System.IO.Directory.GetDirectories(path);
      for (int i = 0; i < directories.Length; i++)
      {
        string text2 = directories[i];
        // Contains checks the full directory path, and the first match in GetDirectories order
        // wins.
        if (text2.Contains(serialTextBox.Text))
        {
          text = text2;
          break;
        }
      }
      if (text == string.Empty)
      {
        referenceLabel.Text = "Echantillon non trouvé";
        return;
      }
      string text3 = text + "\\config.bcn";
      // FolderPath is set before the config file is checked, so a later Go writes there even if
      // the file is missing.
      FolderPath = text;
      if (System.IO.File.Exists(text3))
      {
        System.IO.StreamReader streamReader = new System.IO.StreamReader(text3);
        string text4;
        while ((text4 = streamReader.ReadLine()) != null)
        {
          string[] array = text4.Split(new char[]
          {
            '='
          });
          // Keys are compared case-sensitively, with the names GoButton_Click writes. A line
          // without '=' throws on array[1].
          string text5 = array[0];
          switch (text5)
          {
            case "PowerMin":
              powerMinUpDown.Value = Convert.ToDecimal(array[1]);
              break;
            case "CurrentMin":
              currentMinUpDown.Value = Convert.ToDecimal(array[1]);
              break;
            case "TimeRamp":
              // Only the TimeRamp line marks the configuration as loaded and resets the label
              // color.
              rampTimeUpDown.Value = (decimal)Convert.ToInt32(array[1]);
              referenceLabel.Text = "Configuration chargée";
              referenceLabel.ForeColor = Color.Black;
              break;
            case "PowerMax":
              // Ranges are rebuilt by subtracting the minimum already loaded, which relies on
              // PowerMin and CurrentMin coming before their maximums, as GoButton_Click writes
              // them. For example, PowerMax=32 after PowerMin=22 gives a range of 10.
              powerRangeUpDown.Value = Convert.ToDecimal(array[1]) - powerMinUpDown.Value;
              break;
            case "CurrentMax":
              currentRangeUpDown.Value = Convert.ToDecimal(array[1]) - currentMinUpDown.Value;
              break;
            case "PtotMax":
              totalPowerUpDown.Value = Convert.ToDecimal(array[1]);
              break;
            case "Pnom":
              nominalPowerUpDown.Value = Convert.ToDecimal(array[1]);
              break;
            case "TCase":
              caseTemperatureUpDown.Value = Convert.ToDecimal(array[1]);
              break;
            case "LaserNumber":
              laserNumberUpDown.Value = (decimal)Convert.ToInt32(array[1]);
              break;
            case "ImpCurr?":
              impCurrentCheckBox.Checked = Convert.ToBoolean(array[1]);
              break;
            case "OutFreq?":
              outFreqCheckBox.Checked = Convert.ToBoolean(array[1]);
              break;
          }
        }
        streamReader.Close();
        return;
      }
      referenceLabel.Text = "Fichier de configuration manquant";
    }
  }
  private void Preset1500Button_Click(object sender, EventArgs e)
  {
    // Fixed preset values. Both maximums come to 32: the power range is 32 − 22 = 10 and the
    // current range is 32 − 28 = 4. The total is 2.5.
    rampTimeUpDown.Value = new decimal(2600);
    powerMinUpDown.Value = new decimal(22);
    powerRangeUpDown.Value = new decimal(32) - powerMinUpDown.Value;
    totalPowerUpDown.Value = new decimal(25, 0, 0, false, 1);
    currentMinUpDown.Value = new decimal(28);
    currentRangeUpDown.Value = new decimal(32) - currentMinUpDown.Value;
    nominalPowerUpDown.Value = new decimal(65);
    laserNumberUpDown.Value = new decimal(100);
    caseTemperatureUpDown.Value = decimal.One;
  }
  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  /// <summary>
  /// The int[] decimals store the scale in bits 16–23 of the last element: 65536 means scale 1, so
  /// {1,0,0,65536} is 0.1. Likewise 131072 gives 0.01 and 196608 gives 0.001. These limits bound
  /// every later assignment, for example the noise threshold runs from 0.001 to 3.3 with a default
  /// of 0.050. The step list is a DropDownList with no initial selection here.
  /// </summary>
  private void InitializeComponent()
  {
    cancelButton = new Button();
    goButton = new Button();
    laserNumberUpDown = new NumericUpDown();
    laserNumberLabel = new Label();
    noiseUnitLabel = new Label();
    folderBrowserDialog = new FolderBrowserDialog();
    nominalCurrentLabel = new Label();
    minCurrentLabel = new Label();
    powerMinUpDown = new NumericUpDown();
    currentMinUpDown = new NumericUpDown();
    rampTimeUpDown = new NumericUpDown();
    rampTimeLabel = new Label();
    referenceLabel = new Label();
    powerMinUnitLabel = new Label();
    currentMinUnitLabel = new Label();
    rampTimeUnitLabel = new Label();
    powerRangeLabel = new Label();
    powerRangeUpDown = new NumericUpDown();
    totalPowerLabel = new Label();
    totalPowerUpDown = new NumericUpDown();
    currentRangeLabel = new Label();
    currentRangeUpDown = new NumericUpDown();
    powerRangeUnitLabel = new Label();
    totalPowerUnitLabel = new Label();
    nominalPowerLabel = new Label();
    nominalPowerUpDown = new NumericUpDown();
    currentRangeUnitLabel = new Label();
    nominalPowerUnitLabel = new Label();
    noiseThresholdUpDown = new NumericUpDown();
    noiseThresholdLabel = new Label();
    caseTemperatureUpDown = new NumericUpDown();
    caseTemperatureUnitLabel = new Label();
    caseTemperatureLabel = new Label();
    laserNumberUnitLabel = new Label();
    stepLabel = new Label();
    stepComboBox = new ComboBox();
    impCurrentCheckBox = new CheckBox();
    newModelCheckBox = new CheckBox();
    identificationGroupBox = new GroupBox();
    serialTextBox = new TextBox();
    serialLabel = new Label();
    characteristicsGroupBox = new GroupBox();
    outFreqCheckBox = new CheckBox();
    preset1500Button = new Button();
    defaultsButton = new Button();
    ((System.ComponentModel.ISupportInitialize)laserNumberUpDown).BeginInit();
    ((System.ComponentModel.ISupportInitialize)powerMinUpDown).BeginInit();
    ((System.ComponentModel.ISupportInitialize)currentMinUpDown).BeginInit();
    ((System.ComponentModel.ISupportInitialize)rampTimeUpDown).BeginInit();
    ((System.ComponentModel.ISupportInitialize)powerRangeUpDown).BeginInit();
    ((System.ComponentModel.ISupportInitialize)totalPowerUpDown).BeginInit();
    ((System.ComponentModel.ISupportInitialize)currentRangeUpDown).BeginInit();
    ((System.ComponentModel.ISupportInitialize)nominalPowerUpDown).BeginInit();
    ((System.ComponentModel.ISupportInitialize)noiseThresholdUpDown).BeginInit();
    ((System.ComponentModel.ISupportInitialize)caseTemperatureUpDown).BeginInit();
    identificationGroupBox.SuspendLayout();
    characteristicsGroupBox.SuspendLayout();
    SuspendLayout();
    cancelButton.DialogResult = DialogResult.Cancel;
    cancelButton.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    cancelButton.Location = new Point(161, 491);
    cancelButton.Name = "m";
    cancelButton.Size = new Size(75, 23);
    cancelButton.TabIndex = 0;
    cancelButton.Text = "Annuler";
    cancelButton.UseVisualStyleBackColor = true;
    cancelButton.Click += new EventHandler(CancelButton_Click);
    goButton.DialogResult = DialogResult.OK;
    goButton.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    goButton.Location = new Point(12, 491);
    goButton.Name = "mh";
    goButton.Size = new Size(75, 23);
    goButton.TabIndex = 2;
    goButton.Text = "Go";
    goButton.UseVisualStyleBackColor = true;
    goButton.Click += new EventHandler(GoButton_Click);
    laserNumberUpDown.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    laserNumberUpDown.Increment = new decimal(new int[]
    {
      50,
      0,
      0,
      0
    });
    laserNumberUpDown.Location = new Point(113, 185);
    laserNumberUpDown.Maximum = new decimal(new int[]
    {
      60000,
      0,
      0,
      0
    });
    laserNumberUpDown.Minimum = new decimal(new int[]
    {
      10,
      0,
      0,
      0
    });
    laserNumberUpDown.Name = "mi";
    laserNumberUpDown.Size = new Size(50, 20);
    laserNumberUpDown.TabIndex = 4;
    laserNumberUpDown.Value = new decimal(new int[]
    {
      100,
      0,
      0,
      0
    });
    laserNumberLabel.AutoSize = true;
    laserNumberLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    laserNumberLabel.Location = new Point(6, 187);
    laserNumberLabel.Name = "my";
    laserNumberLabel.Size = new Size(43, 13);
    laserNumberLabel.TabIndex = 5;
    laserNumberLabel.Text = "N° Laser";
    noiseUnitLabel.AutoSize = true;
    noiseUnitLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    noiseUnitLabel.Location = new Point(169, 135);
    noiseUnitLabel.Name = "mj";
    noiseUnitLabel.Size = new Size(14, 13);
    noiseUnitLabel.TabIndex = 5;
    noiseUnitLabel.Text = "C";
    nominalCurrentLabel.AutoSize = true;
    nominalCurrentLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    nominalCurrentLabel.Location = new Point(6, 56);
    nominalCurrentLabel.Name = "mk";
    nominalCurrentLabel.Size = new Size(53, 13);
    nominalCurrentLabel.TabIndex = 5;
    nominalCurrentLabel.Text = "Ied Nom";
    minCurrentLabel.AutoSize = true;
    minCurrentLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    minCurrentLabel.Location = new Point(6, 82);
    minCurrentLabel.Name = "ml";
    minCurrentLabel.Size = new Size(53, 13);
    minCurrentLabel.TabIndex = 5;
    minCurrentLabel.Text = "Imin3K";
    powerMinUpDown.DecimalPlaces = 1;
    powerMinUpDown.Increment = new decimal(new int[]
    {
      1,
      0,
      0,
      65536
    });
    powerMinUpDown.Location = new Point(115, 54);
    powerMinUpDown.Maximum = new decimal(new int[]
    {
      45,
      0,
      0,
      0
    });
    powerMinUpDown.Minimum = new decimal(new int[]
    {
      5,
      0,
      0,
      0
    });
    powerMinUpDown.Name = "mn";
    powerMinUpDown.Size = new Size(48, 20);
    powerMinUpDown.TabIndex = 12;
    powerMinUpDown.Value = new decimal(new int[]
    {
      22,
      0,
      0,
      0
    });
    currentMinUpDown.DecimalPlaces = 1;
    currentMinUpDown.Increment = new decimal(new int[]
    {
      1,
      0,
      0,
      65536
    });
    currentMinUpDown.Location = new Point(115, 80);
    currentMinUpDown.Maximum = new decimal(new int[]
    {
      45,
      0,
      0,
      0
    });
    currentMinUpDown.Minimum = new decimal(new int[]
    {
      5,
      0,
      0,
      0
    });
    currentMinUpDown.Name = "mm";
    currentMinUpDown.Size = new Size(48, 20);
    currentMinUpDown.TabIndex = 12;
    currentMinUpDown.Value = new decimal(new int[]
    {
      22,
      0,
      0,
      0
    });
    rampTimeUpDown.Location = new Point(115, 106);
    rampTimeUpDown.Maximum = new decimal(new int[]
    {
      4000,
      0,
      0,
      0
    });
    rampTimeUpDown.Minimum = new decimal(new int[]
    {
      100,
      0,
      0,
      0
    });
    rampTimeUpDown.Name = "mp";
    rampTimeUpDown.Size = new Size(48, 20);
    rampTimeUpDown.TabIndex = 12;
    rampTimeUpDown.Value = new decimal(new int[]
    {
      2000,
      0,
      0,
      0
    });
    rampTimeLabel.AutoSize = true;
    rampTimeLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    rampTimeLabel.Location = new Point(6, 108);
    rampTimeLabel.Name = "mo";
    rampTimeLabel.Size = new Size(73, 13);
    rampTimeLabel.TabIndex = 5;
    rampTimeLabel.Text = "T rampe (ms)";
    referenceLabel.AutoSize = true;
    referenceLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    referenceLabel.Location = new Point(6, 27);
    referenceLabel.Name = "mp";
    referenceLabel.Size = new Size(133, 13);
    referenceLabel.TabIndex = 5;
    referenceLabel.Text = "Référence produit";
    powerMinUnitLabel.AutoSize = true;
    powerMinUnitLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    powerMinUnitLabel.Location = new Point(169, 56);
    powerMinUnitLabel.Name = "mq";
    powerMinUnitLabel.Size = new Size(18, 13);
    powerMinUnitLabel.TabIndex = 13;
    powerMinUnitLabel.Text = "mW";
    currentMinUnitLabel.AutoSize = true;
    currentMinUnitLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    currentMinUnitLabel.Location = new Point(169, 82);
    currentMinUnitLabel.Name = "mr";
    currentMinUnitLabel.Size = new Size(18, 13);
    currentMinUnitLabel.TabIndex = 13;
    currentMinUnitLabel.Text = "mW";
    rampTimeUnitLabel.AutoSize = true;
    rampTimeUnitLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    rampTimeUnitLabel.Location = new Point(169, 108);
    rampTimeUnitLabel.Name = "ms";
    rampTimeUnitLabel.Size = new Size(22, 13);
    rampTimeUnitLabel.TabIndex = 13;
    rampTimeUnitLabel.Text = "ms";
    powerRangeLabel.AutoSize = true;
    powerRangeLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    powerRangeLabel.Location = new Point(6, 31);
    powerRangeLabel.Name = "mt";
    powerRangeLabel.Size = new Size(50, 13);
    powerRangeLabel.TabIndex = 5;
    powerRangeLabel.Text = "Pmin (mW) ";
    powerRangeUpDown.DecimalPlaces = 1;
    powerRangeUpDown.Increment = new decimal(new int[]
    {
      1,
      0,
      0,
      65536
    });
    powerRangeUpDown.Location = new Point(115, 29);
    powerRangeUpDown.Maximum = new decimal(new int[]
    {
      45,
      0,
      0,
      0
    });
    powerRangeUpDown.Minimum = new decimal(new int[]
    {
      1,
      0,
      0,
      65536
    });
    powerRangeUpDown.Name = "mu";
    powerRangeUpDown.Size = new Size(48, 20);
    powerRangeUpDown.TabIndex = 12;
    powerRangeUpDown.Value = new decimal(new int[]
    {
      10,
      0,
      0,
      0
    });
    totalPowerLabel.AutoSize = true;
    totalPowerLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    totalPowerLabel.Location = new Point(6, 57);
    totalPowerLabel.Name = "mv";
    totalPowerLabel.Size = new Size(70, 13);
    totalPowerLabel.TabIndex = 5;
    totalPowerLabel.Text = "Ptotmax (mW)";
    totalPowerUpDown.DecimalPlaces = 2;
    totalPowerUpDown.Increment = new decimal(new int[]
    {
      1,
      0,
      0,
      65536
    });
    totalPowerUpDown.Location = new Point(115, 55);
    totalPowerUpDown.Maximum = new decimal(new int[]
    {
      15,
      0,
      0,
      0
    });
    totalPowerUpDown.Minimum = new decimal(new int[]
    {
      1,
      0,
      0,
      131072
    });
    totalPowerUpDown.Name = "mw";
    totalPowerUpDown.Size = new Size(48, 20);
    totalPowerUpDown.TabIndex = 12;
    totalPowerUpDown.Value = new decimal(new int[]
    {
      25,
      0,
      0,
      65536
    });
    currentRangeLabel.AutoSize = true;
    currentRangeLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    currentRangeLabel.Location = new Point(6, 83);
    currentRangeLabel.Name = "mx";
    currentRangeLabel.Size = new Size(50, 13);
    currentRangeLabel.TabIndex = 5;
    currentRangeLabel.Text = "Pmax (mW)";
    currentRangeUpDown.DecimalPlaces = 1;
    currentRangeUpDown.Increment = new decimal(new int[]
    {
      1,
      0,
      0,
      65536
    });
    currentRangeUpDown.Location = new Point(115, 81);
    currentRangeUpDown.Maximum = new decimal(new int[]
    {
      45,
      0,
      0,
      0
    });
    currentRangeUpDown.Minimum = new decimal(new int[]
    {
      1,
      0,
      0,
      65536
    });
    currentRangeUpDown.Name = "my";
    currentRangeUpDown.Size = new Size(48, 20);
    currentRangeUpDown.TabIndex = 12;
    currentRangeUpDown.Value = new decimal(new int[]
    {
      10,
      0,
      0,
      0
    });
    powerRangeUnitLabel.AutoSize = true;
    powerRangeUnitLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    powerRangeUnitLabel.Location = new Point(169, 31);
    powerRangeUnitLabel.Name = "mz";
    powerRangeUnitLabel.Size = new Size(18, 13);
    powerRangeUnitLabel.TabIndex = 13;
    powerRangeUnitLabel.Text = "mW";
    totalPowerUnitLabel.AutoSize = true;
    totalPowerUnitLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    totalPowerUnitLabel.Location = new Point(169, 57);
    totalPowerUnitLabel.Name = "na";
    totalPowerUnitLabel.Size = new Size(18, 13);
    totalPowerUnitLabel.TabIndex = 13;
    totalPowerUnitLabel.Text = "mW";
    nominalPowerLabel.AutoSize = true;
    nominalPowerLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    nominalPowerLabel.Location = new Point(6, 109);
    nominalPowerLabel.Name = "mz";
    nominalPowerLabel.Size = new Size(57, 13);
    nominalPowerLabel.TabIndex = 5;
    nominalPowerLabel.Text = "T Case (°C)";
    nominalPowerUpDown.Location = new Point(115, 107);
    nominalPowerUpDown.Maximum = new decimal(new int[]
    {
      1000,
      0,
      0,
      0
    });
    nominalPowerUpDown.Minimum = new decimal(new int[]
    {
      1,
      0,
      0,
      0
    });
    nominalPowerUpDown.Name = "my";
    nominalPowerUpDown.Size = new Size(48, 20);
    nominalPowerUpDown.TabIndex = 12;
    nominalPowerUpDown.Value = new decimal(new int[]
    {
      25,
      0,
      0,
      0
    });
    currentRangeUnitLabel.AutoSize = true;
    currentRangeUnitLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    currentRangeUnitLabel.Location = new Point(169, 83);
    currentRangeUnitLabel.Name = "mz";
    currentRangeUnitLabel.Size = new Size(18, 13);
    currentRangeUnitLabel.TabIndex = 13;
    currentRangeUnitLabel.Text = "mW";
    nominalPowerUnitLabel.AutoSize = true;
    nominalPowerUnitLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    nominalPowerUnitLabel.Location = new Point(169, 109);
    nominalPowerUnitLabel.Name = "mz";
    nominalPowerUnitLabel.Size = new Size(36, 13);
    nominalPowerUnitLabel.TabIndex = 13;
    nominalPowerUnitLabel.Text = "Degres";
    noiseThresholdUpDown.DecimalPlaces = 3;
    noiseThresholdUpDown.Increment = new decimal(new int[]
    {
      1,
      0,
      0,
      65536
    });
    noiseThresholdUpDown.Location = new Point(115, 133);
    noiseThresholdUpDown.Maximum = new decimal(new int[]
    {
      33,
      0,
      0,
      65536
    });
    noiseThresholdUpDown.Minimum = new decimal(new int[]
    {
      1,
      0,
      0,
      196608
    });
    noiseThresholdUpDown.Name = "my";
    noiseThresholdUpDown.Size = new Size(48, 20);
    noiseThresholdUpDown.TabIndex = 12;
    noiseThresholdUpDown.Value = new decimal(new int[]
    {
      50,
      0,
      0,
      196608
    });
    noiseThresholdLabel.AutoSize = true;
    noiseThresholdLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    noiseThresholdLabel.Location = new Point(6, 135);
    noiseThresholdLabel.Name = "mz";
    noiseThresholdLabel.Size = new Size(93, 13);
    noiseThresholdLabel.TabIndex = 5;
    noiseThresholdLabel.Text = "Bruit laser (mW)";
    caseTemperatureUpDown.DecimalPlaces = 3;
    caseTemperatureUpDown.Increment = new decimal(new int[]
    {
      1,
      0,
      0,
      65536
    });
    caseTemperatureUpDown.Location = new Point(115, 159);
    caseTemperatureUpDown.Maximum = new decimal(new int[]
    {
      33,
      0,
      0,
      65536
    });
    caseTemperatureUpDown.Minimum = new decimal(new int[]
    {
      1,
      0,
      0,
      196608
    });
    caseTemperatureUpDown.Name = "my";
    caseTemperatureUpDown.Size = new Size(48, 20);
    caseTemperatureUpDown.TabIndex = 12;
    caseTemperatureUpDown.Value = new decimal(new int[]
    {
      1,
      0,
      0,
      0
    });
    caseTemperatureUnitLabel.AutoSize = true;
    caseTemperatureUnitLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    caseTemperatureUnitLabel.Location = new Point(169, 161);
    caseTemperatureUnitLabel.Name = "mz";
    caseTemperatureUnitLabel.Size = new Size(14, 13);
    caseTemperatureUnitLabel.TabIndex = 5;
    caseTemperatureUnitLabel.Text = "C";
    caseTemperatureLabel.AutoSize = true;
    caseTemperatureLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    caseTemperatureLabel.Location = new Point(6, 161);
    caseTemperatureLabel.Name = "mz";
    caseTemperatureLabel.Size = new Size(91, 13);
    caseTemperatureLabel.TabIndex = 5;
    caseTemperatureLabel.Text = "Sensibilité Est (V/K)";
    laserNumberUnitLabel.AutoSize = true;
    laserNumberUnitLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    laserNumberUnitLabel.Location = new Point(169, 187);
    laserNumberUnitLabel.Name = "mz";
    laserNumberUnitLabel.Size = new Size(20, 13);
    laserNumberUnitLabel.TabIndex = 5;
    laserNumberUnitLabel.Text = "Hz";
    stepLabel.AutoSize = true;
    stepLabel.Location = new Point(6, 214);
    stepLabel.Name = "mz";
    stepLabel.Size = new Size(35, 13);
    stepLabel.TabIndex = 21;
    stepLabel.Text = "Etape";
    stepComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
    stepComboBox.FormattingEnabled = true;
    stepComboBox.Items.AddRange(new object[]
    {
      "Usine",
      "Wizard",
      "Calibration",
      "Reglages",
      "Client"
    });
    stepComboBox.Location = new Point(70, 211);
    stepComboBox.Name = "na";
    stepComboBox.Size = new Size(135, 21);
    stepComboBox.TabIndex = 27;
    impCurrentCheckBox.AutoSize = true;
    impCurrentCheckBox.Location = new Point(9, 245);
    impCurrentCheckBox.Name = "nb";
    impCurrentCheckBox.Size = new Size(47, 17);
    impCurrentCheckBox.TabIndex = 28;
    impCurrentCheckBox.Text = "Aout";
    impCurrentCheckBox.UseVisualStyleBackColor = true;
    newModelCheckBox.AutoSize = true;
    newModelCheckBox.Location = new Point(9, 132);
    newModelCheckBox.Name = "nd";
    newModelCheckBox.Size = new Size(200, 17);
    newModelCheckBox.TabIndex = 29;
    newModelCheckBox.Text = "Créer un nouveau modèle de laser";
    newModelCheckBox.UseVisualStyleBackColor = true;
    identificationGroupBox.Controls.Add(serialTextBox);
    identificationGroupBox.Controls.Add(nominalCurrentLabel);
    identificationGroupBox.Controls.Add(newModelCheckBox);
    identificationGroupBox.Controls.Add(referenceLabel);
    identificationGroupBox.Controls.Add(minCurrentLabel);
    identificationGroupBox.Controls.Add(serialLabel);
    identificationGroupBox.Controls.Add(rampTimeLabel);
    identificationGroupBox.Controls.Add(powerMinUpDown);
    identificationGroupBox.Controls.Add(rampTimeUnitLabel);
    identificationGroupBox.Controls.Add(currentMinUpDown);
    identificationGroupBox.Controls.Add(currentMinUnitLabel);
    identificationGroupBox.Controls.Add(rampTimeUpDown);
    identificationGroupBox.Controls.Add(powerMinUnitLabel);
    identificationGroupBox.Location = new Point(12, 12);
    identificationGroupBox.Name = "ma";
    identificationGroupBox.Size = new Size(224, 169);
    identificationGroupBox.TabIndex = 30;
    identificationGroupBox.TabStop = false;
    identificationGroupBox.Text = "Identification";
    serialTextBox.Location = new Point(115, 130);
    serialTextBox.Name = "nf";
    serialTextBox.Size = new Size(48, 20);
    serialTextBox.TabIndex = 30;
    serialTextBox.Text = "00000";
    serialTextBox.TextChanged += new EventHandler(SerialTextBox_TextChanged);
    serialLabel.AutoSize = true;
    serialLabel.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    serialLabel.Location = new Point(6, 133);
    serialLabel.Name = "ne";
    serialLabel.Size = new Size(68, 13);
    serialLabel.TabIndex = 5;
    serialLabel.Text = "S/N SLF Num";
    characteristicsGroupBox.Controls.Add(outFreqCheckBox);
    characteristicsGroupBox.Controls.Add(preset1500Button);
    characteristicsGroupBox.Controls.Add(defaultsButton);
    characteristicsGroupBox.Controls.Add(currentRangeLabel);
    characteristicsGroupBox.Controls.Add(laserNumberUpDown);
    characteristicsGroupBox.Controls.Add(impCurrentCheckBox);
    characteristicsGroupBox.Controls.Add(laserNumberLabel);
    characteristicsGroupBox.Controls.Add(stepComboBox);
    characteristicsGroupBox.Controls.Add(powerRangeLabel);
    characteristicsGroupBox.Controls.Add(stepLabel);
    characteristicsGroupBox.Controls.Add(nominalPowerLabel);
    characteristicsGroupBox.Controls.Add(nominalPowerUnitLabel);
    characteristicsGroupBox.Controls.Add(noiseThresholdLabel);
    characteristicsGroupBox.Controls.Add(currentRangeUnitLabel);
    characteristicsGroupBox.Controls.Add(caseTemperatureLabel);
    characteristicsGroupBox.Controls.Add(totalPowerUnitLabel);
    characteristicsGroupBox.Controls.Add(totalPowerLabel);
    characteristicsGroupBox.Controls.Add(powerRangeUnitLabel);
    characteristicsGroupBox.Controls.Add(noiseUnitLabel);
    characteristicsGroupBox.Controls.Add(nominalPowerUpDown);
    characteristicsGroupBox.Controls.Add(caseTemperatureUnitLabel);
    characteristicsGroupBox.Controls.Add(totalPowerUpDown);
    characteristicsGroupBox.Controls.Add(laserNumberUnitLabel);
    characteristicsGroupBox.Controls.Add(caseTemperatureUpDown);
    characteristicsGroupBox.Controls.Add(powerRangeUpDown);
    characteristicsGroupBox.Controls.Add(noiseThresholdUpDown);
    characteristicsGroupBox.Controls.Add(currentRangeUpDown);
    characteristicsGroupBox.Location = new Point(12, 187);
    characteristicsGroupBox.Name = "mb";
    characteristicsGroupBox.Size = new Size(224, 298);
    characteristicsGroupBox.TabIndex = 31;
    characteristicsGroupBox.TabStop = false;
    characteristicsGroupBox.Text = "Caractéristiques";
    outFreqCheckBox.AutoSize = true;
    outFreqCheckBox.Location = new Point(126, 245);
    outFreqCheckBox.Name = "ng";
    outFreqCheckBox.Size = new Size(94, 17);
    outFreqCheckBox.TabIndex = 30;
    outFreqCheckBox.Text = "Sortie Corbino";
    outFreqCheckBox.UseVisualStyleBackColor = true;
    preset1500Button.Location = new Point(9, 265);
    preset1500Button.Name = "nh";
    preset1500Button.Size = new Size(92, 23);
    preset1500Button.TabIndex = 29;
    preset1500Button.Text = "1500mW Def.";
    preset1500Button.UseVisualStyleBackColor = true;
    preset1500Button.Click += new EventHandler(Preset1500Button_Click);
    defaultsButton.Location = new Point(126, 265);
    defaultsButton.Name = "ni";
    defaultsButton.Size = new Size(92, 23);
    defaultsButton.TabIndex = 29;
    defaultsButton.Text = "Par défaut";
    defaultsButton.UseVisualStyleBackColor = true;
    defaultsButton.Click += new EventHandler(DefaultsButton_Click);
    AutoScaleMode = AutoScaleMode.None;
    ClientSize = new Size(249, 526);
    Controls.Add(characteristicsGroupBox);
    Controls.Add(identificationGroupBox);
    Controls.Add(goButton);
    Controls.Add(cancelButton);
    Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
    Name = "mj";
    ShowIcon = false;
    StartPosition = FormStartPosition.CenterScreen;
    Text = "Changer la référence produit";
    TopMost = true;
    ((System.ComponentModel.ISupportInitialize)laserNumberUpDown).EndInit();
    ((System.ComponentModel.ISupportInitialize)powerMinUpDown).EndInit();
    ((System.ComponentModel.ISupportInitialize)currentMinUpDown).EndInit();
    ((System.ComponentModel.ISupportInitialize)rampTimeUpDown).EndInit();
    ((System.ComponentModel.ISupportInitialize)powerRangeUpDown).EndInit();
    ((System.ComponentModel.ISupportInitialize)totalPowerUpDown).EndInit();
    ((System.ComponentModel.ISupportInitialize)currentRangeUpDown).EndInit();
    ((System.ComponentModel.ISupportInitialize)nominalPowerUpDown).EndInit();
    ((System.ComponentModel.ISupportInitialize)noiseThresholdUpDown).EndInit();
    ((System.ComponentModel.ISupportInitialize)caseTemperatureUpDown).EndInit();
    identificationGroupBox.ResumeLayout(false);
    identificationGroupBox.PerformLayout();
    characteristicsGroupBox.ResumeLayout(false);
    characteristicsGroupBox.PerformLayout();
    ResumeLayout(false);
  }
}
