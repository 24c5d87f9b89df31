namespace EasyFlux
{
  public enum FileType
  {
    /// <summary>
    /// Values are stored as ints, so existing numbers must not change.
    /// </summary>
    ft_tob1 = 0,  // backwards compatibility
    ft_tob2 = 1,  // ver. B.2  or later
    ft_tob3 = 2,  // ver. B.3
    ft_toa5 = 3,  // TOA5
    ft_toaci1 = 4, // TOACI1
    ft_unknown = 5
  };
}
