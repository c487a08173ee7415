/*
 * Keeps the program's per-user options as typed properties over ApplicationSettingsBase, each with
 * a DefaultSettingValue text that is converted to the property's type until the user sets a value.
 * All code shares the one instance behind Default. A getter unboxes the stored object with a
 * direct cast, and a setter only changes it in memory, so a change reaches the user's
 * configuration file only when Save runs. Save first goes through OnSettingsSaving, which turns
 * each value still at its default back into its default text before the base class raises
 * SettingsSaving and the provider writes.
 */
using System.Configuration;

namespace BelsaTia.Properties
{
    /// <summary>
    /// The user's settings, kept between runs in the user's configuration file by Save().
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized marks this instance as synchronized and hands back the same object, which
        /// is why the cast to Settings holds. The instance is built once, on the class's first use,
        /// so a value set in one window is seen everywhere without a reload.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Mono's provider writes a setting still at its default as an empty value, which reads back
        /// as "" (unlock, sig_etape...): give it the default to write.
        /// </summary>
        protected override void OnSettingsSaving(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Settings the user changed are left alone; only values still at their default are
            // given a text to write.
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                // The local is never used, and the get is what counts, so the line must stay even
                // though it looks dead.
                object read = value.PropertyValue;  // a setting not read yet cannot tell it is at its default
                // Example: if log_intervalle was never set, it reads as 1000 and UsingDefaultValue
                // is true. Its SerializedValue becomes the text "1000", which the provider writes
                // and the next run parses back to 1000 instead of reading "".
                if (value.UsingDefaultValue) value.SerializedValue = value.Property.DefaultValue;
            }
            // The base call comes last, so SettingsSaving handlers see the filled-in values and
            // can still cancel the save through e.
            base.OnSettingsSaving(sender, e);
        }

        /// <summary>
        /// The key passed to the indexer must equal the property's own name.
        /// ApplicationSettingsBase defines each setting by the property name and throws
        /// SettingsPropertyNotFoundException for a key it does not know, so renaming a property
        /// means changing both strings in its accessors.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("none")]
        public string unlock { get { return (string)this["unlock"]; } set { this["unlock"] = value; } }

        /// <summary>
        /// Bool defaults are the texts "False" and "True", converted to bool when the setting is
        /// first read.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool script_auto { get { return (bool)this["script_auto"]; } set { this["script_auto"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool log { get { return (bool)this["log"]; } set { this["log"] = value; } }

        /// <summary>Milliseconds between two log lines.</summary>
        [UserScopedSetting, DefaultSettingValue("1000")]
        public int log_intervalle { get { return (int)this["log_intervalle"]; } set { this["log_intervalle"] = value; } }

        /// <summary>
        /// The default is a bare relative folder name, and nothing in this class makes it absolute.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("logs")]
        public string log_directory { get { return (string)this["log_directory"]; } set { this["log_directory"] = value; } }

        /// <summary>Commands whose replies an LBX window logs, comma separated.</summary>
        [UserScopedSetting, DefaultSettingValue("?SETPWR,?SETCUR")]
        public string lbx_parameters { get { return (string)this["lbx_parameters"]; } set { this["lbx_parameters"] = value; } }

        /// <summary>Commands whose replies a SLIM window logs, comma separated.</summary>
        [UserScopedSetting, DefaultSettingValue("OPM.TWM?,r BASE-PLATE-TST?")]
        public string slim_parameters { get { return (string)this["slim_parameters"]; } set { this["slim_parameters"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool console { get { return (bool)this["console"]; } set { this["console"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool debug { get { return (bool)this["debug"]; } set { this["debug"] = value; } }

        /// <summary>Calibration step: Usine, Wizard, Calibration, Reglages or Client.</summary>
        [UserScopedSetting, DefaultSettingValue("Usine")]
        public string sig_etape { get { return (string)this["sig_etape"]; } set { this["sig_etape"] = value; } }

        /// <summary>
        /// This setting is a decimal, unlike the int settings. The getter unboxes with a cast to
        /// decimal, so the object stored under this key has to be a decimal.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public decimal sig_seuil_bruit_lmx { get { return (decimal)this["sig_seuil_bruit_lmx"]; } set { this["sig_seuil_bruit_lmx"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Ethernet_config { get { return (bool)this["Ethernet_config"]; } set { this["Ethernet_config"] = value; } }

        /// <summary>The four octets of the Ethernet combiner's address.</summary>
        [UserScopedSetting, DefaultSettingValue("127")]
        public int Ethernet_adresse_1 { get { return (int)this["Ethernet_adresse_1"]; } set { this["Ethernet_adresse_1"] = value; } }

        /// <summary>
        /// With the defaults 127, 0, 0 and 1, the four octets give the loopback address 127.0.0.1.
        /// Each octet is stored as a plain int setting of its own.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int Ethernet_adresse_2 { get { return (int)this["Ethernet_adresse_2"]; } set { this["Ethernet_adresse_2"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int Ethernet_adresse_3 { get { return (int)this["Ethernet_adresse_3"]; } set { this["Ethernet_adresse_3"] = value; } }

        [UserScopedSetting, DefaultSettingValue("1")]
        public int Ethernet_adresse_4 { get { return (int)this["Ethernet_adresse_4"]; } set { this["Ethernet_adresse_4"] = value; } }

        [UserScopedSetting, DefaultSettingValue("10001")]
        public int Ethernet_socket { get { return (int)this["Ethernet_socket"]; } set { this["Ethernet_socket"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool RS232_auto { get { return (bool)this["RS232_auto"]; } set { this["RS232_auto"] = value; } }

        /// <summary>Ports to probe when RS232_auto is off, e.g. "COM3, COM9".</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string RS232_liste { get { return (string)this["RS232_liste"]; } set { this["RS232_liste"] = value; } }

        // The names given to the two outputs of each combiner module.
        [UserScopedSetting, DefaultSettingValue("")] public string MDUAL1_out1 { get { return (string)this["MDUAL1_out1"]; } set { this["MDUAL1_out1"] = value; } }
        /// <summary>
        /// For these names and for RS232_liste the default text is itself empty. The rewrite in
        /// OnSettingsSaving therefore writes "" for them, and a reread gives the same "" as the
        /// default.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")] public string MDUAL1_out2 { get { return (string)this["MDUAL1_out2"]; } set { this["MDUAL1_out2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string MDUAL2_out1 { get { return (string)this["MDUAL2_out1"]; } set { this["MDUAL2_out1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string MDUAL2_out2 { get { return (string)this["MDUAL2_out2"]; } set { this["MDUAL2_out2"] = value; } }
        /// <summary>
        /// There are two MDUAL modules, six FLPM modules and four FSTM modules, each with out1 and
        /// out2: 24 name settings in all.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")] public string FLPM1_out1 { get { return (string)this["FLPM1_out1"]; } set { this["FLPM1_out1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FLPM1_out2 { get { return (string)this["FLPM1_out2"]; } set { this["FLPM1_out2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FLPM2_out1 { get { return (string)this["FLPM2_out1"]; } set { this["FLPM2_out1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FLPM2_out2 { get { return (string)this["FLPM2_out2"]; } set { this["FLPM2_out2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FLPM3_out1 { get { return (string)this["FLPM3_out1"]; } set { this["FLPM3_out1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FLPM3_out2 { get { return (string)this["FLPM3_out2"]; } set { this["FLPM3_out2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FLPM4_out1 { get { return (string)this["FLPM4_out1"]; } set { this["FLPM4_out1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FLPM4_out2 { get { return (string)this["FLPM4_out2"]; } set { this["FLPM4_out2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FLPM5_out1 { get { return (string)this["FLPM5_out1"]; } set { this["FLPM5_out1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FLPM5_out2 { get { return (string)this["FLPM5_out2"]; } set { this["FLPM5_out2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FLPM6_out1 { get { return (string)this["FLPM6_out1"]; } set { this["FLPM6_out1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FLPM6_out2 { get { return (string)this["FLPM6_out2"]; } set { this["FLPM6_out2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FSTM1_out1 { get { return (string)this["FSTM1_out1"]; } set { this["FSTM1_out1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FSTM1_out2 { get { return (string)this["FSTM1_out2"]; } set { this["FSTM1_out2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FSTM2_out1 { get { return (string)this["FSTM2_out1"]; } set { this["FSTM2_out1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FSTM2_out2 { get { return (string)this["FSTM2_out2"]; } set { this["FSTM2_out2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FSTM3_out1 { get { return (string)this["FSTM3_out1"]; } set { this["FSTM3_out1"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FSTM3_out2 { get { return (string)this["FSTM3_out2"]; } set { this["FSTM3_out2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")] public string FSTM4_out1 { get { return (string)this["FSTM4_out1"]; } set { this["FSTM4_out1"] = value; } }
        /// <summary>
        /// A new module output needs its own property here, with a key equal to its name and an
        /// empty default, to be saved like the others.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")] public string FSTM4_out2 { get { return (string)this["FSTM4_out2"]; } set { this["FSTM4_out2"] = value; } }
    }
}
