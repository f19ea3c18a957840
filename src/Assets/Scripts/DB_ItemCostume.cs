//이벤트 코스튬 파츠 정보
public struct DB_ItemCostume
{
    public int Index;
    public int Kind;
    /// <summary>
    /// There is one string per race and gender; Human_Female uses a lowercase f, unlike
    /// Haroo_FeMale and Turk_FeMale.
    /// </summary>
    public string Haroo_Male;
    public string Haroo_FeMale;
    public string Turk_Male;
    public string Turk_FeMale;
    public string Human_Male;
    public string Human_Female;
}
