/*
 * Holds the application defaults for the maximum response number, adding to the end, and allowing
 * "don't know." A parallel Temp set holds the same three values. None of the setters raise
 * PropertyChanged, so bound views are not told when these values change. Neither constructor
 * touches the Temp values.
 */
namespace PelviZo
{
    /// <summary>
    /// Entité qui défini les paramètres de l'application qui seront sauvegardés dans le fichier
    /// </summary>
    public class ESettings : AObservableEntity
    {
        private int m_defaultMaxResponseNumber;
        private bool m_defaultAddToEnd;
        private bool m_defaultAllowDontKnow;

        public bool DefaultAddToEnd
        {
            get { return m_defaultAddToEnd; }
            set { m_defaultAddToEnd = value; }
        }

        public int DefaultMaxResponseNumber
        {
            get { return m_defaultMaxResponseNumber; }
            set { m_defaultMaxResponseNumber = value; }
        }

        public bool DefaultAllowDontKnow
        {
            get { return m_defaultAllowDontKnow; }
            set { m_defaultAllowDontKnow = value; }
        }

        /// <summary>
        /// Separate storage from the Default values above. Nothing shown copies values between the
        /// two sets.
        /// </summary>
        private int m_tempDefaultMaxResponseNumber;
        private bool m_tempDefaultAddToEnd;
        private bool m_tempDefaultAllowDontKnow;

        public bool TempDefaultAddToEnd
        {
            get { return m_tempDefaultAddToEnd; }
            set { m_tempDefaultAddToEnd = value; }
        }

        public int TempDefaultMaxResponseNumber
        {
            get { return m_tempDefaultMaxResponseNumber; }
            set { m_tempDefaultMaxResponseNumber = value; }
        }

        public bool TempDefaultAllowDontKnow
        {
            get { return m_tempDefaultAllowDontKnow; }
            set { m_tempDefaultAllowDontKnow = value; }
        }
        
        public ESettings(int p_defaultMaxResponseNumber, bool p_defaultAddToEnd, bool p_defaultAllowDontKnow)
        {
            DefaultAddToEnd = p_defaultAddToEnd;
            DefaultMaxResponseNumber = p_defaultMaxResponseNumber;
            DefaultAllowDontKnow = p_defaultAllowDontKnow;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. Only DefaultAllowDontKnow is loaded
        /// from the application's stored settings. DefaultMaxResponseNumber stays 0 and
        /// DefaultAddToEnd stays false.
        /// </summary>
        public ESettings()
        {
            DefaultAllowDontKnow = PelviZo.Properties.Settings.Default.DefaultAllowDontKnow;
        }
    }



}
