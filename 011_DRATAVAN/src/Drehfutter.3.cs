namespace DRATAVAN
{
    public partial class Drehfutter
    {
    }
}
