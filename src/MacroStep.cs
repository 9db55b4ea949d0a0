/*
 * Keeps one macro step's key, click, mouse position and delay data in private fields behind
 * get/set properties, and adds three public two-level string tables for key, mouse and delay
 * settings. Setters store values as given, with no validation or conversion. No property derives
 * its value from another, so related properties are set one by one.
 */
using System.Collections.Generic;

namespace App
{
    /// <summary>
    /// One recorded step of a macro. Only Index, Checked and LoopCommand raise change notifications
    /// through OnPropertyChanged, so bound views refresh only for those three; every other
    /// property changes silently.
    /// </summary>
    public sealed class MacroStep : IClipboardHost
    {
        private int index = 0;
        /// <summary>
        /// Only privateKey among the string fields starts empty; the other string fields have no
        /// initializer and so start null, unlike MacroGroup's name fields, so readers must allow
        /// for null.
        /// </summary>
        private string privateKey = string.Empty;
        private string keyPress;
        private string keyname;
        /// <summary>
        /// Being a byte, a key code is limited to 0–255; an int code needs an explicit cast before
        /// it can be assigned.
        /// </summary>
        private byte keyCode;
        private int clickstate = 0;
        private bool isChecked = false;
        private bool loopCommand = false;
        /// <summary>
        /// orderIdx and orderIdxs are separate fields behind OrderIdx and OrderIdxs; writing one
        /// leaves the other unchanged, and both start at 0.
        /// </summary>
        private int orderIdx = 0;
        private string delayTimeSet;
        private string keysetname;
        private string keysetcode;
        private int orderIdxs = 0;
        private string keyLists;
        private string macKeyList;
        private string keysave;
        private string saveKeyLIst;
        /// <summary>
        /// clickState is distinct from clickstate above: ClickState = 1 leaves Clickstate still
        /// reading 0, because each property touches only its own field.
        /// </summary>
        private int clickState = 0;
        private string keyValue;
        private string listCount;
        private string macName;
        private string macPropoty;
        private string saveITem;
        private int clickX=0;
        /// <summary>
        /// Without an initializer clickY still starts at 0, as an int field, matching clickX.
        /// </summary>
        private int clickY;                                
        private string mouseClick;
        private int co=0;
        private string inputXtox;
        private string inputYtoy;
        private string cXLO;
        private string cYLO;
        private string mouseX;
        private string mouseY;
        /// <summary>
        /// Each table maps an outer key to its own inner name-to-value map. The outer dictionaries
        /// start empty, so an inner map must be added before use, and indexing a missing outer key
        /// throws KeyNotFoundException. As public fields they can also be replaced outright.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> KeyTables = new Dictionary<string, Dictionary<string, string>>();
        public Dictionary<string, Dictionary<string, string>> MouseTables = new Dictionary<string, Dictionary<string, string>>();
        public Dictionary<string, Dictionary<string, string>> DelayTables = new Dictionary<string, Dictionary<string, string>>();

        public int Index
        {
            get
            {
                return this.index;
            }
            set
            {
                // The notification follows the store even when the value is unchanged, since there
                // is no equality check first; Checked and LoopCommand behave the same way.
                this.index = value;
                this.OnPropertyChanged("Index");
            }
        }

        public string PrivateKey
        {
            get => this.privateKey;
            set => this.privateKey = value;
        }

        public string KeyPress
        {
            get => this.keyPress;
            set => this.keyPress = value;
        }

        public string Keyname
        {
            get => this.keyname;
            set => this.keyname = value;
        }

        /// <summary>
        /// Setting KeyCode leaves Keyname, KeyPress and KeyValue untouched; nothing here maps a
        /// code to a name.
        /// </summary>
        public byte KeyCode
        {
            get => this.keyCode;
            set => this.keyCode = value;
        }

        public int Clickstate
        {
            get => this.clickstate;
            set => this.clickstate = value;
        }

        public bool Checked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                this.isChecked = value;
                this.OnPropertyChanged("Checked");
            }
        }

        public bool LoopCommand
        {
            get
            {
                return this.loopCommand;
            }
            set
            {
                this.loopCommand = value;
                this.OnPropertyChanged("LoopCommand");
            }
        }

        public int OrderIdx
        {
            get => this.orderIdx;
            set => this.orderIdx = value;
        }

        /// <summary>
        /// Kept as text, so a value like "500" is never parsed or range-checked here.
        /// </summary>
        public string DelayTimeSet
        {
            get => this.delayTimeSet;
            set => this.delayTimeSet = value;
        }

        public string Keysetname
        {
            get => this.keysetname;
            set => this.keysetname = value;
        }

        public string Keysetcode
        {
            get => this.keysetcode;
            set => this.keysetcode = value;
        }

        public int OrderIdxs
        {
            get => this.orderIdxs;
            set => this.orderIdxs = value;
        }

        public string KeyLists
        {
            get => this.keyLists;
            set => this.keyLists = value;
        }

        public string MacKeyList
        {
            get => this.macKeyList;
            set => this.macKeyList = value;
        }

        public string Keysave
        {
            get => this.keysave;
            set => this.keysave = value;
        }
        public string SaveKeyLIst
        {
            get => this.saveKeyLIst;
            set => this.saveKeyLIst = value;
        }


        public int ClickState
        {
            get => this.clickState;
            set => this.clickState = value;
        }

        public string KeyValue
        {
            get => this.keyValue;
            set => this.keyValue = value;
        }

        /// <summary>
        /// ListCount is a plain string, not computed from KeyLists or any collection; it changes
        /// only when assigned.
        /// </summary>
        public string ListCount
        {
            get => this.listCount;
            set => this.listCount = value;
        }

        public string MacName
        {
            get => this.macName;
            set => this.macName = value;
        }

        public string MacPropoty
        {
            get => this.macPropoty;
            set => this.macPropoty = value;
        }

        public string SaveITem
        {
            get => this.saveITem;
            set => this.saveITem = value;
        }

        /// <summary>
        /// Integer coordinates here sit beside string ones (CXLO, CYLO, MouseX, MouseY, InputXtox,
        /// InputYtoy); setting ClickX = 120 leaves MouseX null, as no setter copies between them.
        /// </summary>
        public int ClickX
        {
            get => this.clickX;
            set => this.clickX = value;
        }

        public int ClickY
        {
            get => this.clickY;
            set => this.clickY = value;
        }

        public string MouseClick
        {
            get => this.mouseClick;
            set => this.mouseClick = value;
        }

        public int Co
        {
            get => this.co;
            set => this.co = value;
        }

        public string InputXtox
        {
            get => this.inputXtox;
            set => this.inputXtox = value;
        }

        public string InputYtoy
        {
            get => this.inputYtoy;
            set => this.inputYtoy = value;
        }

        public string CXLO
        {
            get => this.cXLO;
            set => this.cXLO = value;
        }

        public string CYLO
        {
            get => this.cYLO;
            set => this.cYLO = value;
        }

        public string MouseX
        {
            get => this.mouseX;
            set => this.mouseX = value;
        }

        public string MouseY
        {
            get => this.mouseY;
            set => this.mouseY = value;
        }
    }
}
