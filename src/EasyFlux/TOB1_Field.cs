/*
 * Describes one TOB1 column: name, process, units, type, byte width and byte offset. The copy
 * constructor duplicates all six members, and ToString returns Name.
 */
namespace EasyFlux
{
    public class TOB1_Field
    {
        public string Name;
        public string Process;
        public string Units;
        public TOB1_DataType DataType;
        public int DataLength;
        /// <summary>
        /// Byte offset of this field within one record; ReadFileHeader sets it to the sum of the
        /// earlier fields' DataLength values.
        /// </summary>
        public int position;
        public TOB1_Field ()
        {

        }

        public TOB1_Field (TOB1_Field field)
            : this ()
        {
            this.Name = field.Name;
            this.Process = field.Process;
            this.Units = field.Units;
            this.DataType = field.DataType;
            this.DataLength = field.DataLength;
            this.position = field.position;
        }

        /// <summary>
        /// Overrides ToString() method, returning just field name.
        /// </summary>
        /// <returns>Field name</returns>
        public override string ToString ()
        {
            return this.Name;
        }
    }
}
