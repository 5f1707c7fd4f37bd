namespace Model
{
    /// <summary>
    /// 相机信息
    /// </summary>
    public class Camera
    {
    }
}
