public enum EmotionType : int
{
    EmotionType_None = 0,
    EmotionType_Hello,      //인사
    EmotionType_Sit,        //앉기
    EmotionType_Talking,    //대화
    EmotionType_Lovely,     //사랑
    EmotionType_Angry,      //화남
    EmotionType_Dance,      //춤추기
    EmotionType_Charming,  //매력
    /// <summary>
    /// EmotionType_End is 8, one past the last emotion.
    /// </summary>
    EmotionType_End,
}
