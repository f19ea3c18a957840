/// <summary>
/// Book categories Mount 1, Pet 2 and Transform 3 are bounded by None 0 and End 4.
/// </summary>
public enum IllustratedBookType : int
{
    IllustratedBookType_None = 0,
    IllustratedBookType_Mount,      //탈것
    IllustratedBookType_Pet,        //펫
    IllustratedBookType_Transform,     //변신
    IllustratedBookType_End,
}
