namespace STRUDAT.Strukturen
{
}
namespace STRUDAT
{
    public static class StrukturenMW { public struct MW_CAMSCHRUPPEN { } public struct MW_CAMSCHLICHTEN { } }
}
namespace STRUDAT.Enumeratoren
{
}
