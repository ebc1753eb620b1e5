/// <summary>
/// Time ranges for filtering, from all time back to the last twenty-six weeks.
/// </summary>
public enum DateFilters
{
    AllTime,
    LastSevenDays,
    LastFourWeeks,
    LastThirteenWeeks,
    LastTwentySixWeeks
}
