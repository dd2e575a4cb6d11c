namespace Velsatro.StorageCommander.ConfigurationManager
{
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Class UnitNumberPreview
    /// </summary>
    public class UnitNumberPreview : INotifyPropertyChanged
    {
        /// <summary>
        /// <see langword="true" /> if leading zeros are included otherwise <see langword="false" />.
        /// </summary>
        private bool leadingZeros = false;

        /// <summary>
        /// The prefix.
        /// </summary>
        private string prefix = null;

        /// <summary>
        /// The suffix.
        /// </summary>
        private string suffix = null;

        /// <summary>
        /// The start.
        /// </summary>
        private int start = 0;

        /// <summary>
        /// The end.
        /// </summary>
        private int end = 0;

        /// <summary>
        /// The maximum digits.
        /// </summary>
        private int maxDigits = 0;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the end.
        /// </summary>
        /// <value>The end.</value>
        public int End
        {
            get
            {
                return this.end;
            }

            set
            {
                if (this.end != value)
                {
                    this.end = value;

                    // MaxDigits only grows here. Setting End to 100 and then to 12 keeps 3 digits,
                    // so 12 shows as "012".
                    if (this.maxDigits < this.end.ToString().Length)
                    {
                        this.maxDigits = this.end.ToString().Length;
                    }

                    // MaxDigits is announced on every End change, even when the width stays the
                    // same.
                    this.OnPropertyChanged("MaxDigits");
                    this.OnPropertyChanged("End");
                    this.OnPropertyChanged("StartingUnit");
                    this.OnPropertyChanged("EndingUnit");
                    this.OnPropertyChanged("CreatedUnits");
                }
            }
        }

        /// <summary>
        /// Gets the ending unit.
        /// </summary>
        /// <value>The ending unit.</value>
        public string EndingUnit
        {
            get
            {
                return this.FormatUnit(this.end);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [leading zeros].
        /// </summary>
        /// <value><c>true</c> if [leading zeros]; otherwise, <c>false</c>.</value>
        public bool LeadingZeros
        {
            get
            {
                return this.leadingZeros;
            }

            set
            {
                if (this.leadingZeros != value)
                {
                    this.leadingZeros = value;

                    this.OnPropertyChanged("LeadingZeros");
                    this.OnPropertyChanged("StartingUnit");
                    this.OnPropertyChanged("EndingUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum digits.
        /// </summary>
        /// <value>The maximum digits.</value>
        public int MaxDigits
        {
            get
            {
                return this.maxDigits;
            }

            set
            {
                if (this.maxDigits != value)
                {
                    this.maxDigits = value;
                    this.OnPropertyChanged("StartingUnit");
                    this.OnPropertyChanged("EndingUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the prefix.
        /// </summary>
        /// <value>The prefix.</value>
        public string Prefix
        {
            get
            {
                return this.prefix;
            }

            set
            {
                if (this.prefix != value)
                {
                    this.prefix = value;
                    this.OnPropertyChanged("Prefix");
                    this.OnPropertyChanged("StartingUnit");
                    this.OnPropertyChanged("EndingUnit");
                }
            }
        }

        /// <summary>
        /// Gets or sets the start.
        /// </summary>
        /// <value>The start.</value>
        public int Start
        {
            get
            {
                return this.start;
            }

            set
            {
                if (this.start != value)
                {
                    // End is moved to the same value, so the range is a single unit until End is
                    // set again. This bypasses the End setter, so maxDigits is not updated.
                    this.end = this.start = value;

                    this.OnPropertyChanged("Start");
                    this.OnPropertyChanged("End");
                    this.OnPropertyChanged("StartingUnit");
                    this.OnPropertyChanged("EndingUnit");
                }
            }
        }

        /// <summary>
        /// Gets the starting unit.
        /// </summary>
        /// <value>The starting unit.</value>
        public string StartingUnit
        {
            get
            {
                return this.FormatUnit(this.start);
            }
        }

        /// <summary>
        /// Gets or sets the suffix.
        /// </summary>
        /// <value>The suffix.</value>
        public string Suffix
        {
            get
            {
                return this.suffix;
            }

            set
            {
                if (this.suffix != value)
                {
                    this.suffix = value;
                    this.OnPropertyChanged("Suffix");
                    this.OnPropertyChanged("StartingUnit");
                    this.OnPropertyChanged("EndingUnit");
                }
            }
        }

        /// <summary>
        /// Gets the units.
        /// </summary>
        /// <param name="facilityId">The facility identifier.</param>
        /// <returns>Space[].</returns>
        public ESTServices._Space[] GetUnits(System.Guid facilityId)
        {
            List<ESTServices._Space> units = new List<ESTServices._Space>();
            ESTServices._Space unit;

            // When start is greater than end the loop never runs, and an empty array is returned.
            for (int x = this.start; x <= this.end; x++)
            {
                unit = new ESTServices._Space();

                unit.Name = this.FormatUnit(x);
                // The sort key is the formatted name exactly as CreateSortKey returns it.
                unit.SortOrder = this.CreateSortKey(unit.Name);
                unit.LocationId = facilityId;
                // Every generated unit starts as under construction and unavailable.
                unit.Condition = ESTServices.EnumUnitConditions.Construction;
                unit.Status = ESTServices.EnumUnitStatus.Unavailable;


                units.Add(unit);
            }

            return units.ToArray();
        }

        /// <summary>
        /// Creates the sort key.
        /// </summary>
        /// <param name="p">The p.</param>
        /// <returns>System.String.</returns>
        private string CreateSortKey(string p)
        {
            return p;
        }

        /// <summary>
        /// Formats the unit.
        /// </summary>
        /// <param name="nValue">The n value.</param>
        /// <returns>System.String.</returns>
        private string FormatUnit(int nValue)
        {
            // Prefix and suffix are trimmed, and null counts as empty. While end is 0 the number
            // is left out, so only prefix and suffix remain. Example: prefix "A", end 12, leading
            // zeros on, maxDigits 2 turns 5 into "A05".
            return string.Format("{0}{1}{2}", this.prefix == null ? string.Empty : this.prefix.Trim(), this.end == 0 ? string.Empty : nValue.ToString(this.leadingZeros ? this.GetZeroFormatString() : null), this.suffix == null ? string.Empty : this.suffix.Trim());
        }

        /// <summary>
        /// Gets the zero format string.
        /// </summary>
        /// <returns>System.String.</returns>
        private string GetZeroFormatString()
        {
            string zeros = string.Empty;

            // One zero per digit: maxDigits 3 gives "000", so 7 formats as "007". With maxDigits 0
            // the format is empty and the number prints unpadded.
            for (int x = 0; x < this.maxDigits; x++)
            {
                zeros += "0";
            }

            return zeros;
        }

        /// <summary>
        /// Called when property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void OnPropertyChanged(string propertyName)
        {
            // The event is null when nothing has subscribed, so raising it is skipped.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
