namespace EasyFlux
{
  /// <summary>
  /// list of possible data types
  /// </summary>
  public enum TOB1DataType
  {
    /// <summary>
    /// Values must match TOB1_DataType one to one.
    /// </summary>
    IEEE4L  = 0,
    IEEE4   = 1,
    IEEE8   = 2,
    FP2     = 3,
    ULONG   = 4,
    LONG    = 5,
    SecNano = 6,
    BOOL    = 7,
    ASCII   = 8,
    USHORT  = 9
  }
  
  /// <summary>
  /// Deprecated:  replaced by TOB1DataType.
  /// </summary>
  public enum TOB1_DataType
  {
    /// <summary>
    /// Same numbers as TOB1DataType so casts between them keep the meaning.
    /// </summary>
    IEEE4L  = 0,
    IEEE4   = 1,
    IEEE8   = 2,
    FP2     = 3,
    ULONG   = 4,
    LONG    = 5,
    SecNano = 6,
    BOOL    = 7,
    ASCII   = 8,
	  USHORT  = 9
 }
}
