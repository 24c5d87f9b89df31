/*
 * Describes one record column: name, process, units, type, byte width and byte offset. The copy
 * constructor copies all six members, and ToString returns Name.
 */
namespace EasyFlux
{
    public class TOB1Field
    {
        public string Name;
        public string Process;
        public string Units;
        public TOB1DataType DataType;
        public int DataLength;
        public int position;

        public TOB1Field ()
        {

        }

        public TOB1Field (TOB1Field field)
            : this ()
        {
            this.Name = field.Name;
            this.Process = field.Process;
            this.Units = field.Units;
            this.DataType = field.DataType;
            this.DataLength = field.DataLength;
            this.position = field.position;
        }

        public override string ToString ()
        {
            return this.Name;
        }
     }
}
