/*
 * Keeps a static count per booster id, giving 0 for an unknown id, and reports each change to
 * onBoosterNumberChanged with the id; Engine.Reset does not clear it.
 */
using System;
using System.Collections.Generic;

namespace Bravivio;

public static class Utils
{
    public static Action<int> onBoosterNumberChanged;
    static Dictionary<int, int> boosterNumbers = new Dictionary<int, int>();

    public static int GetBoosterNumber(int boosterID)
    {
        boosterNumbers.TryGetValue(boosterID, out int number);
        return number;
    }

    public static void SetBoosterNumber(int boosterID, int number)
    {
        boosterNumbers[boosterID] = number;
        onBoosterNumberChanged?.Invoke(boosterID);
    }
}
