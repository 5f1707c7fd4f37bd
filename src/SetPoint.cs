/*
 * Writes x, y and z into slots 0 to 2 of pointArr and returns that same array.
 */
namespace Model
{
    public class SetPoint
    {
        public static double[] ConvertPoint(double x,double y,double z,double[] pointArr)
        {
            pointArr[0] = x;
            pointArr[1] = y;
            pointArr[2] = z;
            return pointArr;
        }
    }
}
