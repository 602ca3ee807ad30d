namespace PelviZo
{
    /// <summary>
    /// Enumération des éléments que l'utilisateur peut marquer dans le document, et des familles
    /// de questions (LOOP, CLOSED) auxquelles une réponse ou un item doit appartenir
    /// </summary>
    public enum ItemType
    {
        OPEN,
        NUMERIC,
        DATE,
        SINGLE,
        MULTIPLE,
        ANSWER,
        LOOP_SINGLE,
        LOOP_MULTIPLE,
        LOOPANSWER,
        ITEM,
        CHAPTER,
        LOOP,
        CLOSED
    }
}
