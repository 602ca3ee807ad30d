/*
 * Exposes names and values as public static strings, each copied from the project's resource
 * entries when the class is first used. The fields are not readonly, so a reassignment anywhere
 * changes the value every later reader sees.
 */
namespace QualeNex
{
    using QualeNex.Properties;

    public static class ConstantXML
    {
        /// <summary>
        /// Path text is taken from resources as is; nothing here checks that it exists.
        /// </summary>
        public static string XMLTEMPPATH = Resources.XMLTEMPFILEPATH;

        public static string SURVEY = Resources.SURVEY;
        public static string VERSION = Resources.VERSION;
        public static string QUESTIONS = Resources.QUESTIONS;
        public static string QUESTION = Resources.QUESTION;
        public static string ID = Resources.ID;
        public static string QUESTIONTYPE = Resources.QUESTIONTYPE;
        public static string ORDER = Resources.ORDER;
        public static string ELEMENTTYPE = Resources.ELEMENTTYPE;

        public static string TRANSLATED = Resources.TRANSLATED;
        public static string ALLOWDK = Resources.ALLOWDK;
        public static string SHORTCUT = Resources.SHORTCUT;
        public static string LOOP = Resources.LOOP;        
        public static string QUESTIONTYPEVALUE = Resources.QUESTIONTYPEVALUE;
        public static string LONGCAPTION = Resources.LONGCAPTION;
        public static string ITEMS = Resources.ITEMS;
        public static string LOOPPHRASES = Resources.LOOPPHRASES;
        public static string MODALITIES = Resources.MODALITIES;
        public static string MODALITY = Resources.MODALITY; 
        public static string SHORTCAPTION = Resources.SHORTCAPTION;
        
        /// <summary>
        /// These are names only, stored as strings; no number is parsed here, unlike the defaults
        /// in ConstantStrings.
        /// </summary>
        public static string DECIMALS = Resources.DECIMALS;
        public static string MAX = Resources.MAX;
        public static string MIN = Resources.MIN;

        public static string DATETYPE = Resources.DATETYPE;

        /// <summary>
        /// Each type value is a separate resource entry, so if two entries held the same text,
        /// comparisons against these fields could not tell those types apart.
        /// </summary>
        public static string CLOSEDQUESTIONVALUE = Resources.CLOSEDQUESTIONVALUE;
        public static string DATEQUESTIONVALUE = Resources.DATEQUESTIONVALUE;
        public static string NUMERICQUESTIONVALUE = Resources.NUMERICQUESTIONVALUE;
        public static string OPENQUESTIONVALUE = Resources.OPENQUESTIONVALUE;
        public static string LOOPQUESTIONVALUE = Resources.LOOPQUESTIONVALUE;
        public static string CHAPTERQUESTIONVALUE = Resources.CHAPTERQUESTIONVALUE;
        public static string MAXRESPONSE = Resources.MAXRESPONSE;
    }
}
