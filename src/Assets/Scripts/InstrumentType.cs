/// <summary>
/// Four instruments are numbered 1 to 4, and End is 5, one past the last.
/// </summary>
public enum InstrumentType : int
{
    InstrumentType_None = 0,
    InstrumentType_Piano,       //피아노
    InstrumentType_Guitar,      //기타
    InstrumentType_Ocarina,     //오카리나
    InstrumentType_Drum,        //북
    InstrumentType_End,
}
