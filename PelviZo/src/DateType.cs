namespace PelviZo
{
    /// <summary>
    /// Enumeration définissant la date ainsi que ses variantes
    /// </summary>
    public enum DateType
    {
        /// <summary>
        /// Selects which parts of a date question's value are kept.
        /// </summary>
        DATE_ONLY,//Seulement une date
        TIME_ONLY,//Seulement une heure
        DATETIME//Date + heure
    }
}
