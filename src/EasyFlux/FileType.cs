namespace EasyFlux
{
  public enum FileType
  {
    /// <summary>
    /// Values are stored as ints, so existing numbers must not change.
    /// </summary>
    ft_tob1 = (int)0,  // backwards compatibility
    ft_tob2 = (int)1,  // ver. B.2  or later
    ft_tob3 = (int)2,  // ver. B.3
    ft_toa5 = (int)3,  // TOA5
    ft_toaci1 = (int)4,// TOACI1
    ft_unknown = (int)5
  };
}
