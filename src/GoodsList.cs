namespace Model
{
    /// <summary>
    /// 商品清单
    /// </summary>
    public class GoodsList
    {
    }
}
