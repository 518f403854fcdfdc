// STAND-IN: this file is not the receiver's data-interface library. There is no COM and no AV
// receiver on this machine, so off Windows the build compiles this managed class in place of
// IPSTRDataIFLib/src/IPSTRSettingsClass.cs. It models one receiver on this machine: its
// memory (nMethod 1), the library's own buffer (nMethod 0) that SaveSettings and LoadSettings
// move to and from a CSV file, the search, selection and restart, and a firmware update. Its
// identity comes from the environment variables BELBENOR_RCV_MODEL (A64, A55, A45),
// BELBENOR_RCV_VERSION (1, 2), BELBENOR_RCV_DEST (UC, EU, JPN), BELBENOR_RCV_NAME,
// BELBENOR_RCV_ADDRESS (127.0.0.1), BELBENOR_RCV_IFSPEC and BELBENOR_RCV_UDSPEC (interface and
// update spec majors) and BELBENOR_RCV_MODE (1: the receiver starts in update mode).
namespace IPSTRDataIFLib
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;

    public class IPSTRSettingsClass : IIPSTRSettings, IPSTRSettings, _IIPSTRSettingsEvents_Event
    {
        private const int E_NOT_CONNECTED = unchecked((int)0x80040203);
        private const int E_UNKNOWN_COOKIE = unchecked((int)0x80040204);
        private const int E_SETTINGS_FILE = unchecked((int)0x80040210);
        private const int E_FIRMWARE_FILE = unchecked((int)0x80040220);
        private const int E_INVALIDARG = unchecked((int)0x80070057);
        private const string FILE_HEADER = "IPSTR settings";
        private const int COOKIE = 1;

        private static readonly Type[] SettingTypes = {
            typeof(SPEAKER_SETTINGS), typeof(SURROUND_SETTINGS), typeof(EQ_SETTINGS), typeof(TRIGGER_SETTINGS),
            typeof(INDIVIDUAL_INPUT_SETTINGS), typeof(GLOBAL_INPUT_SETTINGS), typeof(FM_TUNER_SETTINGS),
            typeof(AM_TUNER_SETTINGS), typeof(XM_TUNER_AVAILABLE_STAUTS), typeof(XM_TUNER_PRESET_SETTINGS),
            typeof(SIRIUS_TUNER_AVAILABLE_STAUTS), typeof(SIRIUS_TUNER_PRESET_SETTINGS),
            typeof(SHOUTCAST_PRESET_SETTINGS), typeof(SHOUTCAST_SF_SETTINGS), typeof(IR_CODE_PRESET_SETTINGS),
            typeof(IR_CODE_MACRO_SETTINGS), typeof(NETWORK_SETTINGS), typeof(SYSTEM_SETTINGS),
        };

        private readonly Dictionary<Type, object> m_Receiver = new Dictionary<Type, object>();
        private readonly Dictionary<Type, object> m_Buffer = new Dictionary<Type, object>();
        private readonly Dictionary<int, string> m_ErrorTexts = new Dictionary<int, string>();
        private string m_strLastError = "";
        private bool m_bInit;
        private bool m_bPresent = true;
        private bool m_bSelected;
        private string m_strCheckedFirmware;

        private readonly int m_nModelCode;
        private readonly int m_nModelVersion;
        private readonly int m_nDestination;
        private readonly string m_strModelName;
        private readonly string m_strAddress;
        private readonly int m_nIFSpec;
        private readonly int m_nUDSpec;

        public event _IIPSTRSettingsEvents_StatusChangedEventHandler StatusChanged;
        public event _IIPSTRSettingsEvents_IPSTRDiscoveredEventHandler IPSTRDiscovered;
        public event _IIPSTRSettingsEvents_IPSTRRemovedEventHandler IPSTRRemoved;
        public event _IIPSTRSettingsEvents_SearchCompletedEventHandler SearchCompleted;
        public event _IIPSTRSettingsEvents_FWUpdaterDiscoveredEventHandler FWUpdaterDiscovered;
        public event _IIPSTRSettingsEvents_FWUpdaterRemovedEventHandler FWUpdaterRemoved;

        public IPSTRSettingsClass()
        {
            m_nModelCode = Array.IndexOf(new[] { "A64", "A55", "A45" }, Env("BELBENOR_RCV_MODEL", "A64"));
            m_nModelVersion = int.Parse(Env("BELBENOR_RCV_VERSION", "2"));
            m_nDestination = Array.IndexOf(new[] { "UC", "EU", "JPN" }, Env("BELBENOR_RCV_DEST", "UC"));
            m_strModelName = Env("BELBENOR_RCV_NAME", "AV Receiver");
            m_strAddress = Env("BELBENOR_RCV_ADDRESS", "127.0.0.1");
            m_nIFSpec = int.Parse(Env("BELBENOR_RCV_IFSPEC", "1"));
            m_nUDSpec = int.Parse(Env("BELBENOR_RCV_UDSPEC", "1"));

            foreach (Type type in SettingTypes)
            {
                m_Receiver[type] = Fill(type, null);
                m_Buffer[type] = Fill(type, null);
            }
            SeedReceiver();
        }

        private static string Env(string name, string strDefault)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? strDefault : value;
        }

        /// <summary>
        /// What a receiver fresh from the factory holds beyond zeroes and empty strings.
        /// </summary>
        private void SeedReceiver()
        {
            // In the order of the program's input slots.
            string[] functions = { "Video 1", "Video 2", "BD", "DVD", "SAT", "TV", "Tape", "MD", "SA-CD/CD", "Phono",
                "Multi In", "DMPORT 1", "DMPORT 2", "HDMI 1", "HDMI 2", "HDMI 3", "HDMI 4", "HDMI 5", "HDMI 6", "Server",
                "Rhapsody", "Tuner" };
            INDIVIDUAL_INPUT_SETTINGS input = (INDIVIDUAL_INPUT_SETTINGS)m_Receiver[typeof(INDIVIDUAL_INPUT_SETTINGS)];
            for (int i = 0; i < input.m_Input.Length; i++)
            {
                input.m_Input[i].m_strFunction = functions[i];
            }
            m_Receiver[typeof(INDIVIDUAL_INPUT_SETTINGS)] = input;

            SPEAKER_SETTINGS speaker = (SPEAKER_SETTINGS)m_Receiver[typeof(SPEAKER_SETTINGS)];
            for (int i = 0; i < speaker.m_Pos.Length; i++)
            {
                speaker.m_Pos[i].m_strPosition_Name = "Position " + (i + 1);
            }
            m_Receiver[typeof(SPEAKER_SETTINGS)] = speaker;

            SURROUND_SETTINGS surround = (SURROUND_SETTINGS)m_Receiver[typeof(SURROUND_SETTINGS)];
            surround.m_nCinemaStudioEXA_Level = surround.m_nCinemaStudioEXB_Level = surround.m_nCinemaStudioEXC_Level = 20;
            m_Receiver[typeof(SURROUND_SETTINGS)] = surround;

            // Unnamed presets hold eight spaces.
            FM_TUNER_SETTINGS fm = (FM_TUNER_SETTINGS)m_Receiver[typeof(FM_TUNER_SETTINGS)];
            AM_TUNER_SETTINGS am = (AM_TUNER_SETTINGS)m_Receiver[typeof(AM_TUNER_SETTINGS)];
            for (int i = 0; i < fm.m_FM.Length; i++)
            {
                fm.m_FM[i].m_strName = am.m_AM[i].m_strName = "        ";
            }
            m_Receiver[typeof(FM_TUNER_SETTINGS)] = fm;
            m_Receiver[typeof(AM_TUNER_SETTINGS)] = am;

            // Channels 1 to 20 can be received, on XM and on SIRIUS.
            XM_TUNER_AVAILABLE_STAUTS xm = (XM_TUNER_AVAILABLE_STAUTS)m_Receiver[typeof(XM_TUNER_AVAILABLE_STAUTS)];
            SIRIUS_TUNER_AVAILABLE_STAUTS sirius = (SIRIUS_TUNER_AVAILABLE_STAUTS)m_Receiver[typeof(SIRIUS_TUNER_AVAILABLE_STAUTS)];
            xm.m_nXM_Available_Flag = sirius.m_nSR_Available_Flag = 1;
            xm.m_nXM_Available[0] = sirius.m_nSR_Available[0] = 0xFFFE;
            xm.m_nXM_Available[1] = sirius.m_nSR_Available[1] = 0x001F;
            for (int i = 0; i < 20; i++)
            {
                xm.m_XM[i].m_strCHName = "XM CH" + (i + 1);
                xm.m_XM[i].m_strCHCategory = "Music";
                sirius.m_SR[i].m_strCHName = "SIRIUS CH" + (i + 1);
                sirius.m_SR[i].m_strCHCategory = "Music";
            }
            m_Receiver[typeof(XM_TUNER_AVAILABLE_STAUTS)] = xm;
            m_Receiver[typeof(SIRIUS_TUNER_AVAILABLE_STAUTS)] = sirius;

            // The common Quick Click slots: a TV, a projector and a light.
            IR_CODE_PRESET_SETTINGS irCode = (IR_CODE_PRESET_SETTINGS)m_Receiver[typeof(IR_CODE_PRESET_SETTINGS)];
            irCode.m_Projector.m_nCategory = 1;
            irCode.m_Light.m_nCategory = 9;
            m_Receiver[typeof(IR_CODE_PRESET_SETTINGS)] = irCode;

            string[] octets = m_strAddress.Split('.');
            NETWORK_SETTINGS network = (NETWORK_SETTINGS)m_Receiver[typeof(NETWORK_SETTINGS)];
            network.m_strNetwork_Name = m_strModelName;
            network.m_MacAddress.m_nUpper = 0x0013;
            network.m_MacAddress.m_nMiddle = 0xA9FF;
            network.m_MacAddress.m_nLower = 0x0001;
            network.m_nIPSetup = 1;
            network.m_IPAddress.m_nUpper = (int.Parse(octets[0]) << 8) | int.Parse(octets[1]);
            network.m_IPAddress.m_nLower = (int.Parse(octets[2]) << 8) | int.Parse(octets[3]);
            network.m_SubnetMask.m_nUpper = 0xFF00;
            network.m_nProxyPort = 8080;
            m_Receiver[typeof(NETWORK_SETTINGS)] = network;

            SYSTEM_SETTINGS system = (SYSTEM_SETTINGS)m_Receiver[typeof(SYSTEM_SETTINGS)];
            system.m_SystemVersion.m_nUpper = system.m_PNXVersion.m_nUpper = system.m_STRPackVersion.m_nUpper = 1;
            system.m_STRPackVersion.m_nLower = 100;
            system.m_nDestination = m_nDestination;
            system.m_nUpdate_Mode = int.Parse(Env("BELBENOR_RCV_MODE", "0"));
            m_Receiver[typeof(SYSTEM_SETTINGS)] = system;
        }

        // ---------------------------------------------------------------------------------------
        // The settings structs as one flat list of values, in field order, every array at its
        // marshal size. That one form serves for copies, for defaults and for the CSV file.
        // ---------------------------------------------------------------------------------------

        private static IEnumerable<FieldInfo> Fields(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Instance).OrderBy(field => field.MetadataToken);
        }

        private static int ArraySize(FieldInfo field)
        {
            return ((MarshalAsAttribute)field.GetCustomAttributes(typeof(MarshalAsAttribute), false)[0]).SizeConst;
        }

        private static void Flatten(object value, Type type, List<string> values)
        {
            if (type == typeof(int))
            {
                values.Add(value == null ? "0" : value.ToString());
                return;
            }
            if (type == typeof(string))
            {
                values.Add((string)value ?? "");
                return;
            }
            foreach (FieldInfo field in Fields(type))
            {
                object fieldValue = value == null ? null : field.GetValue(value);
                if (!field.FieldType.IsArray)
                {
                    Flatten(fieldValue, field.FieldType, values);
                    continue;
                }
                Array array = (Array)fieldValue;
                for (int i = 0; i < ArraySize(field); i++)
                {
                    Flatten(array != null && i < array.Length ? array.GetValue(i) : null, field.FieldType.GetElementType(), values);
                }
            }
        }

        /// <summary>
        /// Builds a value of the type from the next values, or its default when values is null.
        /// </summary>
        private static object Fill(Type type, IEnumerator<string> values)
        {
            if (type == typeof(int))
            {
                return values == null ? 0 : int.Parse(Next(values));
            }
            if (type == typeof(string))
            {
                return values == null ? "" : Next(values);
            }
            object result = Activator.CreateInstance(type);
            foreach (FieldInfo field in Fields(type))
            {
                if (!field.FieldType.IsArray)
                {
                    field.SetValue(result, Fill(field.FieldType, values));
                    continue;
                }
                Array array = Array.CreateInstance(field.FieldType.GetElementType(), ArraySize(field));
                for (int i = 0; i < array.Length; i++)
                {
                    array.SetValue(Fill(field.FieldType.GetElementType(), values), i);
                }
                field.SetValue(result, array);
            }
            return result;
        }

        private static string Next(IEnumerator<string> values)
        {
            if (!values.MoveNext())
            {
                throw new FormatException("too few values");
            }
            return values.Current;
        }

        private static object Copy(object value, Type type)
        {
            List<string> values = new List<string>();
            Flatten(value, type, values);
            return Fill(type, values.GetEnumerator());
        }

        // ---------------------------------------------------------------------------------------
        // Errors, stores and events
        // ---------------------------------------------------------------------------------------

        private COMException Fail(int hr, string strText)
        {
            m_strLastError = strText;
            m_ErrorTexts[hr] = strText;
            return new COMException(strText, hr);
        }

        private void CheckReceiver()
        {
            if (!m_bInit || !m_bSelected || !m_bPresent)
            {
                throw Fail(E_NOT_CONNECTED, "The AV receiver is not connected.");
            }
        }

        private Dictionary<Type, object> Store(int nMethod)
        {
            if (nMethod == 0)
            {
                return m_Buffer;
            }
            if (nMethod != 1)
            {
                throw Fail(E_INVALIDARG, "Unknown method " + nMethod + ".");
            }
            CheckReceiver();
            return m_Receiver;
        }

        private T Get<T>(int nMethod)
        {
            return (T)Copy(Store(nMethod)[typeof(T)], typeof(T));
        }

        private void Put<T>(T data, int nMethod)
        {
            Store(nMethod)[typeof(T)] = Copy(data, typeof(T));
        }

        /// <summary>
        /// Events reach the caller's thread after the call returns, as a COM server's do.
        /// </summary>
        private static void Raise(SynchronizationContext context, Action action)
        {
            if (context != null)
            {
                context.Post(delegate { action(); }, null);
            }
            else
            {
                action();
            }
        }

        private void Search()
        {
            if (!m_bInit)
            {
                throw Fail(E_NOT_CONNECTED, "The data interface is not initialized.");
            }
            m_bPresent = true;
            Raise(SynchronizationContext.Current, delegate
            {
                if (IPSTRDiscovered != null) IPSTRDiscovered(COOKIE, m_strModelName, m_strAddress);
                if (SearchCompleted != null) SearchCompleted();
            });
        }

        // ---------------------------------------------------------------------------------------
        // IIPSTRSettings
        // ---------------------------------------------------------------------------------------

        public void GetSpeakerSettings(out SPEAKER_SETTINGS pData, int nMethod) { pData = Get<SPEAKER_SETTINGS>(nMethod); }
        public void PutSpeakerSettings(ref SPEAKER_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetSurroundSettings(out SURROUND_SETTINGS pData, int nMethod) { pData = Get<SURROUND_SETTINGS>(nMethod); }
        public void PutSurroundSettings(ref SURROUND_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetEQSettings(out EQ_SETTINGS pData, int nMethod) { pData = Get<EQ_SETTINGS>(nMethod); }
        public void PutEQSettings(ref EQ_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void Get12VTriggerSettings(out TRIGGER_SETTINGS pData, int nMethod) { pData = Get<TRIGGER_SETTINGS>(nMethod); }
        public void Put12VTriggerSettings(ref TRIGGER_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetIndividualInputSettings(out INDIVIDUAL_INPUT_SETTINGS pData, int nMethod) { pData = Get<INDIVIDUAL_INPUT_SETTINGS>(nMethod); }
        public void PutIndividualInputSettings(ref INDIVIDUAL_INPUT_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetGrobalInputSettings(out GLOBAL_INPUT_SETTINGS pData, int nMethod) { pData = Get<GLOBAL_INPUT_SETTINGS>(nMethod); }
        public void PutGrobalInputSettings(ref GLOBAL_INPUT_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetFMTunerSettings(out FM_TUNER_SETTINGS pData, int nMethod) { pData = Get<FM_TUNER_SETTINGS>(nMethod); }
        public void PutFMTunerSettings(ref FM_TUNER_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetAMTunerSettings(out AM_TUNER_SETTINGS pData, int nMethod) { pData = Get<AM_TUNER_SETTINGS>(nMethod); }
        public void PutAMTunerSettings(ref AM_TUNER_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetXMTunerAvailableStatus(out XM_TUNER_AVAILABLE_STAUTS pData, int nMethod) { pData = Get<XM_TUNER_AVAILABLE_STAUTS>(nMethod); }
        public void PutXMTunerAvailableStatus(ref XM_TUNER_AVAILABLE_STAUTS pData, int nMethod) { Put(pData, nMethod); }
        public void GetXMTunerPresetSettings(out XM_TUNER_PRESET_SETTINGS pData, int nMethod) { pData = Get<XM_TUNER_PRESET_SETTINGS>(nMethod); }
        public void PutXMTunerPresetSettings(ref XM_TUNER_PRESET_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetSRTunerAvailableStatus(out SIRIUS_TUNER_AVAILABLE_STAUTS pData, int nMethod) { pData = Get<SIRIUS_TUNER_AVAILABLE_STAUTS>(nMethod); }
        public void PutSRTunerAvailableStatus(ref SIRIUS_TUNER_AVAILABLE_STAUTS pData, int nMethod) { Put(pData, nMethod); }
        public void GetSRTunerPresetSettings(out SIRIUS_TUNER_PRESET_SETTINGS pData, int nMethod) { pData = Get<SIRIUS_TUNER_PRESET_SETTINGS>(nMethod); }
        public void PutSRTunerPresetSettings(ref SIRIUS_TUNER_PRESET_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetShoutcastPresetSettings(out SHOUTCAST_PRESET_SETTINGS pData, int nMethod) { pData = Get<SHOUTCAST_PRESET_SETTINGS>(nMethod); }
        public void PutShoutcastPresetSettings(ref SHOUTCAST_PRESET_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetShoutcastSFSettings(out SHOUTCAST_SF_SETTINGS pData, int nMethod) { pData = Get<SHOUTCAST_SF_SETTINGS>(nMethod); }
        public void PutShoutcastSFSettings(ref SHOUTCAST_SF_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetIRCodePresetSettings(out IR_CODE_PRESET_SETTINGS pData, int nMethod) { pData = Get<IR_CODE_PRESET_SETTINGS>(nMethod); }
        public void PutIRCodePresetSettings(ref IR_CODE_PRESET_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetIRCodeMacroSettings(out IR_CODE_MACRO_SETTINGS pData, int nMethod) { pData = Get<IR_CODE_MACRO_SETTINGS>(nMethod); }
        public void PutIRCodeMacroSettings(ref IR_CODE_MACRO_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetNetworkSettings(out NETWORK_SETTINGS pData, int nMethod) { pData = Get<NETWORK_SETTINGS>(nMethod); }
        public void PutNetworkSettings(ref NETWORK_SETTINGS pData, int nMethod) { Put(pData, nMethod); }
        public void GetSystemSettings(out SYSTEM_SETTINGS pData, int nMethod) { pData = Get<SYSTEM_SETTINGS>(nMethod); }
        public void PutSystemSettings(ref SYSTEM_SETTINGS pData, int nMethod)
        {
            SYSTEM_SETTINGS data = pData;
            if (nMethod == 1)
            {
                // the firmware versions, update mode and destination are the receiver's own
                SYSTEM_SETTINGS own = Get<SYSTEM_SETTINGS>(1);
                data.m_SystemVersion = own.m_SystemVersion;
                data.m_PNXVersion = own.m_PNXVersion;
                data.m_STRPackVersion = own.m_STRPackVersion;
                data.m_nUpdate_Mode = own.m_nUpdate_Mode;
                data.m_nDestination = own.m_nDestination;
            }
            Put(data, nMethod);
        }

        public void Init()
        {
            m_bInit = true;
            Search();
        }

        public void Terminate()
        {
            m_bInit = false;
            m_bSelected = false;
        }

        /// <summary>
        /// The file: a header line, then one line a settings struct, its name and then its values
        /// in field order.
        /// </summary>
        public void SaveSettings(string bstrFileName)
        {
            StringBuilder text = new StringBuilder(FILE_HEADER + "\r\n");
            foreach (Type type in SettingTypes)
            {
                List<string> values = new List<string>();
                Flatten(m_Buffer[type], type, values);
                text.Append(type.Name);
                foreach (string value in values)
                {
                    text.Append(",\"").Append(value.Replace("\"", "\"\"")).Append('"');
                }
                text.Append("\r\n");
            }
            try
            {
                File.WriteAllText(bstrFileName, text.ToString(), Encoding.UTF8);
            }
            catch (Exception e)
            {
                throw Fail(E_SETTINGS_FILE, "Can't save settings to " + bstrFileName + ": " + e.Message);
            }
        }

        public void LoadSettings(string bstrFileName)
        {
            Dictionary<Type, object> loaded = new Dictionary<Type, object>();
            try
            {
                string[] lines = File.ReadAllLines(bstrFileName, Encoding.UTF8);
                if (lines.Length == 0 || lines[0] != FILE_HEADER)
                {
                    throw new FormatException("no settings header");
                }
                foreach (string line in lines.Skip(1).Where(line => line.Length > 0))
                {
                    List<string> fields = SplitCsv(line);
                    Type type = SettingTypes.First(t => t.Name == fields[0]);
                    IEnumerator<string> values = fields.Skip(1).GetEnumerator();
                    loaded[type] = Fill(type, values);
                    if (values.MoveNext())
                    {
                        throw new FormatException("too many values");
                    }
                }
                if (loaded.Count != SettingTypes.Length)
                {
                    throw new FormatException("settings missing");
                }
            }
            catch (Exception e)
            {
                throw Fail(E_SETTINGS_FILE, bstrFileName + " is not a settings file (" + e.Message + ").");
            }
            foreach (KeyValuePair<Type, object> pair in loaded)
            {
                m_Buffer[pair.Key] = pair.Value;
            }
        }

        private static List<string> SplitCsv(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool bQuoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (bQuoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                {
                    field.Append('"');
                    i++;
                }
                else if (c == '"')
                {
                    bQuoted = !bQuoted;
                }
                else if (c == ',' && !bQuoted)
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                }
                else
                {
                    field.Append(c);
                }
            }
            if (bQuoted)
            {
                throw new FormatException("unclosed quote");
            }
            fields.Add(field.ToString());
            return fields;
        }

        public void GetLastError(out string pErrorInfo)
        {
            pErrorInfo = m_strLastError;
        }

        /// <summary>
        /// The receiver goes away to restart; the next search finds it again.
        /// </summary>
        public void RequestRestart()
        {
            CheckReceiver();
            m_bPresent = false;
            Raise(SynchronizationContext.Current, delegate
            {
                if (IPSTRRemoved != null) IPSTRRemoved();
            });
        }

        public void IsIPSTRExist(out int pExist)
        {
            pExist = (m_bInit && m_bSelected && m_bPresent) ? 1 : 0;
        }

        /// <summary>
        /// An update for this receiver is a zip file named for its model (as "A64_1234.zip"),
        /// the four digits before ".zip" its version. pResult is 1 when that is another version.
        /// </summary>
        public void CheckFirmwareVersion(string bstrFirmwareFile, out int pResult)
        {
            CheckReceiver();
            string strName = Path.GetFileNameWithoutExtension(bstrFirmwareFile ?? "").ToUpperInvariant();
            string strModel = new[] { "A64", "A55", "A45" }[m_nModelCode];
            byte[] head = new byte[2];
            try
            {
                using (FileStream stream = File.OpenRead(bstrFirmwareFile))
                {
                    stream.Read(head, 0, 2);
                }
            }
            catch (Exception e)
            {
                throw Fail(E_FIRMWARE_FILE, "Can't read the firmware file: " + e.Message);
            }
            int nVersion;
            if (head[0] != 'P' || head[1] != 'K' || !strName.StartsWith(strModel) || strName.Length < 4
                || !int.TryParse(strName.Substring(strName.Length - 4), out nVersion))
            {
                throw Fail(E_FIRMWARE_FILE, "The file is not a firmware update for this AV receiver (" + strModel + ").");
            }
            SYSTEM_SETTINGS system = (SYSTEM_SETTINGS)m_Receiver[typeof(SYSTEM_SETTINGS)];
            pResult = (nVersion != system.m_STRPackVersion.m_nUpper * 1000 + system.m_STRPackVersion.m_nLower) ? 1 : 0;
            m_strCheckedFirmware = strName;
        }

        /// <summary>
        /// The receiver enters update mode, takes the checked file and restarts with its version.
        /// The steps are reported a second apart.
        /// </summary>
        public void StartPCUpdate()
        {
            CheckReceiver();
            if (m_strCheckedFirmware == null)
            {
                throw Fail(E_FIRMWARE_FILE, "No firmware file has been checked.");
            }
            int nVersion = int.Parse(m_strCheckedFirmware.Substring(m_strCheckedFirmware.Length - 4));
            SynchronizationContext context = SynchronizationContext.Current;
            Action[] steps = {
                delegate
                {
                    SetUpdateMode(1);
                    if (FWUpdaterDiscovered != null) FWUpdaterDiscovered();
                    if (StatusChanged != null) StatusChanged("Updating");
                },
                delegate
                {
                    SYSTEM_SETTINGS system = (SYSTEM_SETTINGS)m_Receiver[typeof(SYSTEM_SETTINGS)];
                    system.m_STRPackVersion.m_nUpper = nVersion / 1000;
                    system.m_STRPackVersion.m_nLower = nVersion % 1000;
                    m_Receiver[typeof(SYSTEM_SETTINGS)] = system;
                    SetUpdateMode(0);
                    m_strCheckedFirmware = null;
                    if (StatusChanged != null) StatusChanged("Completed");
                    if (FWUpdaterRemoved != null) FWUpdaterRemoved();
                },
            };
            int nStep = 0;
            Timer timer = null;
            timer = new Timer(delegate
            {
                Raise(context, steps[nStep++]);
                if (nStep == steps.Length) timer.Dispose();
            }, null, 1000, 1000);
        }

        private void SetUpdateMode(int nMode)
        {
            SYSTEM_SETTINGS system = (SYSTEM_SETTINGS)m_Receiver[typeof(SYSTEM_SETTINGS)];
            system.m_nUpdate_Mode = nMode;
            m_Receiver[typeof(SYSTEM_SETTINGS)] = system;
        }

        public void GetErrorText(int hr, out string pErrorText)
        {
            if (!m_ErrorTexts.TryGetValue(hr, out pErrorText))
            {
                pErrorText = "Error 0x" + hr.ToString("X8") + ".";
            }
        }

        public void StartSearch()
        {
            Search();
        }

        public void StartHTTPServer()
        {
            CheckReceiver();
        }

        public void StopHTTPServer()
        {
        }

        public void GetSystemFirmwareVersion(out string pSYSVersion, out string pPNXVersion, out string pSTRVersion)
        {
            CheckReceiver();
            SYSTEM_SETTINGS system = (SYSTEM_SETTINGS)m_Receiver[typeof(SYSTEM_SETTINGS)];
            pSYSVersion = (system.m_SystemVersion.m_nUpper + system.m_SystemVersion.m_nLower / 1000.0).ToString("0.000");
            pPNXVersion = (system.m_PNXVersion.m_nUpper + system.m_PNXVersion.m_nLower / 1000.0).ToString("0.000");
            pSTRVersion = (system.m_STRPackVersion.m_nUpper + system.m_STRPackVersion.m_nLower / 1000.0).ToString("0.000");
        }

        public void GetSpecVersion(out int pMajorIF, out int pMinorIF, out int pMajorUpdate, out int pMinorUpdate)
        {
            CheckReceiver();
            pMajorIF = m_nIFSpec;
            pMinorIF = 0;
            pMajorUpdate = m_nUDSpec;
            pMinorUpdate = 0;
        }

        public void GetIPSTRMode(out int pMode)
        {
            CheckReceiver();
            pMode = ((SYSTEM_SETTINGS)m_Receiver[typeof(SYSTEM_SETTINGS)]).m_nUpdate_Mode;
        }

        public void GetIPSTRDestination(out int pDestination)
        {
            CheckReceiver();
            pDestination = ((SYSTEM_SETTINGS)m_Receiver[typeof(SYSTEM_SETTINGS)]).m_nDestination;
        }

        public void SelectModel(int pCookie)
        {
            if (!m_bInit || !m_bPresent || pCookie != COOKIE)
            {
                throw Fail(E_UNKNOWN_COOKIE, "No AV receiver has the cookie " + pCookie + ".");
            }
            m_bSelected = true;
        }

        public void GetIPSTRSpec(out int pModelCode, out int pModelVersion, out string pModelName)
        {
            CheckReceiver();
            pModelCode = m_nModelCode;
            pModelVersion = m_nModelVersion;
            pModelName = m_strModelName;
        }
    }
}
