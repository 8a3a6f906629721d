namespace EVSALIA.WikiBoard.AddIns.Core
{
    /// <summary>
    /// Office 程序类型；管道名为 "EVSALIA.AddIns.Office." 加上类型名
    /// </summary>
    public enum OfficeType
    {
        Word
    }
}
