public enum IllustratedBookSortType : int
{
    /// <summary>
    /// All is zero, so an unset sort means All.
    /// </summary>
    Type_All = 0,   //전체
    Type_Usable,    //사용가능
}
