public enum FileType : int
{
    Type_None = 0,
    /// <summary>
    /// Values 1 and 2 pick the option file and keyboard file.
    /// </summary>
    Type_SystemType,    //Option (System.bin)
    Type_KeyBoardType,  //KeyBoard (KeyBoard.bin)
}
