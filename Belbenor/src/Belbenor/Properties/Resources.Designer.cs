namespace Belbenor.Properties {
    /// <summary>
    ///   修復元の強い型指定リソース クラスです。厳密に型指定されたこのリソース クラスは、
    ///   文字列を検索するために StronglyTypedResourceBuilder
    ///   クラスによって auto-generated されました。
    ///   文字列を追加または削除するには .ResX ファイルを編集して、/str オプションを指定して
    ///   ResGen を実行しなおすか、または VS プロジェクトをビルドし直します。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Belbenor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This firmware is older than currently installed firmware.  
        ///You can only update a firmware version that is different than the currently installes firmware..
        /// </summary>
        internal static string ApliIsOlder {
            get {
                return ResourceManager.GetString("ApliIsOlder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AVReceiver Amplifier setting was changed.  
        ///Please restart AVReceiver and restart this application..
        /// </summary>
        internal static string AVRcvAmpSetting {
            get {
                return ResourceManager.GetString("AVRcvAmpSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t contain and except characters(\ / : * &lt; &gt; |).
        /// </summary>
        internal static string CantContain {
            get {
                return ResourceManager.GetString("CantContain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t load {0} setting..
        /// </summary>
        internal static string CantLoadSettigSpecified {
            get {
                return ResourceManager.GetString("CantLoadSettigSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t load setting.
        ///{0}.
        /// </summary>
        internal static string CantLoadSettingFormat {
            get {
                return ResourceManager.GetString("CantLoadSettingFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t save setting..
        /// </summary>
        internal static string CantSaveSetting {
            get {
                return ResourceManager.GetString("CantSaveSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t update firmware..
        /// </summary>
        internal static string CantUpdate {
            get {
                return ResourceManager.GetString("CantUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The compatible firmware for HDMI is currently active.  You can only update a firmware version that is different than the currently activated firmware..
        /// </summary>
        internal static string CforHDMIIsON {
            get {
                return ResourceManager.GetString("CforHDMIIsON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AVReceiver Firmware version was changed. Changes will be applied after restart. Do you want to read all the configuration from the AVReceiver.
        /// </summary>
        internal static string ChangeAVRcv {
            get {
                return ResourceManager.GetString("ChangeAVRcv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency channel changed.
        ///Please restart AV receiver and restart this application..
        /// </summary>
        internal static string ChangeFreq {
            get {
                return ResourceManager.GetString("ChangeFreq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please restart this application to read current setting..
        /// </summary>
        internal static string ChangeRestartRcv {
            get {
                return ResourceManager.GetString("ChangeRestartRcv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A component is already assigned to Video Chipset..
        /// </summary>
        internal static string CompoIsAssingedToVideo {
            get {
                return ResourceManager.GetString("CompoIsAssingedToVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dolby Digital is a registered trademark of DOLBY LABORATORIES, INC. 
        ///Copyright © 2002 DOLBY LABORATORIES, INC 
        ///All rights reserved..
        /// </summary>
        internal static string CopyrightDolby {
            get {
                return ResourceManager.GetString("CopyrightDolby", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HDMI and the HDMI Logo are trademarks or registered trademarks of HDMI Licensing LLC in the United States and other countries..
        /// </summary>
        internal static string CopyrightHDMI {
            get {
                return ResourceManager.GetString("CopyrightHDMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SHOUTcast is a product of [nullsoft] © 2008-2009, Nullsoft, Inc. 
        ///All Rights Reserved..
        /// </summary>
        internal static string CopyrightSHOUTcast {
            get {
                return ResourceManager.GetString("CopyrightSHOUTcast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you wish to write current settings to new AVReceiver..
        /// </summary>
        internal static string DoYouWantWriteAVRcv {
            get {
                return ResourceManager.GetString("DoYouWantWriteAVRcv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write the information from the firmware file to flash memory in the receiver – NEVER turn OFF the power until after receiver completes the next step – see “Flash Complete Normally” below..
        /// </summary>
        internal static string FiemUpdate1 {
            get {
                return ResourceManager.GetString("FiemUpdate1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This firmware is older than currently installed firmware.  You can only update a firmware version that is different than the currently installes firmware..
        /// </summary>
        internal static string FirmIsOlder {
            get {
                return ResourceManager.GetString("FirmIsOlder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify the information in flash memory is valid (error free) – once complete, the receiver will restart automatically (front panel Power LED will be OFF for a couple of seconds).
        /// </summary>
        internal static string FirmUpdate2 {
            get {
                return ResourceManager.GetString("FirmUpdate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid XMRC channel. To perform diagnostics you must specifie valid Channel..
        /// </summary>
        internal static string InvalidXMSRChanel {
            get {
                return ResourceManager.GetString("InvalidXMSRChanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AVReceiver has APIPA IPAddress {0} - Receiver not configured correctly..
        /// </summary>
        internal static string IPAddress169_254 {
            get {
                return ResourceManager.GetString("IPAddress169_254", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not valid entry for route {0}.  Expected entry for IP adreess {1}..
        /// </summary>
        internal static string IsNotValidEntry1 {
            get {
                return ResourceManager.GetString("IsNotValidEntry1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not valid path to the file, to firmware, or  to the location..
        /// </summary>
        internal static string IsNotValidEntry2 {
            get {
                return ResourceManager.GetString("IsNotValidEntry2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not valid entry for channel {0}.  Expected is not E and not greater than 3249999 (3,249,998 KHz actually as to Rake pattern)..
        /// </summary>
        internal static string IsNotValidEntry3 {
            get {
                return ResourceManager.GetString("IsNotValidEntry3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No AVReceiver is found..
        /// </summary>
        internal static string NoAVRcvFound {
            get {
                return ResourceManager.GetString("NoAVRcvFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The firmware file has not been specified. Please check and try again..
        /// </summary>
        internal static string NoFirmSpecifiedlocation {
            get {
                return ResourceManager.GetString("NoFirmSpecifiedlocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The firmware file is not correct. Please check and try again. Is not valid path to the file,  to firmware, or to the location..
        /// </summary>
        internal static string NoFirmSpecifiedlocationPath {
            get {
                return ResourceManager.GetString("NoFirmSpecifiedlocationPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File not found {0} or Not enough free space to download (require {1} kb)..
        /// </summary>
        internal static string NotEnoughSpace {
            get {
                return ResourceManager.GetString("NotEnoughSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reading from AVReceiver.  Please wait...
        /// </summary>
        internal static string NowReading {
            get {
                return ResourceManager.GetString("NowReading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The receiver is restarting.  Please wait...
        /// </summary>
        internal static string NowRestarting {
            get {
                return ResourceManager.GetString("NowRestarting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receiver is Updating..
        /// </summary>
        internal static string NowUpdateingRcv {
            get {
                return ResourceManager.GetString("NowUpdateingRcv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writes current settings to the receiver.  Is in progress.  Please wait...
        /// </summary>
        internal static string NowWriting {
            get {
                return ResourceManager.GetString("NowWriting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The new AVReceiver is displaying different default settings.You must Read in the new settings or re-configure receiver.
        ///Do you wish to read settings from AVReceiver..
        /// </summary>
        internal static string ReadFromAVRcv {
            get {
                return ResourceManager.GetString("ReadFromAVRcv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reads and populates the current setting from the receiver.  Is in progress.  Please wait...
        /// </summary>
        internal static string ReadFronAVReceiver {
            get {
                return ResourceManager.GetString("ReadFronAVReceiver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could be found only first discovered AVR. For other AVReceiver you must select check radio button.
        /// </summary>
        internal static string SelectModelCaption {
            get {
                return ResourceManager.GetString("SelectModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could be found only first discovered AVR. For other AVReceiver you must press Quit button and restart the app..
        /// </summary>
        internal static string SelectModelFirstlyDiscoveredOnly {
            get {
                return ResourceManager.GetString("SelectModelFirstlyDiscoveredOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap similar to (bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap shoutcast {
            get {
                object obj = ResourceManager.GetObject("shoutcast", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure?.
        /// </summary>
        internal static string WantToRemove {
            get {
                return ResourceManager.GetString("WantToRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you wish to write your changes to a receiver..
        /// </summary>
        internal static string WantToWtiteAVRcv {
            get {
                return ResourceManager.GetString("WantToWtiteAVRcv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frimware file {0} could not be copied to write protected location {1}. Please copy this file manually or change location for a firmware file..
        /// </summary>
        internal static string WriteProtected {
            get {
                return ResourceManager.GetString("WriteProtected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writes current setting from the PC to the Receiver.  Is in progress.  Please wait...
        /// </summary>
        internal static string WriteToAVRcv {
            get {
                return ResourceManager.GetString("WriteToAVRcv", resourceCulture);
            }
        }
    }
}
