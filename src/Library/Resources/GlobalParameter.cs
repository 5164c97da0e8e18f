using System;

namespace SolvoRio.Library_Resources
{
    public struct Get_MainKey
    {
        public string Key1;
        public string Key2;
    }

    public class GlobalParameter
    {
        // The date stored for an empty date
        public static readonly DateTime DefaultDate = new DateTime(1900, 1, 1);
    }
}
