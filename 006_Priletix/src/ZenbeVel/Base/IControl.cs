namespace ZenbeVel.Base
{
    /// <summary>
    /// UI에 상속됩니다.
    /// </summary>
    public interface IControl
    {
        /// <summary>
        /// UI 타이틀 이름
        /// </summary>
        /// <returns></returns>
        string GetTitle();

        /// <summary>
        /// UI에 있는 컨트롤에 값 설정 합니다.
        /// </summary>
        void Load_UI();

        /// <summary>
        /// UI의 컨트롤의 값을 저장합니다.
        /// </summary>
        bool Save_UI();
    }
}
