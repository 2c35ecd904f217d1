namespace Priletix.Controls
{
    /// <summary>
    /// 스플리터 상태
    /// </summary>
    public enum SplitterState
    {
        /// <summary>
        /// 닫힘
        /// </summary>
        Collapsed
        /// <summary>
        /// 확장 중
        /// </summary>
        , Expanding
        /// <summary>
        /// 활상 됨
        /// </summary>
        , Expanded
        /// <summary>
        /// 닫는 중
        /// </summary>
        , Collapsing
    }
   
    /// <summary>
    /// Visual studio 스플리터 스타일
    /// </summary>
    public enum VisualStyles
    {
        Mozilla
        , XP
        , Win9x
        , DoubleDots
        , Lines
    }

}
