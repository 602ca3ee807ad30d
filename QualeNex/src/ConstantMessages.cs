/*
 * Exposes resource-file message texts as named static fields, so callers refer to each text by
 * field name rather than looking it up in Resources themselves.
 */
namespace QualeNex
{
    using QualeNex.Properties;

    /// <summary>
    /// User-facing texts read from resources, so wording can change without touching code.
    /// </summary>
    public static class ConstantMessages
    {
        /// <summary>
        /// Each field is read from Resources once, when the class is first used, so later changes
        /// to the resource culture do not update these values.
        /// </summary>
        public static string CHANGEQUESTIONTYPE = Resources.CHANGEQUESTIONTYPE;
        public static string NOASSOCIATEDQUESTION = Resources.NOASSOCIATEDQUESTION;
        public static string CONFIRMERASEPREVIOUS = Resources.CONFIRMERASEPREVIOUS;
        public static string QUESTIONCAPTION = Resources.QUESTIONCAPTION;
        public static string ERRORCAPTION = Resources.ERRORCAPTION;
        public static string EMPTYSURVEY = Resources.EMPTYSURVEY;
        public static string CHANGEQUESTIONTYPELOOP = Resources.CHANGEQUESTIONTYPELOOP;
        public static string INVALIDOPERATION = Resources.INVALIDOPERATION;
        public static string WHOLETABLESELECTED = Resources.WHOLETABLESELECTED;
        public static string DESIGNNOTPRESENT = Resources.DESIGNNOTPRESENT;
        public static string INCORRECTSELECTION = Resources.INCORRECTSELECTION;
    }
}
