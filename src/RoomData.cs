using System.Linq;

/// <summary>
/// One room's saved state. seatLevels and seatStages hold one entry per seat (main_carrierNum of
/// them); a seat still locked has level 0. cur_carrierNum counts the seats unlocked so far, which
/// is also the index of the next seat to unlock. roomCustomIds holds the hotel guest in each seat
/// of rooms 3 and 4 ("" when the seat is free).
/// </summary>
public class RoomData
{
    public string id;
    public bool isOpen;
    public int main_carrierNum;
    public int cur_carrierNum;
    public int[] seatLevels;
    public int[] seatStages;
    public bool[] isNeedUpStages;
    public string[] roomCustomIds;

    /// <summary>Highest level of any seat ("raise any seat to level n").</summary>
    public int GetTheMaxSeatLevel()
    {
        return Max(seatLevels);
    }

    /// <summary>
    /// Lowest level over all the room's seats, locked ones included (as 0): "every seat of the
    /// area at level n" is met only once every seat is unlocked and raised.
    /// </summary>
    public int GetTheMinSeatLevel()
    {
        return Min(seatLevels);
    }

    /// <summary>Highest stage of any seat.</summary>
    public int GetTheMaxSeatStage()
    {
        return Max(seatStages);
    }

    /// <summary>Lowest stage over all the room's seats, locked ones included (as 0).</summary>
    public int GetTheMinSeatStage()
    {
        return Min(seatStages);
    }

    private static int Max(int[] values)
    {
        return values == null || values.Length == 0 ? 0 : values.Max();
    }

    private static int Min(int[] values)
    {
        return values == null || values.Length == 0 ? 0 : values.Min();
    }
}
