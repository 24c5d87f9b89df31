/*
 * Numbers each column kind, with zero reserved for unknown columns.
 */
using System.Windows.Forms;


namespace EasyFlux
{
  public enum ColumnType
  {
    columnTypeUnknown = 0,
    columnTypeSonicDiagnostic = 1,
    columnTypeIRGADiagnostic = 2,
    columnTypeSonicu = 3,
    columnTypeSonicv = 4,
    columnTypeSonicw = 5,
  }
}
