public class TAG
{
    public const string Destroyer = "Destroyer";
}
