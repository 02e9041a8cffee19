/*
 * Declares an empty public class with no fields, properties or methods.
 */
namespace RalteTec.GeoMineralMap.CommonFunction
{
    public class FileOper
    {
    }

}
