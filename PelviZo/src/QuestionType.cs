namespace PelviZo
{
    /// <summary>
    /// Enumérations des types de questions 
    /// </summary>
    public enum QuestionType
    {
        /// <summary>
        /// Members are serialised by name, so renaming them breaks existing files.
        /// </summary>
        SINGLE_QUESTION,
        MULTIPLE_QUESTION,
        NUMERIC_QUESTION,
        OPEN_QUESTION,
        DATE_QUESTION,
        LOOP_SINGLE_QUESTION,
        LOOP_MULTIPLE_QUESTION,
        CHAPTER_QUESTION
    }
}
