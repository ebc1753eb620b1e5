/// <summary>
/// Chooses whether documents are ordered by document date or by event date.
/// </summary>
public enum DocumentSort
{
    DocumentDate,
    EventDate,
}
