/*
 * Holds one decoded data row: Values keeps each field's value boxed, in header field order, while
 * TimeStamp and RecNum are filled in separately by the file reader. toCSV, selectedFields and
 * getValues turn a row into output, and the two selection methods skip Values[0] and Values[1]
 * whatever the included set holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EasyFlux
{
    public class Record
    {
        public List<object> Values;
        public int Filemark;
        public long RecNum;
        public DateTime TimeStamp;

        public Record ()
        {
            Values = new List<object> ();
        }

        /// <summary>
        /// Copies the element references into a new list; TimeStamp, RecNum and Filemark stay at
        /// their defaults.
        /// </summary>
        public Record (Record copyFrom)
            : this ()
        {
            foreach (object fieldValue in copyFrom.Values) {
                Values.Add (fieldValue);
            }
        }

        /// <summary>
        /// Only reserves capacity; the list still starts empty.
        /// </summary>
        public Record (int valuesCount)
        {
            Values = new List<object> (valuesCount);
        }

        public void AddValue (object value)
        {
            Values.Add (value);
        }

        public string toCSV (int startIndex)
        {
            // With RecNum 7 and Values [x, y, 1.5, True], toCSV(2) gives the stamp, then "7, 1.5,
            // True, ".
            string recString = TimeStamp.ToString ("MM/dd/yyyy HH:mm:ss.fff") + ", " + RecNum + ", ";
            for (int i = startIndex; i < Values.Count; i++) {
                object value = Values [i];
                // Each value, the last included, is followed by ", ", and a null value throws
                // NullReferenceException.
                recString += value.ToString () + ", ";
            }
            return recString;
        }

        public string selectedFields (HashSet<int> includedColumns)
        {
            string line = "";
            //writing start at number 3 because that is when dateTime and record number end
            for (int i = 2; i < this.Values.Count; i++) {
                if (includedColumns.Contains (i)) {
                    object value = Values [i];
                    // The comma is left off only after the largest index in the set, so {2, 4}
                    // gives "v2,v4".
                    if (i < (includedColumns.Max ())) {
                        line = line + value.ToString () + ",";
                    } else {
                        line += value.ToString ();
                    }
                }
            }
            return line;
        }

        /// <summary>
        /// Picks the same indexes as selectedFields but returns the raw values.
        /// </summary>
        public List<object> getValues (HashSet<int> includedColumns)
        {
            List<object> values = new List<object> ();
            for (int i = 2; i < this.Values.Count; i++) {
                if (includedColumns.Contains (i)) {
                    values.Add (this.Values [i]);
                }
            }
            return values;
        }
    }
}
