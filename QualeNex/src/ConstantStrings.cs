/*
 * Holds setting values read once from resources when the class is first used; the three defaults
 * are parsed at that moment, so a malformed resource entry makes that first use throw.
 */
namespace QualeNex
{
    using QualeNex.Properties;

    public static class ConstantStrings
    {
        public static string SPLITTINGSTRINGS = "\t,\r,\n,\x0B,\a,\r\a,\a\r";
        public static string DESIGNPATH86 = Resources.ASKIADESIGNPATHX86;
        public static string DESIGNPATH = Resources.ASKIADESIGNPATH;
        public static string SETTINGSFILENAME = Resources.SETTINGSFILENAME;
        public static int DEFAULTMAXRESPONSENUMBER = int.Parse(Resources.DEFAULTMAXRESPONSENUMBER);
        public static bool DEFAULTADDTOEND = bool.Parse(Resources.DEFAULTADDTOEND);
        public static bool DEFAULTALLOWDONTKNOW = bool.Parse(Resources.DEFAULTALLOWDONTKNOW);
    }
}
