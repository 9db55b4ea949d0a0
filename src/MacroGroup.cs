/*
 * Groups a named macro with its recorded inputs, key steps and click steps in three public lists,
 * and reports changes to Index and Checked by calling OnPropertyChanged with the property's name.
 */
using System.Collections.Generic;


namespace App
{
    public sealed class MacroGroup : IClipboardHost
    {
        private int index = 0;
        private bool isChecked = false;
        private string macName = string.Empty;
        private string macPropoty = string.Empty;
        /// <summary>
        /// The three lists start empty, so callers can add items at once; because they are public
        /// fields, they can still be replaced outright, including with null.
        /// </summary>
        public List<RecordedInput> RecordedInputs = new List<RecordedInput>();
        public List<KeyStep> KeySteps = new List<KeyStep>();
        public List<ClickStep> ClickSteps = new List<ClickStep>();

        public int Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
                this.OnPropertyChanged("Index");
            }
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

        /// <summary>
        /// MacName and MacPropoty change silently, so bound views don't refresh when these two are
        /// set.
        /// </summary>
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
    }
}
