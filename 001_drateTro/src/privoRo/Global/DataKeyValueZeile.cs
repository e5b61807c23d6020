/*
 * Holds one generic key/value row: five slots each of text, integer, decimal, boolean and date
 * values, plus the row's own number, its category number and up to three linked rows. Every
 * property setter raises a change notification for itself and one for IsModified. Loading through
 * CopyFrom, or through JSON deserialization, takes a snapshot into a private shadow instance.
 * IsModified compares the live values against that snapshot. Copy does the field-by-field transfer
 * for both paths and deep-copies the linked rows by recursing through their own CopyFrom.
 */
using Newtonsoft.Json;
using System;

namespace privoRo.Global
{

    public class DataKeyValueZeile : BindableBase, IDataStammdaten<DataKeyValueZeile>
    {

        private int keyValueZeileLfdNr;
        private int keyValueKategorieLfdNr;
        private string text01;
        private string text02;
        private string text03;
        private string text04;
        private string text05;
        private int int01;
        private int int02;
        private int int03;
        private int int04;
        private int int05;
        private decimal decimal01;
        private decimal decimal02;
        private decimal decimal03;
        private decimal decimal04;
        private decimal decimal05;
        private bool bool01;
        private bool bool02;
        private bool bool03;
        private bool bool04;
        private bool bool05;
        private DateTime date01;
        private DateTime date02;
        private DateTime date03;
        private DateTime date04;
        private DateTime date05;
        /// <summary>
        /// Numbers of the linked rows; unlike the linked objects below, these three take part in
        /// the IsModified comparison.
        /// </summary>
        private int keyValueZeile01LfdNr;
        private int keyValueZeile02LfdNr;
        private int keyValueZeile03LfdNr;
        /// <summary>
        /// Linked row objects; Copy gives each target its own instances, so editing a linked row on
        /// one object does not touch another object's copy of it.
        /// </summary>
        private DataKeyValueZeile keyValueZeile01;
        private DataKeyValueZeile keyValueZeile02;
        private DataKeyValueZeile keyValueZeile03;

        /// <summary>
        /// Snapshot of the last loaded state; stays null until CopyFrom or deserialization runs,
        /// and is kept out of JSON so it does not travel with the data.
        /// </summary>
        [JsonIgnore]
        private DataKeyValueZeile _shadowCopy;

        public DataKeyValueZeile()
        {
            // Clear goes through the properties rather than the fields, so a new instance starts
            // with empty strings instead of null text and with DateTime.MinValue dates.
            this.Clear();
        }

        /// <summary>
        /// Resets every value but leaves the shadow snapshot in place, so after Clear on a loaded
        /// row IsModified reports true for any field that was not already at its default.
        /// </summary>
        public void Clear()
        {
            this.KeyValueZeileLfdNr = 0;
            this.KeyValueKategorieLfdNr = 0;
            this.Text01 = "";
            this.Text02 = "";
            this.Text03 = "";
            this.Text04 = "";
            this.Text05 = "";
            this.Int01 = 0;
            this.Int02 = 0;
            this.Int03 = 0;
            this.Int04 = 0;
            this.Int05 = 0;
            this.Decimal01 = 0;
            this.Decimal02 = 0;
            this.Decimal03 = 0;
            this.Decimal04 = 0;
            this.Decimal05 = 0;
            this.Date01 = DateTime.MinValue;
            this.Date02 = DateTime.MinValue;
            this.Date03 = DateTime.MinValue;
            this.Date04 = DateTime.MinValue;
            this.Date05 = DateTime.MinValue;
            this.Bool01 = false;
            this.Bool02 = false;
            this.Bool03 = false;
            this.Bool04 = false;
            this.Bool05 = false;

            this.KeyValueZeile01LfdNr = 0;
            this.KeyValueZeile02LfdNr = 0;
            this.KeyValueZeile03LfdNr = 0;

            this.KeyValueZeile01 = null;
            this.KeyValueZeile02 = null;
            this.KeyValueZeile03 = null;

        }

        /// <summary>
        /// Alias for KeyValueZeileLfdNr; reads and writes go straight through, so a set here also
        /// raises the IsModified notification.
        /// </summary>
        [JsonIgnore]
        public int PrimaryKey
        {
            get { return this.KeyValueZeileLfdNr; }
            set { this.KeyValueZeileLfdNr = value; }
        }

        /// <summary>
        /// Maps to the category number in the same way PrimaryKey maps to the row number.
        /// </summary>
        [JsonIgnore]
        public int ForeignKey
        {
            get { return this.KeyValueKategorieLfdNr; }
            set { this.KeyValueKategorieLfdNr = value; }
        }

        public void CopyFrom(DataKeyValueZeile source)
        {
            // Created lazily on the first load; later loads reuse the same snapshot instance.
            if (this._shadowCopy == null)
            {
                this._shadowCopy = new DataKeyValueZeile();
            }

            // Copying from the same source into both this object and the snapshot makes them
            // equal, so IsModified is false right after loading. Example: load a row with Text01
            // "A" and set Text01 to "B", and IsModified turns true; set it back to "A" and it
            // turns false again.
            this.Copy(this, source);
            this.Copy(this._shadowCopy, source);
            // The setter notifications during the first Copy fire while the snapshot still holds
            // the old values. This final notification lets listeners read the settled value, which
            // is false.
            OnPropertyChanged("IsModified");
        }

        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                // No snapshot means the row was never loaded, so it counts as unmodified whatever
                // its values are.
                if (this._shadowCopy == null)
                {
                    return false;
                }
                else
                {

                    // Strings compare by value with !=. The linked row objects are not compared,
                    // only their three numbers, so a change made only inside KeyValueZeile01
                    // leaves this false.
                    return 
                        this.KeyValueZeileLfdNr != this._shadowCopy.KeyValueZeileLfdNr ||
                        this.KeyValueKategorieLfdNr != this._shadowCopy.KeyValueKategorieLfdNr ||
                        this.Text01 != this._shadowCopy.Text01 ||
                        this.Text02 != this._shadowCopy.Text02 ||
                        this.Text03 != this._shadowCopy.Text03 ||
                        this.Text04 != this._shadowCopy.Text04 ||
                        this.Text05 != this._shadowCopy.Text05 ||
                        this.Int01 != this._shadowCopy.Int01 ||
                        this.Int02 != this._shadowCopy.Int02 ||
                        this.Int03 != this._shadowCopy.Int03 ||
                        this.Int04 != this._shadowCopy.Int04 ||
                        this.Int05 != this._shadowCopy.Int05 ||
                        this.Decimal01 != this._shadowCopy.Decimal01 ||
                        this.Decimal02 != this._shadowCopy.Decimal02 ||
                        this.Decimal03 != this._shadowCopy.Decimal03 ||
                        this.Decimal04 != this._shadowCopy.Decimal04 ||
                        this.Decimal05 != this._shadowCopy.Decimal05 ||
                        this.Date01 != this._shadowCopy.Date01 ||
                        this.Date02 != this._shadowCopy.Date02 ||
                        this.Date03 != this._shadowCopy.Date03 ||
                        this.Date04 != this._shadowCopy.Date04 ||
                        this.Date05 != this._shadowCopy.Date05 ||
                        this.Bool01 != this._shadowCopy.Bool01 ||
                        this.Bool02 != this._shadowCopy.Bool02 ||
                        this.Bool03 != this._shadowCopy.Bool03 ||
                        this.Bool04 != this._shadowCopy.Bool04 ||
                        this.Bool05 != this._shadowCopy.Bool05 ||
                        this.KeyValueZeile01LfdNr != this._shadowCopy.KeyValueZeile01LfdNr ||
                        this.KeyValueZeile02LfdNr != this._shadowCopy.KeyValueZeile02LfdNr ||
                        this.KeyValueZeile03LfdNr != this._shadowCopy.KeyValueZeile03LfdNr;
                }

            }

        }

        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // Newtonsoft.Json calls this after filling the properties from JSON. Taking the
            // snapshot here makes a freshly deserialized row report IsModified as false.
            if (this._shadowCopy == null)
            {
                this._shadowCopy = new DataKeyValueZeile();
            }

            // Only the snapshot is written here. Its linked rows become separate copies through
            // their own CopyFrom.
            this.Copy(this._shadowCopy, this);
        }

        /// <summary>
        /// This method is public, so it can also copy between two other instances. Every assignment
        /// runs through the target's setters and so raises notifications on the target.
        /// </summary>
        public void Copy(DataKeyValueZeile target, DataKeyValueZeile source)
        {
            target.KeyValueZeileLfdNr = source.KeyValueZeileLfdNr;
            target.KeyValueKategorieLfdNr = source.KeyValueKategorieLfdNr;
            target.Text01 = source.Text01;
            target.Text02 = source.Text02;
            target.Text03 = source.Text03;
            target.Text04 = source.Text04;
            target.Text05 = source.Text05;
            target.Int01 = source.Int01;
            target.Int02 = source.Int02;
            target.Int03 = source.Int03;
            target.Int04 = source.Int04;
            target.Int05 = source.Int05;
            target.Decimal01 = source.Decimal01;
            target.Decimal02 = source.Decimal02;
            target.Decimal03 = source.Decimal03;
            target.Decimal04 = source.Decimal04;
            target.Decimal05 = source.Decimal05;
            target.Date01 = source.Date01;
            target.Date02 = source.Date02;
            target.Date03 = source.Date03;
            target.Date04 = source.Date04;
            target.Date05 = source.Date05;
            target.Bool01 = source.Bool01;
            target.Bool02 = source.Bool02;
            target.Bool03 = source.Bool03;
            target.Bool04 = source.Bool04;
            target.Bool05 = source.Bool05;

            target.KeyValueZeile01LfdNr = source.KeyValueZeile01LfdNr;
            target.KeyValueZeile02LfdNr = source.KeyValueZeile02LfdNr;
            target.KeyValueZeile03LfdNr = source.KeyValueZeile03LfdNr;

            // A null linked row on the source clears the target's link. Otherwise the target's
            // existing instance is reused, or a new one is created. It is then filled by CopyFrom,
            // which also gives that linked row its own snapshot.
            if (source.KeyValueZeile01 == null)
            {
                target.KeyValueZeile01 = null;
            }
            else
            {
                if (target.KeyValueZeile01 == null)
                {
                    target.KeyValueZeile01 = new DataKeyValueZeile();
                }
                target.KeyValueZeile01.CopyFrom(source.KeyValueZeile01);
            }

            // Same handling as for the first linked row.
            if (source.KeyValueZeile02 == null)
            {
                target.KeyValueZeile02 = null;
            }
            else
            {
                if (target.KeyValueZeile02 == null)
                {
                    target.KeyValueZeile02 = new DataKeyValueZeile();
                }
                target.KeyValueZeile02.CopyFrom(source.KeyValueZeile02);
            }

            // Same handling as for the first linked row.
            if (source.KeyValueZeile03 == null)
            {
                target.KeyValueZeile03 = null;
            }
            else
            {
                if (target.KeyValueZeile03 == null)
                {
                    target.KeyValueZeile03 = new DataKeyValueZeile();
                }
                target.KeyValueZeile03.CopyFrom(source.KeyValueZeile03);
            }

        }



        /// <summary>
        /// Every setter follows this pattern: SetProperty stores the value, and only when it
        /// returns true is a second notification raised for IsModified. That computed property has
        /// no field of its own to trigger one.
        /// </summary>
        public int KeyValueZeileLfdNr
        {
            get { return this.keyValueZeileLfdNr; }
            set { if (SetProperty(ref this.keyValueZeileLfdNr, value)) OnPropertyChanged("IsModified"); }
        }

        public int KeyValueKategorieLfdNr
        {
            get { return this.keyValueKategorieLfdNr; }
            set { if (SetProperty(ref this.keyValueKategorieLfdNr, value)) OnPropertyChanged("IsModified"); }
        }

        public string Text01
        {
            get { return this.text01; }
            set { if (SetProperty(ref this.text01, value)) OnPropertyChanged("IsModified"); }
        }

        public string Text02
        {
            get { return this.text02; }
            set { if (SetProperty(ref this.text02, value)) OnPropertyChanged("IsModified"); }
        }

        public string Text03
        {
            get { return this.text03; }
            set { if (SetProperty(ref this.text03, value)) OnPropertyChanged("IsModified"); }
        }

        public string Text04
        {
            get { return this.text04; }
            set { if (SetProperty(ref this.text04, value)) OnPropertyChanged("IsModified"); }
        }

        public string Text05
        {
            get { return this.text05; }
            set { if (SetProperty(ref this.text05, value)) OnPropertyChanged("IsModified"); }
        }

        public int Int01
        {
            get { return this.int01; }
            set { if (SetProperty(ref this.int01, value)) OnPropertyChanged("IsModified"); }
        }

        public int Int02
        {
            get { return this.int02; }
            set { if (SetProperty(ref this.int02, value)) OnPropertyChanged("IsModified"); }
        }

        public int Int03
        {
            get { return this.int03; }
            set { if (SetProperty(ref this.int03, value)) OnPropertyChanged("IsModified"); }
        }

        public int Int04
        {
            get { return this.int04; }
            set { if (SetProperty(ref this.int04, value)) OnPropertyChanged("IsModified"); }
        }

        public int Int05
        {
            get { return this.int05; }
            set { if (SetProperty(ref this.int05, value)) OnPropertyChanged("IsModified"); }
        }

        public decimal Decimal01
        {
            get { return this.decimal01; }
            set { if (SetProperty(ref this.decimal01, value)) OnPropertyChanged("IsModified"); }
        }

        public decimal Decimal02
        {
            get { return this.decimal02; }
            set { if (SetProperty(ref this.decimal02, value)) OnPropertyChanged("IsModified"); }
        }

        public decimal Decimal03
        {
            get { return this.decimal03; }
            set { if (SetProperty(ref this.decimal03, value)) OnPropertyChanged("IsModified"); }
        }

        public decimal Decimal04
        {
            get { return this.decimal04; }
            set { if (SetProperty(ref this.decimal04, value)) OnPropertyChanged("IsModified"); }
        }

        public decimal Decimal05
        {
            get { return this.decimal05; }
            set { if (SetProperty(ref this.decimal05, value)) OnPropertyChanged("IsModified"); }
        }

        public bool Bool01
        {
            get { return this.bool01; }
            set { if (SetProperty(ref this.bool01, value)) OnPropertyChanged("IsModified"); }
        }

        public bool Bool02
        {
            get { return this.bool02; }
            set { if (SetProperty(ref this.bool02, value)) OnPropertyChanged("IsModified"); }
        }

        public bool Bool03
        {
            get { return this.bool03; }
            set { if (SetProperty(ref this.bool03, value)) OnPropertyChanged("IsModified"); }
        }

        public bool Bool04
        {
            get { return this.bool04; }
            set { if (SetProperty(ref this.bool04, value)) OnPropertyChanged("IsModified"); }
        }

        public bool Bool05
        {
            get { return this.bool05; }
            set { if (SetProperty(ref this.bool05, value)) OnPropertyChanged("IsModified"); }
        }

        public DateTime Date01
        {
            get { return this.date01; }
            set { if (SetProperty(ref this.date01, value)) OnPropertyChanged("IsModified"); }
        }

        public DateTime Date02
        {
            get { return this.date02; }
            set { if (SetProperty(ref this.date02, value)) OnPropertyChanged("IsModified"); }
        }

        public DateTime Date03
        {
            get { return this.date03; }
            set { if (SetProperty(ref this.date03, value)) OnPropertyChanged("IsModified"); }
        }

        public DateTime Date04
        {
            get { return this.date04; }
            set { if (SetProperty(ref this.date04, value)) OnPropertyChanged("IsModified"); }
        }

        public DateTime Date05
        {
            get { return this.date05; }
            set { if (SetProperty(ref this.date05, value)) OnPropertyChanged("IsModified"); }
        }

        public int KeyValueZeile01LfdNr
        {
            get { return this.keyValueZeile01LfdNr; }
            set { if (SetProperty(ref this.keyValueZeile01LfdNr, value)) OnPropertyChanged("IsModified"); }
        }

        public int KeyValueZeile02LfdNr
        {
            get { return this.keyValueZeile02LfdNr; }
            set { if (SetProperty(ref this.keyValueZeile02LfdNr, value)) OnPropertyChanged("IsModified"); }
        }
        public int KeyValueZeile03LfdNr
        {
            get { return this.keyValueZeile03LfdNr; }
            set { if (SetProperty(ref this.keyValueZeile03LfdNr, value)) OnPropertyChanged("IsModified"); }
        }

        /// <summary>
        /// Replacing a linked row raises the IsModified notification. IsModified itself only looks
        /// at KeyValueZeile01LfdNr, not at this object.
        /// </summary>
        public DataKeyValueZeile KeyValueZeile01
        {
            get { return this.keyValueZeile01; }
            set { if (SetProperty(ref this.keyValueZeile01, value)) OnPropertyChanged("IsModified"); }
        }

        public DataKeyValueZeile KeyValueZeile02
        {
            get { return this.keyValueZeile02; }
            set { if (SetProperty(ref this.keyValueZeile02, value)) OnPropertyChanged("IsModified"); }
        }

        public DataKeyValueZeile KeyValueZeile03
        {
            get { return this.keyValueZeile03; }
            set { if (SetProperty(ref this.keyValueZeile03, value)) OnPropertyChanged("IsModified"); }
        }

    }

}
