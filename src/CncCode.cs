namespace Model
{
    /// <summary>
    /// 开料信息
    /// </summary>
    public class CncCode
    {
    }
}
