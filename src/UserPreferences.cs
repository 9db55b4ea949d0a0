/*
 * Holds a set of preference values: names, save and border flags, paths, login details, startup
 * and hotkey options, and six key strings. The constructor writes the backing fields directly, so
 * creating an instance sends no notifications. Most property setters store the new value and then
 * pass a string from ResourceStrings, together with the stored value, to SettingsNotifier.Send
 * along with DialogService.Instance. A change made through one of these properties is therefore
 * reported at once, even when the value has not changed. FileReceivePath and the public GuidValue
 * field are the exceptions, because writing them sends nothing.
 */
using System.Diagnostics;

namespace App
{
    public sealed class UserPreferences : IClipboardHost
    {
        private string autoHideCode;
        private string name1;
        private string name2;
        private string name3;
        private bool saveFlag;
        private bool clipBorderFlag;
        private string savePath;
        /// <summary>
        /// Public backing field for the Guid property; assigning it directly bypasses the
        /// notification that the Guid setter sends.
        /// </summary>
        public string GuidValue;
        /// <summary>
        /// The constructor never sets loginIdSaveFlag, so it starts false. fileReceivePath and
        /// GuidValue likewise start null, while the other string fields start empty or with a
        /// ResourceStrings entry.
        /// </summary>
        private bool loginIdSaveFlag;
        private bool autoLogin;

        /// <summary>
        /// Hides this field from debugger variable windows; it has no effect at run time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string fileReceivePath;

        private string loginId;
        private string loginPassword;
        private bool autoStart;
        private bool useHotKey;
        private string fullKey;
        private string detailKey;
        private string areaKey;
        private string windowKey;
        private string contentKey;
        private string colorCodeKey;

        public UserPreferences()
        {
            // The default strings come from ResourceStrings lookups, not literals, so changing a
            // default means changing that resource entry.
            this.autoHideCode = ResourceStrings.Get(997);
            this.name1 = "";
            this.name2 = "";
            this.name3 = "";
            // Each flag is true for any nonzero value returned by NumericLiterals.Get: 0 gives
            // false, while 1 or -1 gives true.
            this.saveFlag = NumericLiterals.Get(3656) != 0;
            this.clipBorderFlag = NumericLiterals.Get(3660) != 0;
            this.savePath = "";
            this.autoLogin = NumericLiterals.Get(3664) != 0;
            this.loginId = "";
            this.loginPassword = "";
            this.autoStart = NumericLiterals.Get(3668) != 0;
            this.useHotKey = NumericLiterals.Get(3672) != 0;
            this.fullKey = ResourceStrings.Get(1265);
            this.detailKey = ResourceStrings.Get(1293);
            this.areaKey = ResourceStrings.Get(1317);
            this.windowKey = ResourceStrings.Get(1345);
            this.contentKey = ResourceStrings.Get(1375);
            this.colorCodeKey = ResourceStrings.Get(1409);
        }

        public string AutoHideCode
        {
            get => this.autoHideCode;
            set
            {
                this.autoHideCode = value;
                // The value is read back through the getter after the field is assigned, so Send
                // receives the new value. There is no comparison with the old value, so assigning
                // the same value twice sends twice.
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(972), this.AutoHideCode);
            }
        }

        public string Name1
        {
            get => this.name1;
            set
            {
                this.name1 = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1004), this.Name1);
            }
        }

        public string Name2
        {
            get => this.name2;
            set
            {
                this.name2 = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1036), this.Name2);
            }
        }

        public string Name3
        {
            get => this.name3;
            set
            {
                this.name3 = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1047), this.Name3);
            }
        }

        public bool SaveFlag
        {
            get => this.saveFlag;
            set
            {
                this.saveFlag = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1058), this.SaveFlag);
            }
        }

        public bool ClipBorderFlag
        {
            get => this.clipBorderFlag;
            set
            {
                this.clipBorderFlag = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1075), this.ClipBorderFlag);
            }
        }

        public string SavePath
        {
            get => this.savePath;
            set
            {
                this.savePath = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1104), this.SavePath);
            }
        }

        public string Guid
        {
            get => this.GuidValue;
            set
            {
                this.GuidValue = value;
                // Unlike a direct write to GuidValue, setting the value through this property
                // sends a notification.
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(14277), this.Guid);
            }
        }

        public bool LoginIDSaveFlag
        {
            get => this.loginIdSaveFlag;
            set
            {
                this.loginIdSaveFlag = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1418), this.LoginIDSaveFlag);
                // This is the only setter that also calls OnPropertyChanged. It uses the same
                // ResourceStrings entry as the notifier key and runs after Send.
                this.OnPropertyChanged(ResourceStrings.Get(1418));
            }
        }

        public bool AutoLogin
        {
            get => this.autoLogin;
            set
            {
                this.autoLogin = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1449), this.AutoLogin);
            }
        }

        public string FileReceivePath
        {
            get => this.fileReceivePath;
            // A plain pass-through with no notification, so a change here stays on this instance.
            set => this.fileReceivePath = value;
        }

        public string LoginID
        {
            get => this.loginId;
            set
            {
                this.loginId = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1477), this.LoginID);
            }
        }

        public string LoginPassword
        {
            get => this.loginPassword;
            set
            {
                this.loginPassword = value;
                // The notifier receives the password after it passes through
                // DialogService.Transform, while the field keeps the value exactly as assigned.
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1492), DialogService.Transform(this.LoginPassword));
            }
        }

        public bool AutoStart
        {
            get => this.autoStart;
            set
            {
                this.autoStart = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1121), this.AutoStart);
            }
        }

        public bool UseHotKey
        {
            get => this.useHotKey;
            set
            {
                this.useHotKey = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1231), this.UseHotKey);
            }
        }

        /// <summary>
        /// Each key setting uses different ResourceStrings entries for its default and for its
        /// notifier key. For example, fullKey starts from entry 1265 but changes are sent under
        /// entry 1250.
        /// </summary>
        public string Fullkey
        {
            get => this.fullKey;
            set
            {
                this.fullKey = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1250), this.Fullkey);
            }
        }

        public string Detailkey
        {
            get => this.detailKey;
            set
            {
                this.detailKey = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1274), this.Detailkey);
            }
        }

        public string Areakey
        {
            get => this.areaKey;
            set
            {
                this.areaKey = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1302), this.Areakey);
            }
        }

        public string Windowkey
        {
            get => this.windowKey;
            set
            {
                this.windowKey = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1326), this.Windowkey);
            }
        }

        public string Contentkey
        {
            get => this.contentKey;
            set
            {
                this.contentKey = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1354), this.Contentkey);
            }
        }

        /// <summary>
        /// Follows the same order as the other key settings: store the value first, then send it
        /// under entry 1384. Its default comes from entry 1409 in the constructor.
        /// </summary>
        public string ColorCodekey
        {
            get => this.colorCodeKey;
            set
            {
                this.colorCodeKey = value;
                SettingsNotifier.Send(DialogService.Instance, ResourceStrings.Get(1384), this.ColorCodekey);
            }
        }
    }
}
