namespace SolvoRio.Global
{
    public class Variable
    {
        // Set by the start
        public static string UserID = "";
    }
}
